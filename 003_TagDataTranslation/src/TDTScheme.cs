/*
 * Describes one EPC encoding scheme as data: its header byte, names, filter width and filter
 * names, one descriptor per segment, and a partition table giving bit and digit widths per
 * segment. Subclasses pass their tables to the protected constructor, usually building the
 * partition table with GS1Partitions or SinglePartition, and callers read them through the
 * getters. A segment descriptor holds an encoding type plus a padding flag, and GetSegmentStrLen
 * combines it with the chosen partition entry to size that segment as text.
 */
using System.Collections.Generic;

namespace DortaLix
{
    //
    // Encoding scheme of the GS1 EPC Tag Data Standard, built from its data
    //
    public class TDTScheme
    {
        // segment descriptor: encoding type, ORed with PAD when the digits are left padded with zeros
        protected const int                     PAD     = 0x10;
        /// <summary>
        /// Short aliases for the engine's encoding types, used to write segment descriptor tables.
        /// GetSegmentEnc and GetSegmentPad split descriptors on bit 0x10, so these values must
        /// leave that bit clear.
        /// </summary>
        protected const int                     RSV     = EPCTagEngine.ENC_NOT_USED;
        protected const int                     STR     = EPCTagEngine.ENC_7BIT;
        protected const int                     ISO     = EPCTagEngine.ENC_ISO_646;
        protected const int                     INT     = EPCTagEngine.ENC_INTEGER;
        protected const int                     NUM     = EPCTagEngine.ENC_NUMERIC;

        /// <summary>
        /// Eight names, indexed by filter value 0 to 7; index 0 is "All Others" and the rest are
        /// reserved.
        /// </summary>
        protected static readonly string[]      GS1Filters      = { "All Others", "Reserved", "Reserved", "Reserved", "Reserved", "Reserved", "Reserved", "Reserved" };

        private byte                            mHeader;
        private string                          mName;
        private string                          mFriendlyName;
        private int                             mFilterBits;
        private string[]                        mFilterNames;
        private string[]                        mSegmentNames;
        /// <summary>
        /// One descriptor per segment, indexed like mSegmentNames and like each partition entry's
        /// segBits and segDigits.
        /// </summary>
        private int[]                           mSegments;
        private List<TDTPartitionEntry>         mPartitionTable;

        /// <summary>
        /// The arrays and the list are stored as given, without copying, and the getters return
        /// those same objects, so a change made through one is seen by every user of the scheme.
        /// </summary>
        protected TDTScheme(byte header, string name, string friendlyName, int filterBits, string[] filterNames,
                            string[] segmentNames, int[] segments, List<TDTPartitionEntry> partitionTable)
        {
            mHeader         = header;
            mName           = name;
            mFriendlyName   = friendlyName;
            mFilterBits     = filterBits;
            mFilterNames    = filterNames;
            mSegmentNames   = segmentNames;
            mSegments       = segments;
            mPartitionTable = partitionTable;
        }

        public byte                     GetHeader()                 { return mHeader; }
        public string                   GetName()                   { return mName; }
        public string                   GetFriendlyName()           { return mFriendlyName; }
        public int                      GetFilterBits()             { return mFilterBits; }
        public string[]                 GetFilterNames()            { return mFilterNames; }
        /// <summary>
        /// A table with more than one entry gets a 3-bit partition field, which holds up to eight
        /// entries, such as the seven that GS1Partitions makes. A single entry gets 0 bits, so its
        /// partition index is always 0.
        /// </summary>
        public int                      GetPartitionBits()          { return mPartitionTable.Count > 1 ? 3 : 0; }
        public List<TDTPartitionEntry>  GetPartitionTable()         { return mPartitionTable; }
        public int                      GetPartitionTableSize()     { return mPartitionTable.Count; }
        public string                   GetSegmentName(int i)       { return mSegmentNames[i]; }
        /// <summary>
        /// Clears the PAD bit, so a descriptor of NUM | PAD gives NUM.
        /// </summary>
        public int                      GetSegmentEnc(int i)        { return mSegments[i] & ~PAD; }
        public bool                     GetSegmentPad(int i)        { return (mSegments[i] & PAD) != 0; }
        public bool                     GetSegmentReserved(int i)   { return GetSegmentEnc(i) == RSV; }

        // maximum length of segment i as a string: characters for string encodings, else digits
        public int                      GetSegmentStrLen(int i, int partition)
        {
            // partition indexes the table and must be below GetPartitionTableSize(); a larger
            // value makes the List indexer throw ArgumentOutOfRangeException.
            TDTPartitionEntry entry = mPartitionTable[partition];

            switch (GetSegmentEnc(i))
            {
                // Only whole 7-bit characters count: 140 bits give 20 characters, and 69 bits give
                // 9, leaving the remaining bits unused.
                case STR: return entry.segBits[i] / 7;
                case ISO: return entry.segBits[i] / 8;
                // INT, NUM and any other encoding type use the digit count stored in the partition
                // entry.
                default:  return entry.segDigits[i];
            }
        }

        //
        // GS1 partition table: the company prefix (12 to 6 digits) and the second segment share 'bits' bits
        // and 'digits' digits; the third segment has 'thirdBits' bits in every partition
        //
        protected static List<TDTPartitionEntry> GS1Partitions(int bits, int digits, int thirdBits)
        {
            List<TDTPartitionEntry> list = new List<TDTPartitionEntry>();

            // Company prefix bit widths, from the largest prefix to the smallest; the position in
            // the list is the partition value, 0 to 6.
            foreach (int cpBits in new int[] { 40, 37, 34, 30, 27, 24, 20 })
            {
                // The second segment takes whatever bits the prefix leaves: with bits 44,
                // partition 0 gives it 4 bits and partition 6 gives it 24.
                TDTPartitionEntry entry = new TDTPartitionEntry(cpBits, bits - cpBits, thirdBits);
                // segDigits[0] is set by the entry's constructor; the second segment gets the rest
                // of the digit budget, so the two segments always add up to digits.
                entry.segDigits[1] = digits - entry.segDigits[0];
                list.Add(entry);
            }

            return list;
        }

        protected static List<TDTPartitionEntry> SinglePartition(int s1Bits, int s2Bits, int s3Bits)
        {
            return new List<TDTPartitionEntry> { new TDTPartitionEntry(s1Bits, s2Bits, s3Bits) };
        }
    }
}
