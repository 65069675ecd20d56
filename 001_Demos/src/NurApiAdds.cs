/*
 * Extends the NurApi reader class with a Windows Forms layer that tracks connection state, starts
 * and stops inventory, collects tags into a shared TagContainer, and reads or writes tag memory.
 * Reader events arrive on API threads. The handlers fetch tags there and post them to the main
 * form with BeginInvoke, where they are copied into tagContainer and the reader's storage is
 * cleared. A connect must succeed in application mode before IsReadyToRock turns true, and
 * GetSensorsAndIOs depends on that. Every tag operation takes its password and mask from the
 * shared Singulation object, and whole-tag reads run on a background TThread that reports through
 * TagDataContent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NurApiDotNet;
using System.Windows.Forms;
using RFID_LIB;

namespace RFID_Demo
{
    public delegate void EasyNurDelegate(Object sender, RfidReader e);
    public delegate void NurTags(NurApi.InventoryResponse resp, List<NurApi.Tag> tags);
    
    /// <summary>
    /// Each reader is bound to one form, and every asynchronous callback is posted through that
    /// form with BeginInvoke, so the form needs a window handle before reader events arrive.
    /// </summary>
    public class RfidReader : NurApi
    {
        private const int swVerMajor = 1;
        private const int swVerMinor = 4;
        private const char devBuild = 'A';

        public enum usedInventoryState { SIMPLE, FOREVER }
        public enum antennaIndex { INTERNAL, AUX1, AUX2, AUX3 }
        /// <summary>
        /// Each mask value is 1 shifted left by the matching antennaIndex position, so masks can be
        /// ORed to select several antennas. For example, AUX2 is index 2 and its mask is 1&lt;&lt;2
        /// = 4.
        /// </summary>
        public enum antennaMask { INTERNAL = 1, AUX1 = 2, AUX2 = 4, AUX3 = 8 }

        /// <summary>
        /// Used as the marshalling target that moves callbacks and tag results onto the UI thread.
        /// </summary>
        private readonly Form mainForm;

        #region delegates
        /// <summary>
        /// The periodic inventory handler invokes this through mainForm.BeginInvoke, so subscribers
        /// run on the UI thread. The constructor subscribes AsyncAddPeriodicInventoryTags.
        /// </summary>
        public AsyncPeriodicInventoryDelegate AsyncPeriodicInventory;
        public delegate void AsyncPeriodicInventoryDelegate(PeriodicInventoryEventArgs e, TagStorage inventoried);

        /// <summary>
        /// Works the same way as AsyncPeriodicInventory but carries stream events. The constructor
        /// subscribes AsyncAddInventoryStreamTags.
        /// </summary>
        public AsyncInventoryStreamDelegate AsyncInventoryStream;
        public delegate void AsyncInventoryStreamDelegate(InventoryStreamEventArgs e, TagStorage inventoried);


        /// <summary>
        /// Called directly, not marshalled, after a connect attempt that reaches the setup reads,
        /// after ReadModuleSetup succeeds and after a successful write.
        /// </summary>
        public SettingsUpdatedDelegate SettingsUpdated;
        public delegate void SettingsUpdatedDelegate();

        /// <summary>
        /// runningDelegate is posted when inventory starts. stoppedDelegate is sent when inventory
        /// stops or fails to start. Both receive this reader as sender and as argument.
        /// </summary>
        public EasyNurDelegate runningDelegate;
        public EasyNurDelegate stoppedDelegate;
        public NurTags readTags;
        #endregion

        /// <summary>
        /// Accumulates tag results across events. It is cleared on disconnect and by
        /// RefreshListOfTags before a restart.
        /// </summary>
        public RFID_LIB.TagContainer tagContainer;
        

        /// <summary>
        /// Cached on connect. localModuleSetup is also the buffer that WriteModuleSetup sends to
        /// the module, so callers edit its fields and then call WriteModuleSetup.
        /// </summary>
        public ReaderInfo localReaderInfo;
        public ModuleSetup localModuleSetup;
        /// <summary>
        /// Holds 'A' or 'B' as read from the module, or '?' after a disconnect; NurMode turns it
        /// into text.
        /// </summary>
        public char localMode;
        public Singulation singulation = new Singulation();
        public TagDataContent tagDataContent = new TagDataContent();

        /// <summary>
        /// True only after a connect in which the mode check, the reader info read and the module
        /// setup read all succeeded.
        /// </summary>
        private bool _readyToRock = false;
        /// <summary>
        /// Set as soon as StartAsyncInventory begins, and cleared by StopAsyncInventory or by a
        /// failed start. The stream handler also uses it to decide whether to restart a stopped
        /// stream.
        /// </summary>
        private bool _inventoryRunning = false;
        /// <summary>
        /// When true and usedInventory is FOREVER, a continuous stream is used instead of periodic
        /// inventory.
        /// </summary>
        private bool _inventoryStream = true;
        private int _usedInventory;

        /// <summary>
        /// Worker for ReadWholeTagContent. Each new run cancels the previous one and waits for it
        /// to end, so at most one whole-tag read is in progress.
        /// </summary>
        private TThread ReadWholeTagContentThread = new TThread();


        /// <summary>
        /// All event handlers are attached here before any connect, so the first ConnectedEvent
        /// already fills the cached reader state.
        /// </summary>
        public RfidReader(Form mainForm)
            : base(mainForm)
        {
            this.mainForm = mainForm;
            SetLogLevel(RFID_Demo.Properties.Settings.Default.usedLog);

            tagContainer = new RFID_LIB.TagContainer();

            ConnectedEvent += RfidReader_ConnectedEvent;
            DisconnectedEvent += RfidReader_DisconnectedEvent;

            InventoryStreamEvent += RfidReader_InventoryStreamEvent;
            IOChangeEvent += RfidReader_IOChangeEvent;
            PeriodicInventoryEvent += RfidReader_PeriodicInventoryEvent;
            TriggerReadEvent += RfidReader_TriggerReadEvent;

            AsyncPeriodicInventory += new AsyncPeriodicInventoryDelegate(AsyncAddPeriodicInventoryTags);
            AsyncInventoryStream += new AsyncInventoryStreamDelegate(AsyncAddInventoryStreamTags);
        }


        private void RfidReader_ConnectedEvent(Object sender, NurEventArgs  e)
        {
            // If the connection has already dropped by the time this runs, the cached state is
            // left untouched and SettingsUpdated is not raised.
            if (!IsConnected())
            {
                return;
            }

            // Read application/bootloader mode
            try
            {
                localMode = GetMode();

                // A module reporting 'B' is sent to EnterBoot and left not ready. The setup reads
                // and the SettingsUpdated call below are skipped.
                if (localMode == 'B')
                {
                    EnterBoot();
                    _readyToRock = false;
                    return;
                }
            }
            catch (NurApiException)
            {
                _readyToRock = false;
                return;
            }

            // Read module setup when connected
            try
            {
                // Reader info and module setup are read together. If either fails, the reader
                // stays not ready, the error is logged, and execution still falls through to
                // SettingsUpdated.
                localReaderInfo = GetReaderInfo();

                localModuleSetup = GetModuleSetup();
                _readyToRock = true;
            }
            catch (NurApiException ex)
            {
                ErrorLog.I.Write(ex.Message, true);
                _readyToRock = false;
            }


            // Raised after both a successful and a failed setup read; only the early returns above
            // skip it.
            if (SettingsUpdated != null)
            {
                SettingsUpdated();
            }
        }

        private void RfidReader_DisconnectedEvent(Object sender, NurEventArgs e)
        {
            // Everything cached from the connection is reset. Running inventory is stopped, which
            // also sends stoppedDelegate, and the collected tags are discarded.
            _readyToRock = false;
            localMode = '?';
            if(_inventoryRunning)
                StopAsyncInventory();
            tagContainer.Clear();
        }

        private void RfidReader_PeriodicInventoryEvent(Object sender, PeriodicInventoryEventArgs e)
        {
            // In SIMPLE mode the first result event ends the inventory, so only one batch is
            // collected. Stopping first also clears _inventoryRunning, which keeps the stream
            // handler from restarting the stream.
            if (usedInventory == (int)usedInventoryState.SIMPLE)
            {
                StopAsyncInventory();
            }

            try
            {
                // Tags are fetched on the event thread, and the storage is handed to the UI thread
                // for copying. Any exception while fetching or posting is swallowed, so the
                // failure of one round does not end event handling.
                TagStorage inventoried = FetchTags(true);
                if (AsyncPeriodicInventory != null)
                {
                    mainForm.BeginInvoke(AsyncPeriodicInventory, e, inventoried);
                }
            }
            catch (Exception)
            { }
        }

        private void RfidReader_InventoryStreamEvent(Object sender, InventoryStreamEventArgs e)
        {
            if (usedInventory == (int)usedInventoryState.SIMPLE)
            {
                StopAsyncInventory();
            }


            try
            {
                // The stream fills the storage returned by GetTagStorage.
                // AsyncAddInventoryStreamTags copies it into tagContainer and clears it.
                TagStorage inventored = GetTagStorage();
                if(AsyncInventoryStream != null)
                    mainForm.BeginInvoke(AsyncInventoryStream, e, inventored);
            }
            catch (Exception)
            { }

            // When the event reports that the stream stopped while inventory is still wanted, the
            // stream is restarted. If the restart fails, the error is logged and
            // StopAsyncInventory runs, so the UI receives the stopped notification.
            if (e.data.stopped && _inventoryRunning)
            {
                try
                {
                    StartInventoryStream();
                }
                catch (NurApiException ex)
                {
                    ErrorLog.I.Write(ex.Message, true);
                    StopAsyncInventory();
                }
            }
            
        }

        /// <summary>
        /// When pc bit 0x200 is set, this removes the first EPC word. It decrements the 5-bit
        /// length field in pc bits 11-15 by one, clears bit 0x200 and drops the first 2 EPC bytes.
        /// For example, pc 0x3200 with a 14-byte EPC has length 6, which becomes 5, so pc becomes
        /// (0x0200 | 0x2800) &amp; 0xFDFF = 0x2800 and the EPC becomes 12 bytes. An EPC shorter
        /// than 2 bytes makes the new array length negative.
        /// </summary>
        public static void FixXPC(ref NurApi.Tag tag)
        {
            // do no harm if this is not xPC tag
            if ((tag.pc & 0x200) == 0)
                return;

            ushort xpcW0 = tag.pc;
            int newEpcLen = tag.epc.Length - 2;

            // decrement XPCW0 -> XPC indicator by 0x8000 (2 bytes taken away from EPC)
            xpcW0 >>= 11;
            xpcW0--;
            xpcW0 &= 0x1F;
            xpcW0 <<= 11;

            // remove old indicator, add new
            tag.pc = (ushort)((tag.pc & 0x07FF) | xpcW0);

            // remove XPC indicators
            tag.pc &= 0xFDFF;

            // Copy XPC content to Xpc and update length info
            byte[] newEpc = new byte[newEpcLen];
            Array.Copy(tag.epc, 2, newEpc, 0, newEpcLen);
            tag.epc = newEpc;
        }


        private void RfidReader_TriggerReadEvent(Object sender, TriggerReadEventArgs e)
        {
            // Source 0 sensor events increase the tap counter and source 1 events increase the
            // light counter; other sources are not counted.
            if(e.data.sensor && e.data.source == 0)
                tagContainer.TapSensorEvents++;
            else if(e.data.sensor && e.data.source == 1)
                tagContainer.LightSensorEvents++;

            // A tag is recorded only when the event carries a non-negative EPC length and an RSSI
            // above -128.
            if (e.data.epcLen >= 0 && e.data.rssi > -128)
                tagContainer.AddTags(e);
        }


        private void RfidReader_IOChangeEvent(Object sender, IOChangeEventArgs e)
        {
            // Only sensor changes with dir 1 are counted, using the same source-to-counter mapping
            // as trigger reads.
            if (e.data.sensor && e.data.dir == 1 && e.data.source == 0)
                tagContainer.TapSensorEvents++;
            else if (e.data.sensor && e.data.dir == 1 && e.data.source == 1)
                tagContainer.LightSensorEvents++;
        }


        /// <summary>
        /// Runs on the UI thread through BeginInvoke. It copies the fetched tags into tagContainer
        /// and then calls ClearTags, so the next event's storage holds only new tags. The lock on
        /// the storage object covers both the copy and the clear. The clear is skipped when the
        /// round brought no tags.
        /// </summary>
        private void AsyncAddPeriodicInventoryTags(PeriodicInventoryEventArgs e, NurApi.TagStorage inventoried)
        {
            lock(inventoried)
            {
                tagContainer.AddTags(e, inventoried);
                if(inventoried.Count > 0)
                    ClearTags();
            }
        }

        /// <summary>
        /// Handles stream events the same way as periodic ones: under the storage's lock it copies
        /// into tagContainer, then clears only if any tags arrived.
        /// </summary>
        private void AsyncAddInventoryStreamTags(InventoryStreamEventArgs e, NurApi.TagStorage inventoried)
        {
            lock(inventoried) 
            {
                tagContainer.AddTags(e, inventoried);

                if (inventoried.Count > 0)
                    ClearTags();
            }
        }

        public bool IsReadyToRock()
        {
            return _readyToRock;
        }

        /// <summary>
        /// Builds display names with sensors first and GPIOs after them. For example, 2 sensors and
        /// 3 GPIOs give "Sensor 0", "Sensor 1", "GPIO 0", "GPIO 1", "GPIO 2", with the GPIO entries
        /// at indices 2 to 4.
        /// </summary>
        public string[] GetSensorsAndIOs()
        {
            try
            {
                // When the reader is not ready, localReaderInfo may be unset or stale. Throwing
                // here sends control to the catch, which returns an empty array, as it does for
                // any other failure.
                if (!IsReadyToRock()) throw new Exception();

                string[] result = new string[ localReaderInfo.numSensors + localReaderInfo.numGpio ];

                for (int i = 0; i < localReaderInfo.numSensors; i++)
                    result[i] = String.Format("Sensor {0}", i);

                for (int i = 0; i < localReaderInfo.numGpio; i++)
                    result[localReaderInfo.numSensors + i] = String.Format("GPIO {0}", i);

                return result;
            }
            catch (Exception)
            {
                return new string[] {};
            }
        }
            
        /// <summary>
        /// Holds a usedInventoryState value as an int. StopAsyncInventory picks its stop call by
        /// comparing this value with the state used at start, so changing it while inventory runs
        /// makes Stop call the other stop method.
        /// </summary>
        public int usedInventory
        {
            get { return _usedInventory; }
            set { _usedInventory = value; }
        }
        
        /// <summary>
        /// In stream mode the result is the local flag, without asking the module. Otherwise the
        /// module is queried, and any error counts as not running.
        /// </summary>
        public bool IsAsyncInventoryRunning()
        {
            if (_inventoryStream)
                return _inventoryRunning;

            try
            {
                return IsPeriodicInventoryRunning();
            }
            catch (Exception)
            { }
            return false;
        }

        /// <summary>
        /// Marks inventory as running and posts runningDelegate before contacting the module. Any
        /// failure afterwards is logged, clears the flag and posts stoppedDelegate, so a failed
        /// start still ends with a stopped notification.
        /// </summary>
        public void StartAsyncInventory()
        {
            _inventoryRunning = true;

            if (runningDelegate != null)
                mainForm.BeginInvoke(runningDelegate, this, this);
            
            try
            {
                /* clear old tags to show only new tags */
                ClearTags();

                /* Init frequency hopping information */
                RegionInfo regionInfo = GetRegionInfo();
                if (regionInfo.regionId != 7)
                    tagContainer.InitFreq(regionInfo);

                // FOREVER with streaming starts a continuous stream. Otherwise periodic inventory
                // starts with the rounds, Q and session from localModuleSetup, and in SIMPLE mode
                // the event handlers stop it after the first result.
                if (_inventoryStream && _usedInventory == (int)usedInventoryState.FOREVER)
                {
                    // The value 2 is ORed into OpFlags before the stream starts, leaving the other
                    // flag bits unchanged.
                    OpFlags |= 2;
                    StartInventoryStream();
                }
                else
                {
                    StartPeriodicInventory(localModuleSetup.inventoryRounds, localModuleSetup.inventoryQ, localModuleSetup.inventorySession);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.I.Write(ex.Message, true);
                _inventoryRunning = false;
                if (stoppedDelegate != null)
                    mainForm.BeginInvoke(stoppedDelegate, this, this);
            }
        }

        /// <summary>
        /// Chooses the stop call by the same condition StartAsyncInventory used. Errors from the
        /// module are ignored, and the running flag is always cleared. stoppedDelegate is always
        /// sent: called directly when already on the UI thread, and posted otherwise.
        /// </summary>
        public void StopAsyncInventory()
        {
            try
            {
                if ( IsAsyncInventoryRunning() )
                {

                    if (_inventoryStream && _usedInventory == (int)usedInventoryState.FOREVER) 
                    {
                        StopInventoryStream();
                    }
                    else
                    {
                        StopPeriodicInventory(false);
                    }
                }
            }
            catch (Exception)
            {
            }
            _inventoryRunning = false;

            if (stoppedDelegate != null)
            {
                if (mainForm.InvokeRequired)
                {
                    mainForm.BeginInvoke(stoppedDelegate, this, this);
                }
                else
                {
                    stoppedDelegate(this, this);
                }   
            }
        }

        #region random tags

        /// <summary>
        /// Feeds synthetic tags into tagContainer as if they came from one stream round, using one
        /// round done, no collisions, Q 7 and tagsAdded set to the tag count.
        /// </summary>
        private void AddRandomTags(int numberOfTags)
        {
            NurApi.TagStorage tagsToAdd = RandomTags(numberOfTags);

            NurApi.InventoryStreamData ev = new NurApi.InventoryStreamData();
            ev.roundsDone = 1;
            ev.stopped = false;
            ev.tagsAdded = tagsToAdd.Count;
            ev.collisions = 0;
            ev.Q = 7;
            InventoryStreamEventArgs e = new InventoryStreamEventArgs(GetTimestamp(), ev);

            tagContainer.AddTags(e, tagsToAdd);
        }

        /// <summary>
        /// Each tag gets a random 12-byte EPC, channel 0 and the region's base frequency. A new
        /// clock-seeded Random is created on each call.
        /// </summary>
        NurApi.TagStorage RandomTags(int numberOfTags)
        {
            NurApi.TagStorage tagCont = new NurApi.TagStorage();
            Random rand = new Random();
            NurApi.RegionInfo regionInfo = GetRegionInfo();

            for (int i = 0; i < numberOfTags; i++)
            {
                NurApi.Tag tagItem = new NurApi.Tag(this);
                byte[] bytes = new byte[12];
                rand.NextBytes(bytes);
                tagItem.epc = bytes;
                tagItem.channel = 0;
                tagItem.frequency = regionInfo.baseFrequency;
                tagCont.AddTag(tagItem);
            }
            return tagCont;
        }

        #endregion

        /// <summary>
        /// Errors are only logged. If the fetch fails, localModuleSetup keeps its previous value
        /// and SettingsUpdated is not raised.
        /// </summary>
        public void ReadModuleSetup()
        {
            try {
                localModuleSetup = GetModuleSetup();

                // bug workaround: In earlier versions this value setup was not written but was given automatically. 
                // All writes after API rev 3.8 fail because of this...
                // always modify this field until all modules are upgraded to next bootloader with fixed implementation
                localModuleSetup.inventoryEpcLength = 0xFF;

                if (SettingsUpdated != null) {
                    SettingsUpdated();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.I.Write(ex.Message, true);
            }
        }

        /// <summary>
        /// Sends localModuleSetup with the fixed flag mask 33554431. On failure it re-reads the
        /// module's setup so the local copy matches the module again, then rethrows the original
        /// exception.
        /// </summary>
        public void WriteModuleSetup()
        {
            try {
                SetModuleSetup(33554431, ref localModuleSetup );
                if (SettingsUpdated != null) {
                    SettingsUpdated();
                }
            }
            catch (Exception)
            {
                ReadModuleSetup();
                throw;
            }
        }

        /// <summary>
        /// Works like the parameterless overload, except the caller's setupFlags select which setup
        /// fields are written.
        /// </summary>
        public void WriteModuleSetup(int setupFlags)
        {
            try {
                SetModuleSetup(setupFlags, ref localModuleSetup );

                if (SettingsUpdated!= null) {
                    SettingsUpdated();
                }
            }
            catch (Exception)
            {
                ReadModuleSetup();
                throw;
            }
        }

        /// <summary>
        /// Each version property returns "unknown" instead of throwing when the lookup fails.
        /// </summary>
        public string NurApiVersion
        {
            get {
                try {
                    return GetFileVersion();
                } catch ( Exception) {
                    return "unknown";
                }
            }
        }

        public string NurApiDotNetVersion
        {
            get {
                try {
                    // The assembly file is loaded by name every time this property is read.
                    return Assembly.LoadFrom("NurApiDotNet.dll").GetName().Version.ToString();
                } catch ( Exception) {
                    return "unknown";
                }
            }
        }

        public string NurFirmWareVersion
        {
            get {
                try {
                    // Reads from the cached reader info, so before any connect this may fail and
                    // return "unknown".
                    return localReaderInfo.GetVersionString();
                } catch ( Exception) {
                    return "unknown";
                }
            }
        }

        public string NurMode
        {
            get {
                try {
                    // 'A' maps to application and 'B' maps to bootloader; '?' and any other value
                    // give "unknown".
                    switch (localMode)
                    {
                        case 'A':
                            return "application";
                        case 'B':
                            return "bootloader";
                    }
                    return "unknown";
                } catch ( Exception) {
                    return "unknown";
                }
            }
        }

        /// <summary>
        /// Works as a toggle. A running inventory is stopped. Otherwise the container is emptied,
        /// its timestamp is set from the module, and a new inventory starts.
        /// </summary>
        public void RefreshListOfTags()
        {
            if(IsAsyncInventoryRunning()) {
                StopAsyncInventory(); // Inventory
            } else {
                tagContainer.Clear();
                tagContainer.SetTimeStamp(GetTimestamp());
                StartAsyncInventory();
            }
        }

        /// <summary>
        /// Reads a memory bank in chunks, advances the word address after each successful chunk,
        /// and returns all bytes joined together. With rdByteCount 0 it keeps reading until the tag
        /// errors or the address reaches 0x800 words. With rdByteCount above 0, that count becomes
        /// the chunk size and the loop ends once that many bytes are collected. For example, bank 2
        /// with no count and no suggestion reads 4-byte chunks at words 0, 2, 4 and so on.
        /// </summary>
        public byte[] ReadBank(byte rdBank, UInt32 rdAddressW, int rdByteCount, int bankSizeSuggestion)
        {
            NurApiException lastError = null;
            int suggestedBankSize = bankSizeSuggestion;

            List<byte> allReadData = new List<byte>();

            // suggest smallest non-error trigger size
            if (bankSizeSuggestion == 0)
            {
                switch (rdBank)
                {
                    case 0: suggestedBankSize = 8; break;
                    case 1: suggestedBankSize = 12; break;
                    case 2: suggestedBankSize = 4; break;
                    case 3: suggestedBankSize = 16; break;
                }
            }
            // An explicit byte count replaces any suggestion, so a fixed-size read requests all of
            // its bytes in one chunk.
            if (rdByteCount > 0)
                suggestedBankSize = rdByteCount;

            int tryCount = 0;

            byte[] readData;
            // The loop ends after three consecutive errors other than overflow, because each
            // successful chunk resets tryCount to 0.
            do
            {
                bool readOk = false;
                try
                {
                    readData = null;
                    lastError = null;

                    if (singulation.sUseSingulation)
                        readData = ReadSingulatedTag(singulation.passwd, singulation.secured,
                               singulation.sBank, singulation.sAddress, singulation.sMaskBitLength, singulation.sMask,
                               rdBank, rdAddressW, ((Byte)suggestedBankSize));
                    else
                        readData = ReadTag(singulation.passwd, singulation.secured,
                               rdBank, rdAddressW, suggestedBankSize);

                    allReadData.AddRange(readData);
                    lastError = null;
                    tryCount = 0;
                    readOk = true;
                }
                catch (NurApiException ex)
                {
                    lastError = ex;
                    // A word-count overflow first shrinks the chunk to 2 bytes and retries at the
                    // same address without counting as a try. An overflow at 2 bytes ends the
                    // loop, which is treated as the end of readable data.
                    if (ex.error == 0x100e) // WORD COUNT OVERFLOW
                    {
                        if (suggestedBankSize > 2)
                        {
                            suggestedBankSize = 2;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        tryCount++;
                    }
                }

                // The address is in words and the chunk size is in bytes, so a 4-byte chunk
                // advances the address by 2 words.
                if (readOk)
                    rdAddressW += ((uint)suggestedBankSize / 2);

                if (rdAddressW >= 0x800) // max of 2^11 words is allowed
                    break;

                if ((rdByteCount > 0) && allReadData.Count >= rdByteCount)
                    break;


            } while (tryCount < 3);

            // Fixed-count reads fail on any remaining error. Open-ended reads fail if nothing was
            // read or if the last error was not an overflow. An overflow after some data was read
            // returns that data.
            if (rdByteCount > 0 && lastError != null)
                throw lastError;

            if (allReadData.Count == 0 && lastError != null)
                throw lastError;

            if (lastError != null && lastError.error != 0x100e)
                throw lastError;

            return allReadData.ToArray();
        }

        /// <summary>
        /// Returns immediately. The read runs on the worker thread, and its results arrive through
        /// tagDataContent's TagDataUpdated event.
        /// </summary>
        public void ReadWholeTagContent()
        {
            ReadWholeTagContentThread.ChancelAndWait();
            ReadWholeTagContentThread.Run(ReadWholeTagMemProc);
        }

        private void ReadWholeTagMemProc()
        {
            // The read timeout is lowered to 50 for this run and restored at the end. If reading
            // the old timeout fails, 0 is restored.
            int defaultReadTimeout = 0;

            try
            {
                defaultReadTimeout = ReadTimeout;
                ReadTimeout = 50;
            }
            catch (NurApiException)
            {

            }

            // Each step stands on its own: a failure is stored in the matching exception field and
            // the remaining steps still run. A cancelled step skips its read but still clears its
            // exception field, so the data field keeps the value from an earlier run.
            try
            {
                if( !ReadWholeTagContentThread.CancellationPending) tagDataContent.pwdData = ReadBank(0, 0, 0, 0);
                tagDataContent.pwdException = null;
            }
            catch (NurApiException ex)
            {
                tagDataContent.pwdException = ex;
            }

            try
            {
                if (!ReadWholeTagContentThread.CancellationPending) tagDataContent.epcData = ReadBank(1, 0, 0, 0);
                tagDataContent.epcException = null;
            }
            catch (NurApiException ex)
            {
                tagDataContent.epcException = ex;
            }

            try
            {
                if (!ReadWholeTagContentThread.CancellationPending) tagDataContent.tidData = ReadBank(2, 0, 0, 0);
                tagDataContent.tidException = null;
            }
            catch (NurApiException ex)
            {
                tagDataContent.tidException = ex;
            }

            try
            {
                if (!ReadWholeTagContentThread.CancellationPending) tagDataContent.userData = ReadBank(3, 0, 0, 0);
                tagDataContent.userException = null;
            }
            catch (NurApiException ex)
            {
                tagDataContent.userException = ex;
            }

            try
            {
                // Both passwords are read with the singulation mask and password whether or not
                // sUseSingulation is set.
                if (!ReadWholeTagContentThread.CancellationPending)
                {
                        tagDataContent.killPasswd = GetKillPassword(
                           singulation.passwd, singulation.secured,
                           singulation.sBank, singulation.sAddress, singulation.sMaskBitLength, singulation.sMask);
                }
                tagDataContent.killException = null;
            }
            catch (NurApiException ex)
            {
                tagDataContent.killException = ex;
            }

            try
            {
                if (!ReadWholeTagContentThread.CancellationPending)
                {
                    tagDataContent.accessPasswd = GetAccessPassword(
                       singulation.passwd, singulation.secured,
                       singulation.sBank, singulation.sAddress, singulation.sMaskBitLength, singulation.sMask);
                }
                tagDataContent.accessException = null;
            }
            catch (NurApiException ex)
            {
                tagDataContent.accessException = ex;
            }

            try
            {
                // Update posts TagDataUpdated to the UI thread. It is skipped when cancelled, so a
                // cancelled run notifies no one.
                if (!ReadWholeTagContentThread.CancellationPending)
                {
                    tagDataContent.Update();
                }
            }
            catch (Exception)
            {}

            try
            {
                ReadTimeout = defaultReadTimeout;
            }
            catch (NurApiException)
            {

            }
        }

        /// <summary>
        /// A count of 0 reads the whole rest of the bank from rdAddress through ReadBank's
        /// chunking; any other count does one direct read. The elapsed time from TickCount is shown
        /// on success. Errors are shown in a message box, and null is returned.
        /// </summary>
        public byte[] Read(byte rdBank, UInt32 rdAddress, int rdByteCount)
        {
           byte[] readData = null;

			try
			{
               int t1 = Environment.TickCount;

               if (rdByteCount == 0)
               {
                   readData = ReadBank(rdBank, rdAddress, 0, 0);
               }
               else if (singulation.sUseSingulation)
               {
                   readData = ReadSingulatedTag(singulation.passwd, singulation.secured,
                       singulation.sBank, singulation.sAddress, singulation.sMaskBitLength,
                       singulation.sMask, rdBank, rdAddress, rdByteCount);
               }
               else
               {
                   readData = ReadTag(singulation.passwd, singulation.secured,
                       rdBank, rdAddress, rdByteCount);
               }

               int t2 = Environment.TickCount;

               MessageBox.Show(String.Format("Task completed successfully in {0} ms", (t2 - t1)),
                                Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
			catch(Exception e)
			{
		         MessageBox.Show(e.Message, Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

            return readData;
        }

		/// <summary>
		/// wrBufferPos and wrBufferLen select the part of wrBuffer that is written. Errors are
		/// shown in a message box, not thrown.
		/// </summary>
		public void Write(byte wrBank, UInt32 wrAddress, byte[] wrBuffer, int wrBufferPos, int wrBufferLen)
        {
			try
			{
                int t1 = Environment.TickCount;

                if (singulation.sUseSingulation)
                {
                    WriteSingulatedTag(singulation.passwd, singulation.secured,
                               singulation.sBank, singulation.sAddress, singulation.sMaskBitLength, singulation.sMask,
                               wrBank, wrAddress, wrBuffer, wrBufferPos, wrBufferLen);
                }
                else
                {
                    WriteTag(singulation.passwd, singulation.secured,
                             wrBank, wrAddress, wrBuffer, wrBufferPos, wrBufferLen);
                }

                int t2 = Environment.TickCount;

                MessageBox.Show(String.Format("Task completed successfully in {0} ms", (t2 - t1)),
                                Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
			catch(Exception e)
			{
                MessageBox.Show(e.Message, Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Error);

			}
		}

        /// <summary>
        /// Without singulation, it passes bank 0, address 0, a zero mask length and a null mask to
        /// WriteEPC, while still using the configured password and secured flag.
        /// </summary>
        public void WriteEpc(byte[] epc)
		{
			try
			{
                int t1 = Environment.TickCount;

                if (singulation.sUseSingulation)
                {
                    WriteEPC(singulation.passwd, singulation.secured,
                               singulation.sBank, singulation.sAddress, singulation.sMaskBitLength, singulation.sMask, epc);
                }
                else
                {
                    WriteEPC(singulation.passwd, singulation.secured,
                             0, 0, 0, null, epc);
                }

                int t2 = Environment.TickCount;

                MessageBox.Show(String.Format("Task completed successfully in {0} ms", (t2 - t1)),
                                Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
            catch (Exception e)
			{
                MessageBox.Show(e.Message, Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Error);

			}
		}

        /// <summary>
        /// Locking needs both singulation and a password. If either is off, a message is shown and
        /// the tag is never contacted. memoryMask and action are passed straight to SetLock.
        /// </summary>
        public void SetMemoryLock(UInt32 memoryMask, UInt32 action)
        {
			if( !singulation.sUseSingulation )
			{
				MessageBox.Show("Sigulation must be enabled");
				return;
			}
			if( !singulation.secured )
			{
				MessageBox.Show("Password must be enabled");
				return;
			}

			try
			{
                int t1 = Environment.TickCount;

                SetLock(singulation.passwd,
					singulation.sBank, singulation.sAddress, singulation.sMaskBitLength,
					singulation.sMask, memoryMask, action);

                int t2 = Environment.TickCount;

                MessageBox.Show(String.Format("Task completed successfully in {0} ms", (t2 - t1)),
                                Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
			catch(Exception e)
			{
                MessageBox.Show(e.Message, Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        /// <summary>
        /// Requires singulation. It calls the base-class overload with the current password,
        /// secured flag and mask, and passwd is the new access password.
        /// </summary>
        public void SetAccessPassword(UInt32 passwd)
        {
			if( !singulation.sUseSingulation )
			{
				MessageBox.Show("Sigulation must be enabled");
				return;
			}

			try
			{
                int t1 = Environment.TickCount;

                SetAccessPassword(singulation.passwd, singulation.secured,
                    singulation.sBank, singulation.sAddress, singulation.sMaskBitLength,
					singulation.sMask, passwd);

                int t2 = Environment.TickCount;

                MessageBox.Show(String.Format("Task completed successfully in {0} ms", (t2 - t1)),
                                Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
			catch(Exception e)
			{
                MessageBox.Show(e.Message, Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Error);

			}
		}

        /// <summary>
        /// Requires singulation. It calls the base-class overload with the current password,
        /// secured flag and mask, and passwd is the new kill password.
        /// </summary>
        public void SetKillPassword(UInt32 passwd)
        {
			if( !singulation.sUseSingulation )
			{
				MessageBox.Show("Sigulation must be enabled");
				return;
			}

			try
			{
                int t1 = Environment.TickCount;

                SetKillPassword(singulation.passwd, singulation.secured,
					singulation.sBank, singulation.sAddress, singulation.sMaskBitLength,
					singulation.sMask, passwd);

                int t2 = Environment.TickCount;

                MessageBox.Show(String.Format("Task completed successfully in {0} ms", (t2 - t1)),
                                Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Error);

			}
		}

        /// <summary>
        /// Calls the base-class KillTag with the current password and mask. Unlike the lock and
        /// password methods, it does not check that singulation is enabled first.
        /// </summary>
        public void KillTag()
        {
			try
			{
                int t1 = Environment.TickCount;

                KillTag(singulation.passwd,
					singulation.sBank, singulation.sAddress, singulation.sMaskBitLength,
					singulation.sMask);

                int t2 = Environment.TickCount;

                MessageBox.Show(String.Format("Tag killed successfully in {0} ms", (t2 - t1)),
                                Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
			catch(Exception e)
			{
                MessageBox.Show(e.Message, Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Error);

			}
        }
	}

    /// <summary>
    /// Holds settings shared by every tag read and write, which read these fields at call time, so
    /// direct edits take effect on the next operation. UpdateSingulation only tells listeners that
    /// the fields changed.
    /// </summary>
    public class Singulation
    {
        public bool sUseSingulation = false;

        public uint passwd = 0;
        public bool secured = false;

        /// <summary>
        /// By default the mask targets bank 1 at address 0 with zero length and an empty array.
        /// </summary>
        public byte sBank = 1;
        public uint sAddress = 0;
        public Int32 sMaskBitLength = 0;
        public Byte[] sMask = new Byte[0];

        public event EventHandler SingulationUpdated;

        public void UpdateSingulation()
        {
            if (SingulationUpdated != null)
                SingulationUpdated(this, EventArgs.Empty);
        }

    }

    /// <summary>
    /// Holds the results of the last whole-tag read. Each bank's data has a paired exception field
    /// that is null when that step succeeded.
    /// </summary>
    public class TagDataContent
	{
        public int action = 0;

        public Byte[] pwdData = null;
		public NurApiException pwdException = null;

        public Byte[] epcData = null;
		public NurApiException epcException = null;

        public Byte[] tidData = null;
        public NurApiException tidException = null;

        public Byte[] userData = null;
		public NurApiException userException = null;

        public UInt32 killPasswd = 0;
		public NurApiException killException = null;

        public UInt32 accessPasswd = 0;
		public NurApiException accessException = null;

	    public event EventHandler TagDataUpdated;

        /// <summary>
        /// Resets the data and passwords but leaves the exception fields as they are.
        /// </summary>
        public void Clear()
		{
                action = 0;
                pwdData = null;
                epcData = null;
                tidData = null;
                userData = null;
                killPasswd = 0;
                accessPasswd = 0;
		}

		/// <summary>
		/// Posts TagDataUpdated through Program.mainform, so handlers run on the UI thread even
		/// when Update is called from the whole-tag read worker. With no subscribers it does
		/// nothing.
		/// </summary>
		public void Update()
		{
			if(TagDataUpdated != null)
                Program.mainform.BeginInvoke(TagDataUpdated, this, EventArgs.Empty);
		}
	}
}
