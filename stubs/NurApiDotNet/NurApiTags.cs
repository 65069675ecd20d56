// STAND-IN: not Nordic ID's NurApiDotNet library. The simulated reader's tag field: inventories
// and tag memory access (per bank, singulation by bank, address and mask, passwords, locks, kill).
using System;
using System.Linq;
using System.Threading;
using NurApiTypes;

namespace NurApiDotNet
{
    public partial class NurApi
    {
        // One tag of the field. Banks: 0 reserved (kill and access password), 1 EPC (CRC, PC, EPC), 2 TID, 3 user.
        class SimTag
        {
            public byte[][] banks = new byte[4][];
            public int lockedBanks, permaLockedBanks;
            public bool killed;

            public SimTag(string[] cols)
            {
                byte[] epc = Hex(cols[0]);
                banks[0] = Hex(cols[4]).Concat(Hex(cols[3])).ToArray();
                banks[1] = new byte[4 + epc.Length];
                SetEpc(epc);
                banks[2] = Hex(cols[1]);
                banks[3] = cols[2] == "-" ? new byte[0] : Hex(cols[2]);
            }

            static byte[] Hex(string s)
            {
                if (s.Length % 2 != 0) throw new FormatException("Odd hex length in the tag file: " + s);
                return Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(2 * i, 2), 16)).ToArray();
            }

            public byte[] Epc { get { return banks[1].Skip(4).Take((Pc >> 11) * 2).ToArray(); } }
            public ushort Pc { get { return (ushort)(banks[1][2] << 8 | banks[1][3]); } }

            public void SetEpc(byte[] epc)
            {
                byte[] bank = new byte[4 + epc.Length];
                int pc = (epc.Length / 2) << 11 | (banks[1].Length >= 4 ? Pc & 0x7FF : 0);
                bank[2] = (byte)(pc >> 8);
                bank[3] = (byte)pc;
                epc.CopyTo(bank, 4);
                banks[1] = bank;
            }

            public uint Password(int offset)
            {
                return BigEndian(banks[0], offset);
            }

            // Does the mask match the bank's bits from the given bit address on?
            public bool Matches(byte sBank, uint sAddress, int maskBitLength, byte[] mask)
            {
                if (killed) return false;
                if (mask == null || maskBitLength == 0) return true;
                byte[] data = banks[sBank & 3];
                for (int i = 0; i < maskBitLength; i++)
                {
                    long bit = sAddress + i;
                    if (bit >= data.Length * 8 || i >= mask.Length * 8) return false;
                    if (((data[bit / 8] >> (7 - (int)(bit % 8))) & 1) != ((mask[i / 8] >> (7 - i % 8)) & 1)) return false;
                }
                return true;
            }
        }

        #region inventory

        int ActiveTagCount { get { lock (sync) return field.Count(t => !t.killed); } }

        // One inventory round: every live tag of the field answers on the round's antenna and channel.
        InventoryResponse InventoryRound(TagStorage into)
        {
            ModuleSetup ms = GetModuleSetup();
            RegionInfo ri = regions[ms.regionId];
            int[] ants = Enumerable.Range(0, Antennas).Where(a => (ms.antennaMask & (1 << a)) != 0).ToArray();
            int ant = ms.selectedAntenna >= 0 ? ms.selectedAntenna : ants[invRound % ants.Length];
            byte channel = (byte)(invRound % ri.channelCount);
            invRound++;

            int n = ActiveTagCount;
            int q = ms.inventoryQ > 0 ? ms.inventoryQ : Math.Max(1, (int)Math.Ceiling(Math.Log(n + 1, 2)));
            int slots = 1 << q;
            // Collisions here come from the formula n(n−1)/(2·slots) rather than from the air. For
            // example, 10 live tags with automatic Q give Q 4, 16 slots and 90/32 = 2. The NurApi
            // library passes on the figures the reader module reports.
            var resp = new InventoryResponse { Q = q, roundsDone = ms.inventoryRounds > 0 ? ms.inventoryRounds : 1, collisions = n * (n - 1) / (2 * slots) };

            lock (into)
            {
                int index = 0;
                foreach (SimTag st in field.ToArray())
                {
                    index++;
                    if (st.killed) continue;
                    var tag = new Tag(this)
                    {
                        epc = st.Epc, pc = st.Pc, antennaId = (byte)ant, channel = channel,
                        frequency = ri.baseFrequency + channel * ri.channelSpacing,
                        rssi = (sbyte)(-40 - ms.txLevel - 3 * ant - 2 * index), timestamp = (ushort)GetTimestamp()
                    };
                    into.AddTag(tag);
                    resp.numTagsFound++;
                }
            }
            return resp;
        }

        void StartWorker(Action round)
        {
            CheckConnected();
            StopWorker();
            workerRunning = true;
            worker = new Thread(() =>
            {
                while (workerRunning && connected)
                {
                    round();
                    Thread.Sleep(100);
                }
            }) { IsBackground = true };
            worker.Start();
        }

        void StopWorker()
        {
            workerRunning = false;
            Thread t = worker;
            if (t != null && t != Thread.CurrentThread)
                t.Join();
            worker = null;
        }

        public void StartInventoryStream()
        {
            StartWorker(() =>
            {
                int before = storage.Count;
                InventoryResponse r = InventoryRound(storage);
                var data = new InventoryStreamData { tagsAdded = storage.Count - before, roundsDone = r.roundsDone, collisions = r.collisions, Q = r.Q };
                InventoryStreamEvent?.Invoke(this, new InventoryStreamEventArgs(GetTimestamp(), data));
            });
        }

        public void StopInventoryStream() { StopWorker(); }

        /// <summary>
        /// The rounds, q and session arguments are ignored, and each round takes its settings from
        /// the module setup; NurApi passes these arguments to the module for the periodic
        /// inventory.
        /// </summary>
        public void StartPeriodicInventory(int rounds, int q, int session)
        {
            StartWorker(() =>
            {
                InventoryResponse r = InventoryRound(moduleMemory);
                PeriodicInventoryEvent?.Invoke(this, new PeriodicInventoryEventArgs(GetTimestamp(), r));
            });
        }

        /// <summary>
        /// waitStopped is ignored here: the call always waits for the worker to end unless made
        /// from that thread, while NurApi waits only when it is true.
        /// </summary>
        public void StopPeriodicInventory(bool waitStopped) { StopWorker(); }

        public bool IsPeriodicInventoryRunning() { return workerRunning; }

        // Moves the tags of the module's memory into the tag storage.
        public TagStorage FetchTags(bool includeMeta)
        {
            CheckConnected();
            Tag[] found;
            lock (moduleMemory)
            {
                found = moduleMemory.ToArray();
                moduleMemory.Clear();
            }
            lock (storage)
                foreach (Tag t in found) storage.AddTag(t);
            return storage;
        }

        public TagStorage GetTagStorage() { return storage; }

        public void ClearTags()
        {
            lock (moduleMemory) moduleMemory.Clear();
            lock (storage) storage.Clear();
        }

        #endregion

        #region tag access

        // The first live tag that matches the singulation (no mask: the first tag of the field).
        SimTag Singulate(byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask)
        {
            CheckConnected();
            SimTag tag;
            lock (sync) tag = field.FirstOrDefault(t => t.Matches(sBank, sAddress, sMaskBitLength, sMask));
            if (tag == null) throw new NurApiException(NurApiErrors.NO_TAG);
            return tag;
        }

        // A secured access needs the tag's access password. The password bank, and any bank written,
        // refuses when permanently locked, and when locked unless the access is secured.
        static void CheckAccess(SimTag tag, uint passwd, bool secured, int bank, bool write)
        {
            if (secured && passwd != tag.Password(4))
                throw new NurApiException(NurApiErrors.G2_ACCESS_DENIED);
            bool guarded = write || bank == 0;
            if (guarded && ((tag.permaLockedBanks & (1 << bank)) != 0 || ((tag.lockedBanks & (1 << bank)) != 0 && !secured)))
                throw new NurApiException(NurApiErrors.G2_MEMORY_LOCKED);
        }

        byte[] Read(SimTag tag, uint passwd, bool secured, byte rdBank, uint rdAddress, int rdByteCount)
        {
            lock (sync)
            {
                CheckAccess(tag, passwd, secured, rdBank, false);
                byte[] bank = tag.banks[rdBank & 3];
                if (rdByteCount <= 0 || rdAddress * 2 + rdByteCount > bank.Length)
                    throw new NurApiException(NurApiErrors.G2_WORD_COUNT_OVERFLOW);
                return bank.Skip((int)rdAddress * 2).Take(rdByteCount).ToArray();
            }
        }

        void Write(SimTag tag, uint passwd, bool secured, byte wrBank, uint wrAddress, byte[] buffer, int pos, int len)
        {
            lock (sync)
            {
                CheckAccess(tag, passwd, secured, wrBank, true);
                byte[] bank = tag.banks[wrBank & 3];
                if (len % 2 != 0 || wrAddress * 2 + len > bank.Length)
                    throw new NurApiException(NurApiErrors.G2_WORD_COUNT_OVERFLOW);
                Array.Copy(buffer, pos, bank, wrAddress * 2, len);
            }
        }

        public byte[] ReadTag(uint passwd, bool secured, byte rdBank, uint rdAddress, int rdByteCount)
        {
            return Read(Singulate(1, 0, 0, null), passwd, secured, rdBank, rdAddress, rdByteCount);
        }

        public byte[] ReadSingulatedTag(uint passwd, bool secured, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask, byte rdBank, uint rdAddress, int rdByteCount)
        {
            return Read(Singulate(sBank, sAddress, sMaskBitLength, sMask), passwd, secured, rdBank, rdAddress, rdByteCount);
        }

        public byte[] ReadTagByEPC(uint passwd, bool secured, byte[] epc, byte rdBank, uint rdAddress, int rdByteCount)
        {
            return ReadSingulatedTag(passwd, secured, 1, 32, epc.Length * 8, epc, rdBank, rdAddress, rdByteCount);
        }

        public void WriteTag(uint passwd, bool secured, byte wrBank, uint wrAddress, byte[] wrBuffer, int wrBufferPos, int wrBufferLen)
        {
            Write(Singulate(1, 0, 0, null), passwd, secured, wrBank, wrAddress, wrBuffer, wrBufferPos, wrBufferLen);
        }

        public void WriteSingulatedTag(uint passwd, bool secured, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask, byte wrBank, uint wrAddress, byte[] wrBuffer, int wrBufferPos, int wrBufferLen)
        {
            Write(Singulate(sBank, sAddress, sMaskBitLength, sMask), passwd, secured, wrBank, wrAddress, wrBuffer, wrBufferPos, wrBufferLen);
        }

        // Writes a new EPC and its length into the PC word.
        public void WriteEPC(uint passwd, bool secured, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask, byte[] epc)
        {
            SimTag tag = Singulate(sBank, sAddress, sMaskBitLength, sMask);
            lock (sync)
            {
                CheckAccess(tag, passwd, secured, 1, true);
                if (epc.Length % 2 != 0 || epc.Length > 62)
                    throw new NurApiException(NurApiErrors.INVALID_PARAMETER);
                tag.SetEpc(epc);
            }
        }

        uint GetPassword(int offset, uint passwd, bool secured, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask)
        {
            return BigEndian(Read(Singulate(sBank, sAddress, sMaskBitLength, sMask), passwd, secured, 0, (uint)offset / 2, 4), 0);
        }

        static uint BigEndian(byte[] b, int offset)
        {
            return (uint)(b[offset] << 24 | b[offset + 1] << 16 | b[offset + 2] << 8 | b[offset + 3]);
        }

        void SetPassword(int offset, uint passwd, bool secured, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask, uint newPasswd)
        {
            byte[] b = { (byte)(newPasswd >> 24), (byte)(newPasswd >> 16), (byte)(newPasswd >> 8), (byte)newPasswd };
            Write(Singulate(sBank, sAddress, sMaskBitLength, sMask), passwd, secured, 0, (uint)offset / 2, b, 0, 4);
        }

        public uint GetKillPassword(uint passwd, bool secured, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask)
        {
            return GetPassword(0, passwd, secured, sBank, sAddress, sMaskBitLength, sMask);
        }

        public uint GetAccessPassword(uint passwd, bool secured, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask)
        {
            return GetPassword(4, passwd, secured, sBank, sAddress, sMaskBitLength, sMask);
        }

        public void SetKillPassword(uint passwd, bool secured, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask, uint newPasswd)
        {
            SetPassword(0, passwd, secured, sBank, sAddress, sMaskBitLength, sMask, newPasswd);
        }

        public void SetAccessPassword(uint passwd, bool secured, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask, uint newPasswd)
        {
            SetPassword(4, passwd, secured, sBank, sAddress, sMaskBitLength, sMask, newPasswd);
        }

        // memoryMask: bit 0 kill password, 1 access password, 2 EPC, 3 TID, 4 user memory.
        // action: 0 open, 1 permanently open, 2 secured (access needs the password), 3 permanently locked.
        public void SetLock(uint passwd, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask, uint memoryMask, uint action)
        {
            SimTag tag = Singulate(sBank, sAddress, sMaskBitLength, sMask);
            lock (sync)
            {
                if (passwd != tag.Password(4))
                    throw new NurApiException(NurApiErrors.G2_ACCESS_DENIED);
                if (memoryMask == 0 || memoryMask > 31 || action > 3)
                    throw new NurApiException(NurApiErrors.INVALID_PARAMETER);
                // both passwords live in bank 0; the others map bit n to bank n - 1
                int banks = (memoryMask & 3) != 0 ? 1 : 0;
                banks |= (int)(memoryMask >> 1) & ~1;
                if ((tag.permaLockedBanks & banks) != 0)
                    throw new NurApiException(NurApiErrors.G2_MEMORY_LOCKED);
                if (action >= 2) tag.lockedBanks |= banks; else tag.lockedBanks &= ~banks;
                if (action == 3) tag.permaLockedBanks |= banks;
            }
        }

        public void KillTag(uint passwd, byte sBank, uint sAddress, int sMaskBitLength, byte[] sMask)
        {
            SimTag tag = Singulate(sBank, sAddress, sMaskBitLength, sMask);
            lock (sync)
            {
                if (passwd == 0 || passwd != tag.Password(0))
                    throw new NurApiException(NurApiErrors.G2_ACCESS_DENIED);
                tag.killed = true;
            }
        }

        #endregion
    }
}
