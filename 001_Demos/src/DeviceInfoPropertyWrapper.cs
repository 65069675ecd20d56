/*
 * Shows read-only device, RFID module and Ethernet details in a property grid. The constructor
 * registers a dynamic type descriptor for this object, so the grid reads its properties through
 * it, sorted by their Id attributes. Each getter reads live values from NurWatcher.I when the grid
 * asks and falls back to "N/A" while disconnected or while the Ethernet configuration is not
 * valid. Update must be called after the connection state changes, so the Ethernet rows are shown
 * or hidden and the grid re-queries the values.
 */
using System.ComponentModel;
using DynamicTypeDescriptor;
using System.Net;

namespace RFID_Demo
{
    class DeviceInfoPropertyWrapper
    {
        /// <summary>
        /// Shown in place of any value that cannot be read in the current state.
        /// </summary>
        private const string NA = "N/A";

        /// <summary>
        /// Descriptor returned by ProviderInstaller.Install for this instance; Update changes
        /// per-property flags through it.
        /// </summary>
        private DynamicCustomTypeDescriptor m_dctd;

        public DeviceInfoPropertyWrapper()
        {
            m_dctd = ProviderInstaller.Install(this);
            // Properties and categories are ordered by the numbers in their Id attributes rather
            // than alphabetically, so the order is Device, then RFID module, then Ethernet
            // connection.
            m_dctd.PropertySortOrder = CustomSortOrder.AscendingById;
            m_dctd.CategorySortOrder = CustomSortOrder.AscendingById;
        }

        /// <summary>
        /// Marks every property read-only and makes the four Ethernet rows visible only while
        /// ethConfigValid is true. TypeDescriptor.Refresh then makes bound grids drop their cached
        /// descriptors; without it the changed flags would not appear.
        /// </summary>
        public void Update(bool edit)
        {
            CustomPropertyDescriptor cdp;
            
            cdp = m_dctd.GetProperty("name"); cdp.SetIsReadOnly(true);
            cdp = m_dctd.GetProperty("altSerial"); cdp.SetIsReadOnly(true);
            
            cdp = m_dctd.GetProperty("HardwareVersion"); cdp.SetIsReadOnly(true);
            
            cdp = m_dctd.GetProperty("ModuleVersion"); cdp.SetIsReadOnly(true);
            cdp = m_dctd.GetProperty("ModuleSerial"); cdp.SetIsReadOnly(true);
            cdp = m_dctd.GetProperty("RunningMode"); cdp.SetIsReadOnly(true);
            cdp = m_dctd.GetProperty("FirmwareVersion"); cdp.SetIsReadOnly(true);
            cdp = m_dctd.GetProperty("BootloaderVersion"); cdp.SetIsReadOnly(true);
            cdp = m_dctd.GetProperty("FccId"); cdp.SetIsReadOnly(true);

            cdp = m_dctd.GetProperty("EthernetTitle"); cdp.SetIsBrowsable(NurWatcher.I.ethConfigValid); cdp.SetIsReadOnly(true);
            cdp = m_dctd.GetProperty("EthernetVersion"); cdp.SetIsBrowsable(NurWatcher.I.ethConfigValid); cdp.SetIsReadOnly(true);
            cdp = m_dctd.GetProperty("EthernetIP"); cdp.SetIsBrowsable(NurWatcher.I.ethConfigValid); cdp.SetIsReadOnly(true);
            cdp = m_dctd.GetProperty("EthernetMAC"); cdp.SetIsBrowsable(NurWatcher.I.ethConfigValid); cdp.SetIsReadOnly(true);

            TypeDescriptor.Refresh(this);
        }

        [Id(1, 1), Category("Device"), DisplayName("Device name")]
        public string name
        {
            get
            {
                // Each property of this group checks IsConnected before touching ReaderInfo, so a
                // disconnected reader shows "N/A" instead of stale or unread data.
                if (NurWatcher.I.IsConnected)
                    return NurWatcher.I.ReaderInfo.name;
                else
                    return NA;
            }
            // Setters discard any value; they exist only so the descriptor has a settable
            // property, which Update then marks read-only.
            set {}
        }

        [Id(2, 1), Category("Device"), DisplayName("Device S/N")]
        public string altSerial
        {
            get
            {
                if (NurWatcher.I.IsConnected)
                    return NurWatcher.I.ReaderInfo.altSerial;
                else
                    return NA;
            }
            set {}
        }

        [Id(3, 1), Category("Device"), DisplayName("Hardware version")]
        public string HardwareVersion
        {
            get
            {
                if (NurWatcher.I.IsConnected)
                    return NurWatcher.I.ReaderInfo.hwVersion;
                else
                    return NA;
            }
            set { }
        }

        [Id(1, 2), Category("RFID module"), DisplayName("Module version")]
        public string ModuleVersion
        {
            get
            {
                // Module version is taken from DeviceCaps.moduleType, not from ModuleVersions.
                if (NurWatcher.I.IsConnected)
                    return NurWatcher.I.DeviceCaps.moduleType;
                else
                    return NA;
            }
            set {}
        }

        [Id(2, 2), Category("RFID module"), DisplayName("Module S/N")] 
        public string ModuleSerial
        {
            get
            {
                if (NurWatcher.I.IsConnected)
                    return NurWatcher.I.ReaderInfo.serial;
                else
                    return NA;
            }
            set { }
        }

        [Id(3, 2), Category("RFID module"), DisplayName("Running mode")]
        public string RunningMode
        {
            get
            {
                if (NurWatcher.I.IsConnected)
                {
                    // Mode character 'A' maps to "application" and 'B' to "bootloader"; any other
                    // character while connected gives "unknown".
                    if (NurWatcher.I.Mode == 'A')
                        return "application";
                    else if (NurWatcher.I.Mode == 'B')
                        return "bootloader";
                    else
                        return "unknown";
                }
                else
                    return NA;
            }
            set { }
        }

        [Id(4, 2), Category("RFID module"), DisplayName("Firmware version")]
        public string FirmwareVersion
        {
            get
            {
                // FirmwareVersion uses the primary version string and BootloaderVersion the
                // secondary one.
                if (NurWatcher.I.IsConnected)
                    return NurWatcher.I.ModuleVersions.primaryVersion;
                else
                    return NA;
            }
            set {}
        }

        [Id(5, 2), Category("RFID module"), DisplayName("Bootloader version")]
        public string BootloaderVersion
        {
            get
            {
                if (NurWatcher.I.IsConnected)
                    return NurWatcher.I.ModuleVersions.secondaryVersion;
                else
                    return NA;
            }
            set {}
        }

        [Id(6, 2), Category("RFID module"), DisplayName("FCC ID")]
        public string FccId
        {
            get
            {
                if (NurWatcher.I.IsConnected)
                    return NurWatcher.I.ReaderInfo.fccId;
                else
                    return NA;
            }
            set { }
        }

        [Id(1, 3), Category("Ethernet connection"), DisplayName("Ethernet title")]
        public string EthernetTitle
        {
            get
            {
                // Ethernet getters check ethConfigValid rather than IsConnected, so they can show
                // values while the reader is disconnected and "N/A" while connected.
                if (NurWatcher.I.ethConfigValid)
                {
                    return NurWatcher.I.EthConfig.title;
                }
                else
                    return NA;
            }
            set { }
        }

        [Id(2, 3), Category("Ethernet connection"), DisplayName("Ethernet version")]
        public string EthernetVersion
        {
            get
            {
                if (NurWatcher.I.ethConfigValid)
                {
                    return NurWatcher.I.EthConfig.version.ToString();
                }
                else
                    return NA;
            }
            set { }
        }

        [Id(3, 3), Category("Ethernet connection"), DisplayName("IP address")]
        public string EthernetIP
        {
            get
            {
                if (NurWatcher.I.ethConfigValid)
                {
                    IPAddress ip = new IPAddress(NurWatcher.I.EthConfig.ip);
                    return ip.ToString();
                }
                else
                    return NA;
            }
            set { }
        }

        [Id(4, 3), Category("Ethernet connection"), DisplayName("MAC address")]
        public string EthernetMAC
        {
            get
            {
                if (NurWatcher.I.ethConfigValid)
                {
                    // Formats the first six bytes as two-digit lowercase hex joined by dashes;
                    // bytes 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E give "00-1a-2b-3c-4d-5e".
                    return string.Format("{0:x2}-{1:x2}-{2:x2}-{3:x2}-{4:x2}-{5:x2}",
                        NurWatcher.I.EthConfig.mac[0],
                        NurWatcher.I.EthConfig.mac[1],
                        NurWatcher.I.EthConfig.mac[2],
                        NurWatcher.I.EthConfig.mac[3],
                        NurWatcher.I.EthConfig.mac[4],
                        NurWatcher.I.EthConfig.mac[5]);
                }
                else
                    return NA;
            }
            set { }
        }

    }
}
