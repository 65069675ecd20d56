namespace DortaLix
{
    //
    // TDT Partition Table Entry
    //
    public class TDTPartitionEntry
    {
        //
        // number of bits used by the segments for this partition
        //
        public int[] segBits = new int[3];
        
        //
        // number of decimal digits that these bits may be used to encode
        //
        public int[] segDigits = new int[3];

        //
        // Default Constructor
        //
        public TDTPartitionEntry()
        {
        }

        public TDTPartitionEntry(int s1Bits, int s2Bits, int s3Bits)
        {
            segBits[0] = s1Bits;
            segBits[1] = s2Bits;
            segBits[2] = s3Bits;

            segDigits[0] = segBits[0] * 100 / 333;
            segDigits[1] = segBits[1] * 100 / 333;
            segDigits[2] = segBits[2] * 100 / 333;
        }
    };
}
