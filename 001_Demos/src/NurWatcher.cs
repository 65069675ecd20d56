/*
 * A process-wide singleton that caches what the screens show about the connected reader and
 * handles the module setup's fields for the combo boxes. Assigning Nur subscribes to the reader's
 * connect and disconnect events. On each event the cached mode, reader info and versions are
 * reloaded, and device capabilities and Ethernet config are reloaded when those calls succeed.
 * ContentChanged and ValueChanged then fire with NOT_SET so listeners refresh everything.
 * GetChoices and ConvertToString give a field's values and labels, while GetValue and SetValue
 * read and write the matching setup member through SetupField.
 */
using System;
using System.Linq;
using NurApiDotNet;

namespace RFID_Demo
{
    // Keeps what the screens show of the connected reader, and the choices and values of
    // the module setup's fields, which the NurComboBoxes list and write.
    public class NurWatcher
    {
        /// <summary>
        /// In the events, NOT_SET means every field. TXLEVEL_3STEPS reads and writes txLevel like
        /// TXLEVEL but offers only three of its levels.
        /// </summary>
        public enum FIELD
        {
            NOT_SET, REGION, TXLEVEL, TXLEVEL_3STEPS, LINKFREQ, RXDECODING, TXMODULATION,
            INVQ, INVSESSION, INVROUNDS, INVTARGET, SELECTEDANTENNA, ANTENNAMASK
        }

        public delegate void ValueChangedHandler(FIELD field, int value);
        public delegate void ContentChangedHandler(FIELD field);

        public event ValueChangedHandler ValueChanged;
        public event ContentChangedHandler ContentChanged;

        static readonly NurWatcher instance = new NurWatcher();

        public static NurWatcher I
        {
            get { return instance; }
        }

        private RfidReader nur;

        public char Mode;
        public NurApi.ReaderInfo ReaderInfo;
        public NurApi.DeviceCapabilites DeviceCaps;
        /// <summary>
        /// These flags tell whether DeviceCaps and EthConfig hold data from the current connection.
        /// </summary>
        public bool devCapsValid;
        public NurApi.EthConfig EthConfig;
        public bool ethConfigValid;
        public NurApi.ModuleVersions ModuleVersions;

        /// <summary>
        /// Each assignment adds the handlers to the given reader, which must not be null because
        /// the setter subscribes on it directly.
        /// </summary>
        public RfidReader Nur
        {
            get { return nur; }
            set
            {
                nur = value;
                nur.ConnectedEvent += OnConnectionChanged;
                nur.DisconnectedEvent += OnConnectionChanged;
            }
        }

        public bool IsConnected
        {
            get { return nur != null && nur.IsConnected(); }
        }

        private void OnConnectionChanged(object sender, NurApi.NurEventArgs e)
        {
            // Cleared first, so after a disconnect, or when the calls below throw, the fallbacks
            // of 20 TX steps, 27 dBm maximum and 1 dB attenuation step are used.
            devCapsValid = ethConfigValid = false;
            if (IsConnected)
            {
                // These three calls are not guarded, so their exceptions leave the handler before
                // any event fires.
                Mode = nur.GetMode();
                ReaderInfo = nur.GetReaderInfo();
                ModuleVersions = nur.GetVersions();
                // A NurApiException leaves the flag false and the handler continues.
                try { DeviceCaps = nur.GetDeviceCaps(); devCapsValid = true; }
                catch (NurApiException) { }
                try { EthConfig = nur.GetEthConfig(); ethConfigValid = true; }
                catch (NurApiException) { }
            }
            // NOT_SET with value 0 tells every listener to reload its list and its value.
            UpdateContent(FIELD.NOT_SET);
            if (ValueChanged != null)
                ValueChanged(FIELD.NOT_SET, 0);
        }

        public void UpdateContent(FIELD field)
        {
            if (ContentChanged != null)
                ContentChanged(field);
        }

        // The module setup's member that a field stands for.
        private static ref int SetupField(ref NurApi.ModuleSetup ms, FIELD field)
        {
            // Returning a ref lets GetValue read and SetValue assign the same member through one
            // switch. TXLEVEL, TXLEVEL_3STEPS and NOT_SET all fall through to txLevel.
            switch (field)
            {
                case FIELD.REGION: return ref ms.regionId;
                case FIELD.LINKFREQ: return ref ms.linkFreq;
                case FIELD.RXDECODING: return ref ms.rxDecoding;
                case FIELD.TXMODULATION: return ref ms.txModulation;
                case FIELD.INVQ: return ref ms.inventoryQ;
                case FIELD.INVSESSION: return ref ms.inventorySession;
                case FIELD.INVROUNDS: return ref ms.inventoryRounds;
                case FIELD.INVTARGET: return ref ms.inventoryTarget;
                case FIELD.SELECTEDANTENNA: return ref ms.selectedAntenna;
                case FIELD.ANTENNAMASK: return ref ms.antennaMask;
                default: return ref ms.txLevel;
            }
        }

        public int GetValue(FIELD field)
        {
            NurApi.ModuleSetup ms = nur.GetModuleSetup();
            return SetupField(ref ms, field);
        }

        // Writes a field to the reader's module setup and tells the other combos.
        public void SetValue(FIELD field, int value)
        {
            // The setup is read first, then one member of nur.localModuleSetup is assigned through
            // the ref, and the whole setup is written back.
            nur.ReadModuleSetup();
            SetupField(ref nur.localModuleSetup, field) = value;
            nur.WriteModuleSetup();
            // This is reached only after a write that did not throw, so other combos for the same
            // field follow the new value.
            if (ValueChanged != null)
                ValueChanged(field, value);
        }

        private int TxSteps
        {
            get { return devCapsValid ? DeviceCaps.txSteps : 20; }
        }

        private int[] TxLevel3Steps
        {
            // The strongest, middle and weakest levels; with 20 steps these are 0, 10 and 19.
            get { return new int[] { 0, TxSteps / 2, TxSteps - 1 }; }
        }

        private static int[] Range(int from, int to)
        {
            // Inclusive at both ends, so Range(0, 3) gives 0, 1, 2, 3. When to is one less than
            // from, as with zero regions, the array is empty.
            return Enumerable.Range(from, to - from + 1).ToArray();
        }

        // The values a field may take on the connected reader.
        public int[] GetChoices(FIELD field)
        {
            // Given even when disconnected, because it depends only on TxSteps.
            if (field == FIELD.TXLEVEL_3STEPS)
                return TxLevel3Steps;
            if (!IsConnected)
                return new int[0];

            switch (field)
            {
                case FIELD.REGION: return Range(0, ReaderInfo.numRegions - 1);
                case FIELD.TXLEVEL: return Range(0, TxSteps - 1);
                // Listed in Hz; ConvertToString shows them in kHz.
                case FIELD.LINKFREQ: return new int[] { 160000, 256000, 320000 };
                case FIELD.RXDECODING: return Range(0, 3);
                case FIELD.TXMODULATION: return Range(0, 1);
                case FIELD.INVQ: return Range(0, 15);
                case FIELD.INVSESSION: return Range(0, 3);
                case FIELD.INVROUNDS: return Range(0, 10);
                case FIELD.INVTARGET: return Range(0, 2);
                case FIELD.SELECTEDANTENNA:
                    int mask = nur.AntennaMask;
                    // -1 (automatic) comes first, followed by each antenna index whose bit is set
                    // in the reader's mask. For example, mask 0b0101 with four antennas gives -1,
                    // 0, 2.
                    return new int[] { -1 }.Concat(Range(0, ReaderInfo.numAntennas - 1).Where(a => (mask & (1 << a)) != 0)).ToArray();
                default: return new int[0];
            }
        }

        public string ConvertToString(FIELD field, int value)
        {
            switch (field)
            {
                case FIELD.REGION:
                    return IsConnected ? nur.GetRegionInfo(value).name : value.ToString();
                case FIELD.TXLEVEL:
                    // Power falls by one attenuation step per level from the maximum. With the
                    // fallbacks, level 7 is 27 − 7 = 20 dBm, shown as 100 mW because 10^(20/10) =
                    // 100.
                    int dBm = (devCapsValid ? DeviceCaps.maxTxdBm : 27) - value * (devCapsValid ? DeviceCaps.txAttnStep : 1);
                    return String.Format("{0} dBm ({1:0} mW)", dBm, Math.Pow(10, dBm / 10.0));
                case FIELD.TXLEVEL_3STEPS:
                    // Values that are not one of the three levels are shown as plain numbers.
                    int step = Array.IndexOf(TxLevel3Steps, value);
                    return step < 0 ? value.ToString() : new string[] { "Long", "Medium", "Short" }[step];
                case FIELD.LINKFREQ:
                    return String.Format("{0} kHz", value / 1000);
                case FIELD.RXDECODING:
                    // The mask keeps the index within 0..3 for any value.
                    return new string[] { "FM-0", "Miller-2", "Miller-4", "Miller-8" }[value & 3];
                case FIELD.TXMODULATION:
                    return value == 0 ? "ASK" : "PR-ASK";
                case FIELD.INVQ:
                case FIELD.INVROUNDS:
                    return value == 0 ? "Automatic" : value.ToString();
                case FIELD.INVSESSION:
                    return "S" + value;
                case FIELD.INVTARGET:
                    return new string[] { "A", "B", "A/B" }[value % 3];
                case FIELD.SELECTEDANTENNA:
                    // Negative values show as Auto. Others are cast to antennaIndex, whose
                    // ToString gives the member name, or the number when no member matches.
                    return value < 0 ? "Auto" : ((RfidReader.antennaIndex)value).ToString();
                default:
                    return value.ToString();
            }
        }
    }
}
