/*
 * Maps a manufacturer code and tag model number pair to a model name through a fixed table. Each
 * row carries a VerMask that selects which TMN bits must match, so one row can cover a range of
 * model numbers. FindTagModelName returns the first matching row's name or "Unknown", and
 * TIDTag.TagModel is the caller.
 */
using System;

namespace DortaLix
{
    /// <summary>
    /// One row of the model table; besides the matching fields it stores a TID bank length in bytes
    /// and a vendor-command flag.
    /// </summary>
    public struct                   TID_TMN_Entry
    { 
                                    //
                                    // EPC Manager
                                    //
                                    public int MDID;

                                    //
                                    // Tag model number
                                    //
                                    public int TMN;

                                    //
                                    // TMN Version Mask
                                    //
                                    public int VerMask;

                                    //
                                    // Friendly Name
                                    //
                                    public string TagModelName;

                                    //
                                    // Bytes the TID is using
                                    //
                                    public int TIDBankLen;

                                    //
                                    // Vendor requires extended TID command.
                                    //
                                    public bool needVendorCmd;

                                    /// <summary>
                                    /// Short form for rows that give only the name: the bank length
                                    /// defaults to 4 bytes and the vendor-command flag to false.
                                    /// </summary>
                                    public TID_TMN_Entry(int mdid, int tmn, int verMask, string tagModelName)
                                    {
                                            MDID                    = mdid;
                                            TMN                     = tmn;
                                            VerMask                 = verMask;
                                            TagModelName            = tagModelName;
                                            TIDBankLen              = 4;
                                            needVendorCmd           = false;
                                    }
                                    
                                    /// <summary>
                                    /// Full form; the parameter needVendorCmd shadows the field,
                                    /// hence the this. qualifier on that assignment.
                                    /// </summary>
                                    public TID_TMN_Entry(int mdid, int tmn, int verMask, string tagModelName, int tidBankLen, bool needVendorCmd)
                                    {
                                            MDID                    = mdid;
                                            TMN                     = tmn;
                                            VerMask                 = verMask;
                                            TagModelName            = tagModelName;
                                            TIDBankLen              = tidBankLen;
                                            this.needVendorCmd      = needVendorCmd;
                                    }
    };

    /// <summary>
    /// Static holder whose only state is the table.
    /// </summary>
    public static      class        TID_TMN_Scheme
    {
                                    /*
                                    * Manufacturer/Model Name Database
                                    */


        public static TID_TMN_Entry[]    TMN_Table = new TID_TMN_Entry[]
                                        {
                                            //
                                            // Impinj.
                                            //
                                            new TID_TMN_Entry(   1,  147,  0xFFF,  "Monza 3"),

                                            new TID_TMN_Entry(   1,  261,  0xFFF,  "Monza 4QT",   12,  true),
                                            new TID_TMN_Entry(   1,  260,  0xFFF,  "Monza 4U",    12,  true),
                                            new TID_TMN_Entry(   1,  268,  0xFFF,  "Monza 4E",    12,  true),
                                            new TID_TMN_Entry(   1,  256,  0xFFF,  "Monza 4D",    12,  true),

                                            new TID_TMN_Entry(   1,  304,  0xFFF,  "Monza 5",     12,  false),


                                            //
                                            // Alien Technology
                                            //
                                            new TID_TMN_Entry(   3, 1041,  0xFFF,  "Higgs-2",       12, false),
                                            new TID_TMN_Entry(   3, 1042,  0xFFF,  "Higgs-3",       12, false),
                                            
                                            //
                                            // NXP
                                            //
                                            new TID_TMN_Entry(   6,    3,  0x07F,  "G2XM",          12, false),
                                            new TID_TMN_Entry(   6,    4,  0x07F,  "G2XL",          8,  false),
                                            new TID_TMN_Entry(   6, 2054,  0xFFF,  "G2iL",          8,  false),
                                            new TID_TMN_Entry(   6, 2055,  0xFFF,  "G2iL+",         8,  false),

                                            //
                                            // EMmicro
                                            //
                                            new TID_TMN_Entry(  11,   64,  0xFC0,  "EM4325",        32,  false)
                                        };

                                        /*
                                        * Search for the tag model name of a manufacturer and
                                        * tag model number.
                                        *
                                        * If a match is not found "Unknown" is returned.
                                        */
                                        public static string            FindTagModelName(int mdid, int tmn)
                                        {
                                            // Drops bit 0x800 from the MDID in the same way as
                                            // TID_MDID_Scheme.FindCompany, so the raw value from
                                            // TIDTag can be passed in directly.
                                            int imdid    = mdid & 0x7FF;

                                            for (int i = 0; i < TMN_Table.Length; i++)
                                            {
                                                // Both the row's TMN and the input are reduced by
                                                // the row's mask before comparing. A mask of 0xFFF
                                                // needs an exact 12-bit match; the row with TMN 3
                                                // and mask 0x07F also matches 131 (0x083), since 131
                                                // & 0x07F = 3; the row with TMN 64 and mask 0xFC0
                                                // matches any 12-bit value from 64 to 127.
                                                int tableEntry = TMN_Table[i].TMN & TMN_Table[i].VerMask;

                                                // Rows are checked in table order and the first
                                                // match wins, so a row with a narrow mask must come
                                                // before a broader one that also covers it.
                                                if (TMN_Table[i].MDID == imdid && tableEntry == (tmn & TMN_Table[i].VerMask))
                                                    return (TMN_Table[i].TagModelName);
                                            }

                                            // Capitalised "Unknown", unlike FindCompany's
                                            // "unknown".
                                            return "Unknown";
                                        }
    };
}
