/*
 * Decodes the start of a tag's TID memory into fields: an 8-bit header, a 12-bit MDID, a 12-bit
 * TMN, an optional 16-bit XTID word and, for certain models, a 32-bit serial. ParseTID reads these
 * in that fixed bit order from an EPCBitArray and sets a matching *_valid flag for each field it
 * found. Properties then derive company and model names from the lookup tables, decode XTID bits,
 * or return the serial, throwing EPCTagEngineException when the field they need was not parsed.
 */
using System;

namespace DortaLix
{
    public  class                   TIDTag
    {
                                    /// <summary>
                                    /// Each value below is paired with a flag that ParseTID sets
                                    /// and Clear resets; the fields are public, so outside code can
                                    /// change them without touching Data.
                                    /// </summary>
                                    public bool     Header_valid;
                                    public int      Header;     
            
                                    public bool     MDID_valid;
                                    /// <summary>
                                    /// Keeps all 12 bits, including 0x800, which ParseTID tests for
                                    /// the XTID; the name lookups mask that bit off.
                                    /// </summary>
                                    public int      MDID;       
    
                                    public bool     TMN_valid;
                                    /// <summary>
                                    /// 12-bit model number, matched in TID_TMN_Scheme after masking
                                    /// with each row's VerMask.
                                    /// </summary>
                                    public int      TMN;    

                                    public bool     XTID_valid;
                                    /// <summary>
                                    /// Raw 16-bit XTID word, meaningful only when XTID_valid is
                                    /// true; every XTID_ property checks that first.
                                    /// </summary>
                                    public int      XTID;   
                                              
                                   
                                    // Serial number from the TID NXP G2X parts
                                    private     UInt32  NXP_G2_Serial;
                                    /// <summary>
                                    /// ParseTID sets at most one of these two flags, since it picks
                                    /// them by different TMN values; both share the single
                                    /// NXP_G2_Serial field.
                                    /// </summary>
                                    private     bool    G2X_Serial_valid;
                                    private     bool    G2i_Serial_valid;

                                    /// <summary>
                                    /// Looks the MDID up in TID_MDID_Scheme, which ignores bit
                                    /// 0x800, and returns "unknown" when no row matches. MDID_valid
                                    /// is not checked, so an unparsed tag looks up 0.
                                    /// </summary>
                                    public  string          Company
                                    {
                                                            get
                                                            {
                                                                return TID_MDID_Scheme.FindCompany(MDID);
                                                            }
                                    }

                                    /// <summary>
                                    /// Passes the MDID with its flag bit; FindTagModelName masks it
                                    /// off and returns "Unknown" when no row matches.
                                    /// </summary>
                                    public  string          TagModel
                                    {
                                                            get
                                                            {
                                                                return TID_TMN_Scheme.FindTagModelName(MDID, TMN);
                                                            }
                                    }

                                    /// <summary>
                                    /// True when XTID bit 0x400 is set, and throws when no XTID
                                    /// word was parsed; the next two properties test bits 0x800 and
                                    /// 0x1000 the same way.
                                    /// </summary>
                                    public  bool            XTID_UserMemBlkAndPermaLockPresent
                                    {
                                                            get
                                                            {
                                                                if (!XTID_valid)
                                                                    throw new EPCTagEngineException("The XTID is not valid.");

                                                                return (XTID & 0x400) != 0;
                                                            }
                                    }

                                    public  bool            XTID_BlkWriteEraseSegPresent
                                    {
                                                            get
                                                            {
                                                                if (!XTID_valid)
                                                                    throw new EPCTagEngineException("The XTID is not valid.");

                                                                return (XTID & 0x800) != 0;
                                                            }
                                    }


                                    public  bool            XTID_OptCmdSupportSegPresent
                                    {
                                                            get
                                                            {
                                                                if (!XTID_valid)
                                                                    throw new EPCTagEngineException("The XTID is not valid.");

                                                                return (XTID & 0x1000) != 0;
                                                            }
                                    }

                                    /// <summary>
                                    /// True when any of the three bits in 0xE000 is set; the same
                                    /// three-bit field sets the serial length below.
                                    /// </summary>
                                    public  bool            XTID_SerialPresent
                                    {
                                                            get
                                                            {
                                                                if (!XTID_valid)
                                                                    throw new EPCTagEngineException("The XTID is not valid.");

                                                                return (XTID & 0xE000) != 0;
                                                            }
                                    }

                                    public  int            XTID_SerialBitLength
                                    {
                                                            get
                                                            {
                                                                if (!XTID_valid)
                                                                    throw new EPCTagEngineException("The XTID is not valid.");

                                                                if (!XTID_SerialPresent)
                                                                    return 0;

                                                                // The field (XTID & 0xE000) >> 13 runs from 1 to 7
                                                                // here and gives 48 bits plus 16 for each step above
                                                                // 1: 0x2000 gives 1 and 48 bits, 0x4000 gives 2 and
                                                                // 64 bits, 0xE000 gives 7 and 144 bits.
                                                                return 48 + (((XTID & 0xE000) >> 13) - 1) * 16;
                                                            }
                                    }

                                    public  byte[]              XTID_Serial
                                    {
                                                            get
                                                            {
                                                                if (!XTID_valid)
                                                                    throw new EPCTagEngineException("The XTID is not valid.");

                                                                if (!XTID_SerialPresent)
                                                                    throw new EPCTagEngineException("The XTID Serial not present.");

                                                                // Starts at bit 48 because the header, MDID, TMN and
                                                                // XTID take 8+12+12+16 = 48 bits before it.
                                                                return Data.ExtractBytes(48, XTID_SerialBitLength);
                                                            }
                                    }

                                    public  UInt32          NXP_G2X_Serial
                                    {
                                                            get
                                                            {
                                                                // Both serial getters refuse a tag with a parsed
                                                                // XTID and then require their own model flag; they
                                                                // return the same stored value.
                                                                if (XTID_valid)
                                                                    throw new EPCTagEngineException("The NXP G2X chips do not have a valid XTID field.");

                                                                if (!G2X_Serial_valid)
                                                                    throw new EPCTagEngineException("Not a NXP G2X chip");

                                                                return NXP_G2_Serial;
                                                            }
                                    }
    
                                    public  UInt32          NXP_G2i_Serial
                                    {
                                                            get
                                                            {
                                                                if (XTID_valid)
                                                                    throw new EPCTagEngineException("The NXP G2i chips do not have a valid XTID field.");

                                                                if (!G2i_Serial_valid)
                                                                    throw new EPCTagEngineException("Not a NXP G2i chip");

                                                                return NXP_G2_Serial;
                                                            }
                                    }

                                    /// <summary>
                                    /// Lets callers test for the serial without triggering the
                                    /// exceptions in NXP_G2X_Serial and NXP_G2i_Serial.
                                    /// </summary>
                                    public  bool            Has_G2X_Serial
                                    {
                                                            get
                                                            {
                                                                return G2X_Serial_valid;
                                                            }
                                    }

                                    public  bool            Has_G2i_Serial
                                    {
                                                            get
                                                            {
                                                                return G2i_Serial_valid;
                                                            }
                                    }

                                    /// <summary>
                                    /// Holds the raw TID bits; XTID_Serial reads straight from it,
                                    /// so it must stay the array ParseTID parsed.
                                    /// </summary>
                                    public EPCBitArray               Data            = new EPCBitArray(0);

                                    /// <summary>
                                    /// Leaves every flag false and Data empty until ParseTID is
                                    /// called.
                                    /// </summary>
                                    public                          TIDTag()
                                    {
                                    }
                                    public                          TIDTag (byte[] tidData)
                                    {
                                                                    ParseTID(tidData);
                                    }

                                    /// <summary>
                                    /// Resets the parsed fields and flags. NXP_G2_Serial and Data
                                    /// keep their values, but the cleared flags stop the getters
                                    /// from returning the serial, and ParseTID replaces Data
                                    /// straight after.
                                    /// </summary>
                                    public  void                    Clear()
                                    {
                                                                    Header_valid    = false;
                                                                    Header          = 0;
                                                                    
                                                                    MDID_valid      = false;
                                                                    MDID            = 0;

                                                                    TMN_valid       = false;
                                                                    TMN             = 0;

                                                                    XTID_valid      = false;
                                                                    XTID            = 0;
                                                                    
                                                                    G2i_Serial_valid= false;
                                                                    G2X_Serial_valid= false;
                                    }

                                    /// <summary>
                                    /// Reads fields in order, with bitOffset advancing after each
                                    /// one. Each optional field is guarded by Data.BitLength &gt;
                                    /// bitOffset, so a 4-byte TID stops after the TMN. Calling it
                                    /// on an existing instance first clears the previous result.
                                    /// </summary>
                                    public  void                    ParseTID(byte[] tidData)
                                    {
                                                                    Clear();

                                                                    Data           = new EPCBitArray(tidData);
                                    
                                                                    /*
                                                                    * 8-bit TID header.
                                                                    */
                                                                    int bitOffset = 0;
                                                                    // Header, MDID and TMN are read without a length
                                                                    // check against Data.BitLength.
                                                                    Header  = (int)Data.ExtractIntInc(ref bitOffset, 8);
                                                                    Header_valid = true;
                                    
                                                                    /*
                                                                    * Manufacturer identification code plus the extended
                                                                    * TID flag (0x800).
                                                                    */
                                                                    MDID    = (int)Data.ExtractIntInc(ref bitOffset, 12);
                                                                    MDID_valid = true;
    
                                                                    /*
                                                                    * This is the manufacturer's tag model number.
                                                                    */
        
                                                                    TMN   = (int)Data.ExtractIntInc(ref bitOffset, 12);
                                                                    TMN_valid = true;


                                                                    /*
                                                                    * Read the 16-bit extended TID header if the extended
                                                                    * TID flag is set and there is more data.
                                                                    */
                                                                
                                                                    if (Data.BitLength > bitOffset) 
                                                                    {
                                                                            // The XTID word follows the TMN directly, so it
                                                                            // takes bits 32 to 47 when the flag is set.
                                                                            if ((MDID & 0x800) != 0)
                                                                            {
                                                                                    XTID = (int)Data.ExtractIntInc(ref bitOffset, 16);
                                                                                    XTID_valid = true;
                                                                            }

                                                                    }

                                                                    /*
                                                                    * Read the 32-bit serial number of the NXP G2X and G2i chips.
                                                                    */

                                                                    if (Data.BitLength > bitOffset)
                                                                    {
                                                                            // Code 6 has bit 0x800 clear, so for these models no
                                                                            // XTID was read and the serial starts at bit 32.
                                                                            if (MDID == 6)
                                                                            {

                                                                                    // NXP G2XM, G2XL serial
                                                                                    if (TMN == 3 || TMN == 4)
                                                                                    {
                                                                                        // For TMN 3 or 4 the next 32 bits become the serial;
                                                                                        // TMN 2054 and 2055 are handled by the block below.
                                                                                        NXP_G2_Serial = (UInt32)Data.ExtractIntInc(ref bitOffset, 32);
                                                                                        G2X_Serial_valid = true;
                                                                                    }
                                                                                }
                                                                    }

                                                                    // Checked apart from the block above; bitOffset may
                                                                    // have moved there, but the TMN values do not
                                                                    // overlap, so at most one serial is ever read.
                                                                    if (Data.BitLength > bitOffset)
                                                                    {
                                                                        //
                                                                        // NXP G2iL, G2iL+ serial
                                                                        //
                                                                        if (MDID == 6)
                                                                        {
                                                                            if (TMN == 2054 || TMN == 2055)
                                                                            {
                                                                                    // Stores into the same NXP_G2_Serial field; only the
                                                                                    // valid flag tells which kind was read.
                                                                                    NXP_G2_Serial = (UInt32)Data.ExtractIntInc(ref bitOffset, 32);
                                                                                    G2i_Serial_valid = true;
                                                                            }
                                                                        }
                                                                    }
                                    }
    };
}
