/*
 * Accumulates per-inventory readings into running totals and derives averages and peaks from them.
 * InventoryValues carries one inventory's numbers. InventoryArguments.Add folds each reading into
 * the totals, tracks the largest tag count and rate, and moves timeStamp forward so the next call
 * measures from this one. InventoryStatistics.CalcStatistics divides those totals by the round
 * count and by the ticks since startTicks. Clear or Clear(timestamp) should run first so the
 * window and totals start from a known point.
 */
namespace RFID_LIB
{
    public class InventoryValues
    {
        public uint timeStamp;        
        public uint tags;
        public uint tagsPerSec;
        public uint rounds;       
        public uint q;
        public uint collisions;
    }

    public class InventoryArguments : InventoryValues
    {
        /// <summary>
        /// Start of the measuring window; CalcStatistics takes the total elapsed ticks from here.
        /// </summary>
        public uint startTicks;
        public uint inventoryRounds;

        protected uint maxTagsPerInventory = 0;
        protected uint maxTagsPerSec = 0;

        /// <summary>
        /// timeStamp is set before Clear so that startTicks is copied from the new value and not
        /// from the previous reading.
        /// </summary>
        public void Clear(uint timestamp)
        {
            timeStamp = timestamp;
            Clear();
        }

        public void Clear()
        {
            startTicks = timeStamp;
            inventoryRounds = 0;
            maxTagsPerInventory = 0;
            maxTagsPerSec = 0;

            tags = 0;
            tagsPerSec = 0;
            rounds = 0;
            collisions = 0;
            q = 0;
        }

        public void SetTimeStamp(uint timestamp)
        {
            startTicks = timeStamp = timestamp;
        }

        /// <summary>
        /// The duration is the gap since the previous Add, or since Clear; uint subtraction wraps
        /// if values.timeStamp is earlier. The per-inventory rate is also written back into the
        /// caller's values.
        /// </summary>
        public void Add(ref InventoryValues values)
        {
            inventoryRounds++;
            uint inventoryDuration = values.timeStamp - timeStamp;
            timeStamp = values.timeStamp;

            tags += values.tags;
            rounds += values.rounds;
            q += values.q;
            collisions += values.collisions;

            if (values.tags > maxTagsPerInventory)
                maxTagsPerInventory = values.tags;

            // With a zero gap the caller gets a rate of 0, while the running tagsPerSec and
            // maxTagsPerSec keep their earlier values.
            if (inventoryDuration > 0)
            {
                // Decimal keeps the fraction before scaling: 50 tags over 250 ticks gives 0.2 *
                // 1000 = 200.
                values.tagsPerSec = (uint)((decimal)values.tags / inventoryDuration * 1000);
                tagsPerSec = values.tagsPerSec;

                if (tagsPerSec > maxTagsPerSec)
                    maxTagsPerSec = tagsPerSec;
            }
            else 
                values.tagsPerSec = 0;

        }
    }

    public class InventoryStatistics : InventoryArguments
    {
        public uint inventoryDuration;
        public uint tagsPerInventory;
        /// <summary>
        /// Hides the inherited tagsPerSec. Here it holds the rate over the whole window, while
        /// base.tagsPerSec keeps the rate of the last Add.
        /// </summary>
        public uint tagsPerSec;
        public uint peakTagsPerInventory;
        public uint peakTagsPerSec;
        public uint collisionsPerInventory;
        public uint qPerInventory;
        public uint roundsPerInventory;

        public void Clear(uint timestamp)
        {
            Clear_Internal();
            base.Clear(timestamp);
        }

        /// <summary>
        /// Resets only the inherited totals; the derived fields keep their values until
        /// CalcStatistics or Clear(timestamp) runs.
        /// </summary>
        public void Clear()
        {
            base.Clear();
        }

        private void Clear_Internal()
        {
            inventoryDuration = 0;
            tagsPerInventory = 0;
            tagsPerSec = 0;

            peakTagsPerInventory = 0;
            peakTagsPerSec = 0;

            collisionsPerInventory = 0;
            qPerInventory = 0;
            roundsPerInventory = 0;
        }

        /// <summary>
        /// Averages use integer division, so 7 collisions over 2 rounds gives 3. With no rounds,
        /// every average is 0.
        /// </summary>
        public void CalcStatistics()
        {
            uint ticksSinceStart = timeStamp - startTicks;

            if (inventoryRounds > 0)
            { 
                // average inventory duration
                inventoryDuration = ticksSinceStart / inventoryRounds;
                collisionsPerInventory = collisions / inventoryRounds;
                qPerInventory = q / inventoryRounds;
                roundsPerInventory = rounds / inventoryRounds;

                tagsPerInventory = tags / inventoryRounds;
            }
            else
            { 
                inventoryDuration = 0;
                collisionsPerInventory = 0;
                qPerInventory = 0;
                roundsPerInventory = 0;

                tagsPerInventory = 0;
            }

            if (ticksSinceStart > 0)
                tagsPerSec = (uint)((decimal)tags / ticksSinceStart * 1000);
            else
                tagsPerSec = 0;

            peakTagsPerInventory = maxTagsPerInventory;
            peakTagsPerSec = maxTagsPerSec;
        }
    }
}
