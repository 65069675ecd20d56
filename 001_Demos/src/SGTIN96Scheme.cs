/*
 * Describes seven 96-bit tag encoding schemes as constant data; the classes contain no logic of
 * their own. Each one returns a fixed name, header value, total bit count and serial bit count,
 * plus a seven-row table of TDTPartitionEntry values. In every table, the CP and Ref bit lengths
 * of each row add up to one constant, and so do the digit counts, so moving bits from CP to Ref
 * keeps the width fixed. In all seven schemes, TotalBits minus SerialBits minus that bit sum
 * leaves 14 bits.
 */
namespace RFID_Demo
{
    /// <summary>
    /// One row of a partition table: bit width and decimal digit count for the CP part and for the
    /// Ref part.
    /// </summary>
    public struct TDTPartitionEntry
    {
        public int CPBitLen;
        public int CPDigits;
        public int RefBitLen;
        public int RefDigits;

        /// <summary>
        /// Arguments map in order to CPBitLen, CPDigits, RefBitLen and RefDigits; no range checks
        /// are made.
        /// </summary>
        public TDTPartitionEntry(int cpbl, int cpd, int refbl, int refd)
        {
            CPBitLen = cpbl;
            CPDigits = cpd;
            RefBitLen = refbl;
            RefDigits = refd;
        }
    }

    /// <summary>
    /// sgtin-96: CP plus Ref always takes 44 bits and 13 digits, e.g. row 0 has 40+4 bits and 12+1
    /// digits, leaving 96-38-44 = 14 bits beyond the serial.
    /// </summary>
    public class SGTIN96Scheme : RFID_Demo.TDTScheme
    {


        #region TDTScheme Members

        public string Name
        {
            // Name is lower case with a hyphen, in the same form for all seven schemes.
            get { return "sgtin-96"; }
        }

        public int Header
        {
            get { return 0x30; }
        }

        public int TotalBits
        {
            get { return 96; }
        }

        public int SerialBits
        {
            get { return 38; }
        }

        /// <summary>
        /// Returns the PTable array itself, not a copy, so changes made through either member are
        /// seen by both.
        /// </summary>
        public TDTPartitionEntry[] PartitionTable
        {
            get { return this.PTable; }
        }
        #endregion

        /// <summary>
        /// Rows run from 40 CP bits down to 20, each trading CP bits for Ref bits, e.g. row 3 is
        /// 30+14 = 44 bits and 9+4 = 13 digits.
        /// </summary>
        public TDTPartitionEntry[] PTable = new TDTPartitionEntry[] {  new TDTPartitionEntry(40, 12, 4, 1),
                                                                        new TDTPartitionEntry(37, 11, 7, 2),
                                                                        new TDTPartitionEntry(34, 10, 10, 3),
                                                                        new TDTPartitionEntry(30, 9, 14, 4),
                                                                        new TDTPartitionEntry(27, 8, 17, 5),
                                                                        new TDTPartitionEntry(24, 7, 20, 6),
                                                                        new TDTPartitionEntry(20, 6, 24, 7) };
    }

    /// <summary>
    /// sscc-96: each row sums to 58 bits and 17 digits, e.g. 40+18 and 12+5; with 24 serial bits,
    /// 96-24-58 = 14 remain.
    /// </summary>
    public class SSCC96Scheme : RFID_Demo.TDTScheme
    {


        #region TDTScheme Members

        public string Name
        {
            get { return "sscc-96"; }
        }

        public int Header
        {
            get { return 0x31; }
        }

        public int TotalBits
        {
            get { return 96; }
        }

        public int SerialBits
        {
            get { return 24; }
        }

        public TDTPartitionEntry[] PartitionTable
        {
            get { return this.PTable; }
        }
        #endregion

        /// <summary>
        /// Same values as the gsrn-96 table, but each class builds its own array, so a change to
        /// one is not carried to the other.
        /// </summary>
        public TDTPartitionEntry[] PTable = new TDTPartitionEntry[] { new TDTPartitionEntry(40, 12, 18, 5),
                                                                        new TDTPartitionEntry(37, 11, 21, 6),
                                                                        new TDTPartitionEntry(34, 10, 24, 7),
                                                                        new TDTPartitionEntry(30, 9, 28, 8),
                                                                        new TDTPartitionEntry(27, 8, 31, 9),
                                                                        new TDTPartitionEntry(24, 7, 34, 10),
                                                                        new TDTPartitionEntry(20, 6, 38, 11) };
    }

    /// <summary>
    /// sgln-96: rows sum to 41 bits and 12 digits, and row 0 gives Ref only 1 bit and 0 digits;
    /// with 41 serial bits, 96-41-41 = 14 remain.
    /// </summary>
    public class SGLN96Scheme : RFID_Demo.TDTScheme
    {


        #region TDTScheme Members

        public string Name
        {
            get { return "sgln-96"; }
        }

        public int Header
        {
            get { return 0x32; }
        }

        public int TotalBits
        {
            get { return 96; }
        }

        public int SerialBits
        {
            get { return 41; }
        }

        public TDTPartitionEntry[] PartitionTable
        {
            get { return this.PTable; }
        }
        #endregion

        /// <summary>
        /// Same values as the gdti-96 table, held in a separate array.
        /// </summary>
        public TDTPartitionEntry[] PTable = new TDTPartitionEntry[] { new TDTPartitionEntry(40, 12, 1, 0),
                                                                        new TDTPartitionEntry(37, 11, 4, 1),
                                                                        new TDTPartitionEntry(34, 10, 7, 2),
                                                                        new TDTPartitionEntry(30, 9, 11, 3),
                                                                        new TDTPartitionEntry(27, 8, 14, 4),
                                                                        new TDTPartitionEntry(24, 7, 17, 5),
                                                                        new TDTPartitionEntry(20, 6, 21, 6) };
    }

    /// <summary>
    /// grai-96 shares the 44-bit rows and 38 serial bits of sgtin-96, but each Ref digit count is
    /// one lower, so rows total 12 digits, e.g. 40+4 bits with 12+0 digits.
    /// </summary>
    public class GRAI96Scheme : RFID_Demo.TDTScheme
    {


        #region TDTScheme Members

        public string Name
        {
            get { return "grai-96"; }
        }

        public int Header
        {
            get { return 0x33; }
        }

        public int TotalBits
        {
            get { return 96; }
        }

        public int SerialBits
        {
            get { return 38; }
        }

        public TDTPartitionEntry[] PartitionTable
        {
            get { return this.PTable; }
        }
        #endregion

        /// <summary>
        /// Ref bit lengths match the sgtin-96 table row for row; only RefDigits differ.
        /// </summary>
        public TDTPartitionEntry[] PTable = new TDTPartitionEntry[] { new TDTPartitionEntry(40, 12, 4, 0),
                                                                        new TDTPartitionEntry(37, 11, 7, 1),
                                                                        new TDTPartitionEntry(34, 10, 10, 2),
                                                                        new TDTPartitionEntry(30, 9, 14, 3),
                                                                        new TDTPartitionEntry(27, 8, 17, 4),
                                                                        new TDTPartitionEntry(24, 7, 20, 5),
                                                                        new TDTPartitionEntry(20, 6, 24, 6) };
    }

    /// <summary>
    /// giai-96: SerialBits is 0, so the Ref part takes all the remaining room, 82 bits and 25
    /// digits per row, e.g. 40+42 and 12+13; 96-0-82 = 14.
    /// </summary>
    public class GIAI96Scheme : RFID_Demo.TDTScheme
    {

        #region TDTScheme Members

        public string Name
        {
            get { return "giai-96"; }
        }

        public int Header
        {
            get { return 0x34; }
        }

        public int TotalBits
        {
            get { return 96; }
        }

        public int SerialBits
        {
            get { return 0; }
        }

        public TDTPartitionEntry[] PartitionTable
        {
            get { return this.PTable; }
        }
        #endregion

        /// <summary>
        /// Ref bits grow by exactly the CP bits each row loses: 42, 45, 48, 52, 55, 58, 62 against
        /// 40, 37, 34, 30, 27, 24, 20.
        /// </summary>
        public TDTPartitionEntry[] PTable = new TDTPartitionEntry[] { new TDTPartitionEntry(40, 12, 42, 13),
                                                                        new TDTPartitionEntry(37, 11, 45, 14),
                                                                        new TDTPartitionEntry(34, 10, 48, 15),
                                                                        new TDTPartitionEntry(30, 9, 52, 16),
                                                                        new TDTPartitionEntry(27, 8, 55, 17),
                                                                        new TDTPartitionEntry(24, 7, 58, 18),
                                                                        new TDTPartitionEntry(20, 6, 62, 19) };
    }

    /// <summary>
    /// gsrn-96 uses the sscc-96 layout, with 24 serial bits and rows of 58 bits and 17 digits; only
    /// Name and Header (0x2D) differ.
    /// </summary>
    public class GSRN96Scheme : RFID_Demo.TDTScheme
    {


        #region TDTScheme Members

        public string Name
        {
            get { return "gsrn-96"; }
        }

        public int Header
        {
            get { return 0x2D; }
        }

        public int TotalBits
        {
            get { return 96; }
        }

        public int SerialBits
        {
            get { return 24; }
        }

        public TDTPartitionEntry[] PartitionTable
        {
            get { return this.PTable; }
        }
        #endregion

        /// <summary>
        /// Same rows as the sscc-96 table, e.g. row 6 is 20+38 = 58 bits and 6+11 = 17 digits.
        /// </summary>
        public TDTPartitionEntry[] PTable = new TDTPartitionEntry[] { new TDTPartitionEntry(40, 12, 18, 5),
                                                                        new TDTPartitionEntry(37, 11, 21, 6),
                                                                        new TDTPartitionEntry(34, 10, 24, 7),
                                                                        new TDTPartitionEntry(30, 9, 28, 8),
                                                                        new TDTPartitionEntry(27, 8, 31, 9),
                                                                        new TDTPartitionEntry(24, 7, 34, 10),
                                                                        new TDTPartitionEntry(20, 6, 38, 11) };
    }
    /// <summary>
    /// gdti-96 matches sgln-96 in SerialBits and table, with 41 serial bits and rows of 41 bits and
    /// 12 digits; only Name and Header (0x2C) differ.
    /// </summary>
    public class GDTI96Scheme : RFID_Demo.TDTScheme
    {


        #region TDTScheme Members

        public string Name
        {
            get { return "gdti-96"; }
        }

        public int Header
        {
            get { return 0x2C; }
        }

        public int TotalBits
        {
            get { return 96; }
        }

        public int SerialBits
        {
            get { return 41; }
        }

        public TDTPartitionEntry[] PartitionTable
        {
            get { return this.PTable; }
        }
        #endregion

        /// <summary>
        /// Same rows as the sgln-96 table, e.g. row 6 is 20+21 = 41 bits and 6+6 = 12 digits.
        /// </summary>
        public TDTPartitionEntry[] PTable = new TDTPartitionEntry[] {   new TDTPartitionEntry(40, 12, 1, 0),
                                                                        new TDTPartitionEntry(37, 11, 4, 1),
                                                                        new TDTPartitionEntry(34, 10, 7, 2),
                                                                        new TDTPartitionEntry(30, 9, 11, 3),
                                                                        new TDTPartitionEntry(27, 8, 14, 4),
                                                                        new TDTPartitionEntry(24, 7, 17, 5),
                                                                        new TDTPartitionEntry(20, 6, 21, 6) };
    }
}
