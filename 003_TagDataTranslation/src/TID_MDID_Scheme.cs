/*
 * Maps the manufacturer part of a TID MDID to a company name through a fixed table. FindCompany
 * masks off bit 0x800 and searches the table linearly, returning "unknown" when nothing matches;
 * TIDTag.Company is the caller.
 */
namespace DortaLix
{
    /// <summary>
    /// One table row pairing an 11-bit manufacturer code with its display name.
    /// </summary>
    public struct                   TID_MDID_Entry
    {
                                    //
                                    // EPC Manager
                                    //
                                    public int MDID;

                                    //
                                    // Company identified by that manager
                                    //
                                    public string Company;

                                    /// <summary>
                                    /// Plain field assignment with no range check, so a code above
                                    /// 0x7FF could be stored but would never be matched by
                                    /// FindCompany.
                                    /// </summary>
                                    public  TID_MDID_Entry(int mdid, string company)
                                    {
                                            MDID                    = mdid;
                                            Company                 = company;
                                    }
    };

    /// <summary>
    /// Static lookup holder with no state besides the table.
    /// </summary>
    public static class TID_MDID_Scheme
    {
                                        #region Table
                                        /// <summary>
                                        /// Codes run from 1 to 37 with no gaps; the search is
                                        /// linear, so lookup does not depend on row order.
                                        /// </summary>
                                        public static TID_MDID_Entry[]   MDID_Table = new TID_MDID_Entry[]
                                        {
                                              new TID_MDID_Entry(   1,      "Impinj"),
                                              new TID_MDID_Entry(   2,      "Texas Instruments"),
                                              new TID_MDID_Entry(   3,      "Alien Technology"),
                                              new TID_MDID_Entry(   4,      "Intelleflex"),
                                              new TID_MDID_Entry(   5,      "Atmel"),
                                              new TID_MDID_Entry(   6,      "NXP Semiconductors"),  
                                              new TID_MDID_Entry(   7,      "ST Microelectronics"), 
                                              new TID_MDID_Entry(   8,      "EP Microelectronics"), 
                                              new TID_MDID_Entry(   9,      "Motorola (formerly Symbol Technologies)"), 
                                              new TID_MDID_Entry(  10,      "Sentech Snd Bhd"),
                                              new TID_MDID_Entry(  11,      "EM Microelectronics"),
                                              new TID_MDID_Entry(  12,      "Renesas Technology Corp."),
                                              new TID_MDID_Entry(  13,      "Mstar"),
                                              new TID_MDID_Entry(  14,      "Tyco International"), 
                                              new TID_MDID_Entry(  15,      "Quanray Electronics"), 
                                              new TID_MDID_Entry(  16,      "Fujitsu"), 
                                              new TID_MDID_Entry(  17,      "LSIS"), 
                                              new TID_MDID_Entry(  18,      "CAEN RFID srl"),
                                              new TID_MDID_Entry(  19,      "Productivity Engineering Gesellschaft fuer IC Design mbH"),
                                              new TID_MDID_Entry(  20,      "Federal Electric Corp."), 
                                              new TID_MDID_Entry(  21,      "ON Semiconductor"), 
                                              new TID_MDID_Entry(  22,      "Ramtron"),
                                              new TID_MDID_Entry(  23,      "Tego"),
                                              new TID_MDID_Entry(  24,      "Ceitec S.A."), 
                                              new TID_MDID_Entry(  25,      "CPA Wernher von Braun"), 
                                              new TID_MDID_Entry(  26,      "TransCore"),
                                              new TID_MDID_Entry(  27,      "Nationz"),
                                              new TID_MDID_Entry(  28,      "Invengo"),
                                              new TID_MDID_Entry(  29,      "Kiloway"),

                                              new TID_MDID_Entry(  30,      "Longjing Microelectronics Co. Ltd."),
                                              new TID_MDID_Entry(  31,      "Chipus Microelectronics"),
                                              new TID_MDID_Entry(  32,      "ORIDAO"),
                                              new TID_MDID_Entry(  33,      "Maintag"),
                                              new TID_MDID_Entry(  34,      "Yangzhou Daoyuan Microelectronics Co. Ltd"),
                                              new TID_MDID_Entry(  35,      "Gate Elektronik"),
                                              new TID_MDID_Entry(  36,      "RFMicron, Inc."),
                                              new TID_MDID_Entry(  37,      "RST-Invent LLC")
                                        };
                                        #endregion


                                        /// <summary>
                                        /// Expects the raw MDID as read from the TID; the mask
                                        /// makes flagged and unflagged codes resolve alike.
                                        /// </summary>
                                        public static string            FindCompany(int mdid)
                                        {
                                            // Keeps the low 11 bits and drops 0x800: a raw MDID of
                                            // 0x806 becomes 6 and matches the row with code 6.
                                            int imdid = mdid & 0x7FF;

                                            for (int i = 0; i < MDID_Table.Length; i++)
                                            {
                                                // The first match wins, which only matters if a code
                                                // were listed twice.
                                                if (MDID_Table[i].MDID == imdid)
                                                    return MDID_Table[i].Company;
                                            }

                                            // Lower-case "unknown", unlike the "Unknown" from
                                            // TID_TMN_Scheme.FindTagModelName, so callers
                                            // comparing these strings must match the case.
                                            return "unknown";
                                        }
    };
}
