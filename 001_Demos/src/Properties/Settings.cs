/*
 * Per-user integer settings managed by the .NET settings system, each defaulting to 0 and reached
 * through the one Default instance.
 */
using System.Configuration;

namespace RFID_Demo.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that property access from several threads is locked.
        /// </summary>
        static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int usedLog
        {
            get { return (int)this["usedLog"]; }
            // Assigning changes only the in-memory value; ApplicationSettingsBase writes user
            // settings to disk when Save is called.
            set { this["usedLog"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int usedInventory
        {
            get { return (int)this["usedInventory"]; }
            set { this["usedInventory"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int usedView
        {
            get { return (int)this["usedView"]; }
            set { this["usedView"] = value; }
        }
    }
}
