// STAND-IN: not Nordic ID's NurApiDotNet library. It stands in for that library and for the NUR
// reader module it drives (a device), simulating one reader in-process. Its tag field is read from
// a plain text file (tags.txt beside this assembly); the environment variable NURAPI_STANDIN points
// it at another file, or says "none" for no reader attached.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NurApiTypes;

namespace NurApiDotNet
{
    public class NurApiException : Exception
    {
        public int error;

        public NurApiException(int error)
            : base(NurApiErrors.Message(error))
        {
            this.error = error;
        }
    }

    public partial class NurApi
    {
        #region types

        public class NurEventArgs : EventArgs
        {
            public uint timestamp;
            public NurEventArgs(uint timestamp) { this.timestamp = timestamp; }
        }

        public struct InventoryResponse
        {
            public int numTagsFound, roundsDone, collisions, Q;
        }

        public struct InventoryStreamData
        {
            public bool stopped;
            public int tagsAdded, roundsDone, collisions, Q;
        }

        public struct TriggerReadData
        {
            public bool sensor;
            public int source, antennaId, rssi, epcLen;
            public byte[] epc;
        }

        public struct IOChangeData
        {
            public bool sensor;
            public int source, dir;
        }

        public class PeriodicInventoryEventArgs : NurEventArgs
        {
            public InventoryResponse data;
            public PeriodicInventoryEventArgs(uint timestamp, InventoryResponse data) : base(timestamp) { this.data = data; }
        }

        public class InventoryStreamEventArgs : NurEventArgs
        {
            public InventoryStreamData data;
            public InventoryStreamEventArgs(uint timestamp, InventoryStreamData data) : base(timestamp) { this.data = data; }
        }

        public class TriggerReadEventArgs : NurEventArgs
        {
            public TriggerReadData data;
            public TriggerReadEventArgs(uint timestamp, TriggerReadData data) : base(timestamp) { this.data = data; }
        }

        public class IOChangeEventArgs : NurEventArgs
        {
            public IOChangeData data;
            public IOChangeEventArgs(uint timestamp, IOChangeData data) : base(timestamp) { this.data = data; }
        }

        public class Tag
        {
            public byte[] epc = new byte[0];
            public ushort pc;
            public sbyte rssi;
            public ushort timestamp;
            public uint frequency;
            public byte channel;
            public byte antennaId;

            public Tag(NurApi api) { }

            public string GetEpcString()
            {
                return BitConverter.ToString(epc).Replace("-", "");
            }
        }

        public class TagStorage : IEnumerable<Tag>
        {
            readonly List<Tag> tags = new List<Tag>();

            public int Count { get { return tags.Count; } }

            // A tag already stored (same EPC) is updated; returns true when the tag is new.
            public bool AddTag(Tag tag)
            {
                int i = tags.FindIndex(t => t.epc.SequenceEqual(tag.epc));
                if (i >= 0) { tags[i] = tag; return false; }
                tags.Add(tag);
                return true;
            }

            public void Clear() { tags.Clear(); }
            public IEnumerator<Tag> GetEnumerator() { return tags.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return tags.GetEnumerator(); }
        }

        public struct RssiFilter { public int min, max; }

        public struct ModuleSetup
        {
            public int linkFreq, rxDecoding, txLevel, txModulation, regionId;
            public int inventoryQ, inventorySession, inventoryRounds, antennaMask;
            public int scanSingleTriggerTimeout, inventoryTriggerTimeout, selectedAntenna;
            public int opFlags, inventoryTarget, inventoryEpcLength;
            public RssiFilter inventoryRssiFilter;
            public int[] perAntPower, perAntOffset;
        }

        public struct RegionInfo
        {
            public int regionId;
            public string name;
            public uint baseFrequency, channelSpacing, channelCount;
        }

        public struct ReaderInfo
        {
            public string serial, altSerial, name, fccId, hwVersion;
            public int swVerMajor, swVerMinor, devBuild, numGpio, numSensors, numRegions, numAntennas;

            public string GetVersionString()
            {
                return string.Format("{0}.{1}-{2}", swVerMajor, swVerMinor, (char)devBuild);
            }
        }

        public struct DeviceCapabilites
        {
            public int maxTxdBm, txAttnStep, txSteps, maxAnt;
            public string moduleType;
        }

        public struct ModuleVersions
        {
            public string primaryVersion, secondaryVersion;
        }

        public struct EthConfig
        {
            public string title;
            public int version;
            public byte[] ip, mac;
        }

        public struct SensorConfig
        {
            public bool tapEnabled, lightEnabled;
            public int tapAction, lightAction;
        }

        public struct ReflectedPowerInfo
        {
            public int iPart, qPart, div;
        }

        #endregion

        #region events

        public event EventHandler<NurEventArgs> ConnectedEvent;
        public event EventHandler<NurEventArgs> DisconnectedEvent;
        public event EventHandler<InventoryStreamEventArgs> InventoryStreamEvent;
        public event EventHandler<PeriodicInventoryEventArgs> PeriodicInventoryEvent;
        public event EventHandler<TriggerReadEventArgs> TriggerReadEvent;
        public event EventHandler<IOChangeEventArgs> IOChangeEvent;

        #endregion

        // The regions the simulated module offers: name, base frequency (kHz), channel spacing (kHz), channels.
        static readonly RegionInfo[] regions =
        {
            Region(0, "Europe", 865700, 600, 4),
            Region(1, "North America", 902750, 500, 50),
            Region(2, "People's Republic of China", 920625, 250, 16),
            Region(3, "Malaysia", 919250, 500, 4),
            Region(4, "Brazil", 902750, 500, 35),
            Region(5, "Australia", 920750, 500, 10),
            Region(6, "New Zealand", 922250, 500, 10),
            Region(7, "Japan", 916800, 1200, 4),
        };

        const int MaxTxdBm = 27, TxSteps = 20, Antennas = 4;

        readonly object sync = new object();
        readonly List<SimTag> field = new List<SimTag>();
        readonly TagStorage storage = new TagStorage();
        readonly TagStorage moduleMemory = new TagStorage();
        ModuleSetup setup;
        SensorConfig sensorConfig;
        bool connected;
        int connectTicks;
        Thread worker;
        volatile bool workerRunning;
        int invRound;

        /// <summary>
        /// The owner control is ignored here and events are raised on whichever thread raises them,
        /// whereas the library uses the owner to deliver its events on that control's thread.
        /// </summary>
        public NurApi(Control owner)
        {
            setup = new ModuleSetup
            {
                linkFreq = 256000, rxDecoding = 2, txModulation = 1, antennaMask = 1, selectedAntenna = -1,
                inventoryEpcLength = 0xFF, perAntPower = new int[Antennas], perAntOffset = new int[Antennas]
            };
        }

        public int ReadTimeout { get; set; }
        public int OpFlags { get; set; }
        public bool ContCarrierOn { get; private set; }
        public int ContCarrierChannel { get; private set; }

        static RegionInfo Region(int id, string name, uint baseFreq, uint spacing, uint count)
        {
            return new RegionInfo { regionId = id, name = name, baseFrequency = baseFreq, channelSpacing = spacing, channelCount = count };
        }

        #region connection

        // Attaches the simulated reader: reads the tag field from the file that NURAPI_STANDIN names
        // (default tags.txt beside this assembly); "none" means no reader is attached.
        public void Connect()
        {
            string file = Environment.GetEnvironmentVariable("NURAPI_STANDIN");
            if (string.IsNullOrEmpty(file))
                file = Path.Combine(Path.GetDirectoryName(typeof(NurApi).Assembly.Location), "tags.txt");
            if (file == "none" || !File.Exists(file))
                throw new NurApiException(NurApiErrors.NO_DEVICE);

            lock (sync)
            {
                field.Clear();
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] cols = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (cols.Length >= 5 && !cols[0].StartsWith("#"))
                        field.Add(new SimTag(cols));
                }
                connected = true;
                connectTicks = Environment.TickCount;
            }
            ConnectedEvent?.Invoke(this, new NurEventArgs(GetTimestamp()));
        }

        public void Disconnect()
        {
            if (!connected) return;
            StopWorker();
            connected = false;
            DisconnectedEvent?.Invoke(this, new NurEventArgs(GetTimestamp()));
        }

        public bool IsConnected() { return connected; }

        void CheckConnected()
        {
            if (!connected) throw new NurApiException(NurApiErrors.NOT_READY);
        }

        #endregion

        #region module information and setup

        /// <summary>
        /// Does nothing here; in the library it sets which messages the API logs.
        /// </summary>
        public void SetLogLevel(int level) { }

        public string GetFileVersion() { return typeof(NurApi).Assembly.GetName().Version.ToString(); }

        /// <summary>
        /// Always 'A' here, whereas the library reports the module's actual mode, which is 'B'
        /// while the module runs its bootloader.
        /// </summary>
        public char GetMode() { CheckConnected(); return 'A'; }

        /// <summary>
        /// Always throws NOT_SUPPORTED here; the library switches the module to its bootloader.
        /// </summary>
        public void EnterBoot() { throw new NurApiException(NurApiErrors.NOT_SUPPORTED); }

        public uint GetTimestamp() { return (uint)(Environment.TickCount - connectTicks); }

        public ReaderInfo GetReaderInfo()
        {
            CheckConnected();
            return new ReaderInfo
            {
                name = "NUR-05WL2", serial = "STANDIN-0001", altSerial = "", fccId = "N/A", hwVersion = "1.0",
                swVerMajor = 5, swVerMinor = 10, devBuild = 'A', numGpio = 4, numSensors = 2,
                numRegions = regions.Length, numAntennas = Antennas
            };
        }

        public DeviceCapabilites GetDeviceCaps()
        {
            CheckConnected();
            return new DeviceCapabilites { maxTxdBm = MaxTxdBm, txAttnStep = 1, txSteps = TxSteps, maxAnt = Antennas, moduleType = "NUR-05WL2" };
        }

        public ModuleVersions GetVersions()
        {
            CheckConnected();
            return new ModuleVersions { primaryVersion = GetReaderInfo().GetVersionString(), secondaryVersion = "4.1-B" };
        }

        /// <summary>
        /// Always throws NOT_SUPPORTED here, whereas the library reads the Ethernet settings of a
        /// networked reader.
        /// </summary>
        public EthConfig GetEthConfig()
        {
            throw new NurApiException(NurApiErrors.NOT_SUPPORTED);
        }

        public ModuleSetup GetModuleSetup()
        {
            CheckConnected();
            lock (sync)
            {
                ModuleSetup copy = setup;
                copy.perAntPower = (int[])setup.perAntPower.Clone();
                copy.perAntOffset = (int[])setup.perAntOffset.Clone();
                return copy;
            }
        }

        // Writes the fields whose flag is set: one bit a field, in the order of ModuleSetup's fields.
        public void SetModuleSetup(int setupFlags, ref ModuleSetup ms)
        {
            CheckConnected();
            if (ms.regionId < 0 || ms.regionId >= regions.Length || ms.txLevel < 0 || ms.txLevel >= TxSteps)
                throw new NurApiException(NurApiErrors.INVALID_PARAMETER);
            lock (sync)
            {
                int bit = 1;
                Func<bool> next = () => { bool set = (setupFlags & bit) != 0; bit <<= 1; return set; };
                if (next()) setup.linkFreq = ms.linkFreq;
                if (next()) setup.rxDecoding = ms.rxDecoding;
                if (next()) setup.txLevel = ms.txLevel;
                if (next()) setup.txModulation = ms.txModulation;
                if (next()) setup.regionId = ms.regionId;
                if (next()) setup.inventoryQ = ms.inventoryQ;
                if (next()) setup.inventorySession = ms.inventorySession;
                if (next()) setup.inventoryRounds = ms.inventoryRounds;
                if (next()) setup.antennaMask = ms.antennaMask;
                if (next()) setup.scanSingleTriggerTimeout = ms.scanSingleTriggerTimeout;
                if (next()) setup.inventoryTriggerTimeout = ms.inventoryTriggerTimeout;
                if (next()) setup.selectedAntenna = ms.selectedAntenna;
                if (next()) setup.opFlags = ms.opFlags;
                if (next()) setup.inventoryTarget = ms.inventoryTarget;
                if (next()) setup.inventoryEpcLength = ms.inventoryEpcLength;
                if (next()) setup.inventoryRssiFilter = ms.inventoryRssiFilter;
                if (next() && ms.perAntPower != null) setup.perAntPower = (int[])ms.perAntPower.Clone();
                if (next() && ms.perAntOffset != null) setup.perAntOffset = (int[])ms.perAntOffset.Clone();
            }
            ms = GetModuleSetup();
        }

        public RegionInfo GetRegionInfo() { CheckConnected(); return regions[setup.regionId]; }

        public RegionInfo GetRegionInfo(int regionId) { CheckConnected(); return regions[regionId]; }

        public int TxLevel
        {
            get { return GetModuleSetup().txLevel; }
            set { ModuleSetup ms = GetModuleSetup(); ms.txLevel = value; SetModuleSetup(4, ref ms); }
        }

        public int LinkFrequency
        {
            get { return GetModuleSetup().linkFreq; }
            set { ModuleSetup ms = GetModuleSetup(); ms.linkFreq = value; SetModuleSetup(1, ref ms); }
        }

        public int AntennaMask
        {
            get { return GetModuleSetup().antennaMask; }
            set
            {
                if (value == 0 || value >= (1 << Antennas)) throw new NurApiException(NurApiErrors.INVALID_PARAMETER);
                ModuleSetup ms = GetModuleSetup(); ms.antennaMask = value; SetModuleSetup(256, ref ms);
            }
        }

        public SensorConfig GetSensorConfig() { CheckConnected(); return sensorConfig; }

        public void SetSensorConfig(ref SensorConfig sc) { CheckConnected(); sensorConfig = sc; }

        #endregion

        #region RF tests

        /// <summary>
        /// Only checks the channel and records it with ContCarrierOn, and mode is ignored; the
        /// library makes the module transmit a continuous carrier.
        /// </summary>
        public void ContCarrier(byte[] setupAndChannel, uint mode)
        {
            CheckConnected();
            if (setupAndChannel[1] >= GetRegionInfo().channelCount) throw new NurApiException(NurApiErrors.INVALID_PARAMETER);
            ContCarrierOn = true;
            ContCarrierChannel = setupAndChannel[1];
        }

        public void StopContCarrier()
        {
            CheckConnected();
            ContCarrierOn = false;
        }

        // The power that comes back from the selected antenna: the transmitted power less the
        // antenna's return loss, which changes with the antenna and the frequency.
        public ReflectedPowerInfo GetReflectedPower()
        {
            CheckConnected();
            ModuleSetup ms = GetModuleSetup();
            RegionInfo ri = regions[ms.regionId];
            int ant = ms.selectedAntenna >= 0 ? ms.selectedAntenna : 0;
            double returnLossDb = 15 + 3 * ant + (ri.baseFrequency % 10000) / 1000.0;
            double dBm = MaxTxdBm - ms.txLevel - returnLossDb;
            double amplitude = Math.Pow(10, dBm / 20) * 1000;
            return new ReflectedPowerInfo { iPart = (int)(amplitude * 0.6), qPart = (int)(amplitude * 0.8), div = 1000 };
        }

        #endregion
    }
}
