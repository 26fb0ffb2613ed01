/*
 * The program's user settings: which readings the dashboard and the list show, the export options,
 * the last index database folder and whether the offline reminder is shown. Values are kept per
 * user and written by Save().
 */
using System.Configuration;

namespace CycliLab.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>Sets every setting to its value first: Mono's provider writes an empty value for one still at its default.</summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties) this[property.Name] = this[property.Name];
            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowSerialNumber
        {
            get => (bool)this[nameof(Dashboard_ShowSerialNumber)];
            set => this[nameof(Dashboard_ShowSerialNumber)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowChannelId
        {
            get => (bool)this[nameof(Dashboard_ShowChannelId)];
            set => this[nameof(Dashboard_ShowChannelId)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowTitle
        {
            get => (bool)this[nameof(Dashboard_ShowTitle)];
            set => this[nameof(Dashboard_ShowTitle)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowUser
        {
            get => (bool)this[nameof(Dashboard_ShowUser)];
            set => this[nameof(Dashboard_ShowUser)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowTimeStart
        {
            get => (bool)this[nameof(Dashboard_ShowTimeStart)];
            set => this[nameof(Dashboard_ShowTimeStart)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowTimeCycle
        {
            get => (bool)this[nameof(Dashboard_ShowTimeCycle)];
            set => this[nameof(Dashboard_ShowTimeCycle)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowTimeTotal
        {
            get => (bool)this[nameof(Dashboard_ShowTimeTotal)];
            set => this[nameof(Dashboard_ShowTimeTotal)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowCurrent
        {
            get => (bool)this[nameof(Dashboard_ShowCurrent)];
            set => this[nameof(Dashboard_ShowCurrent)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowPotential
        {
            get => (bool)this[nameof(Dashboard_ShowPotential)];
            set => this[nameof(Dashboard_ShowPotential)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowCharge
        {
            get => (bool)this[nameof(Dashboard_ShowCharge)];
            set => this[nameof(Dashboard_ShowCharge)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Dashboard_ShowTemperature
        {
            get => (bool)this[nameof(Dashboard_ShowTemperature)];
            set => this[nameof(Dashboard_ShowTemperature)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowAhCycle
        {
            get => (bool)this[nameof(Dashboard_ShowAhCycle)];
            set => this[nameof(Dashboard_ShowAhCycle)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowCycleNr
        {
            get => (bool)this[nameof(Dashboard_ShowCycleNr)];
            set => this[nameof(Dashboard_ShowCycleNr)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Dashboard_ShowTask
        {
            get => (bool)this[nameof(Dashboard_ShowTask)];
            set => this[nameof(Dashboard_ShowTask)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowSerialNumber
        {
            get => (bool)this[nameof(List_ShowSerialNumber)];
            set => this[nameof(List_ShowSerialNumber)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowChannelId
        {
            get => (bool)this[nameof(List_ShowChannelId)];
            set => this[nameof(List_ShowChannelId)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowTitle
        {
            get => (bool)this[nameof(List_ShowTitle)];
            set => this[nameof(List_ShowTitle)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowUser
        {
            get => (bool)this[nameof(List_ShowUser)];
            set => this[nameof(List_ShowUser)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowTimeStart
        {
            get => (bool)this[nameof(List_ShowTimeStart)];
            set => this[nameof(List_ShowTimeStart)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowTimeCycle
        {
            get => (bool)this[nameof(List_ShowTimeCycle)];
            set => this[nameof(List_ShowTimeCycle)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowTimeTotal
        {
            get => (bool)this[nameof(List_ShowTimeTotal)];
            set => this[nameof(List_ShowTimeTotal)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowCurrent
        {
            get => (bool)this[nameof(List_ShowCurrent)];
            set => this[nameof(List_ShowCurrent)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowPotential
        {
            get => (bool)this[nameof(List_ShowPotential)];
            set => this[nameof(List_ShowPotential)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowCharge
        {
            get => (bool)this[nameof(List_ShowCharge)];
            set => this[nameof(List_ShowCharge)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool List_ShowTemperature
        {
            get => (bool)this[nameof(List_ShowTemperature)];
            set => this[nameof(List_ShowTemperature)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowAhCycle
        {
            get => (bool)this[nameof(List_ShowAhCycle)];
            set => this[nameof(List_ShowAhCycle)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowCycleNr
        {
            get => (bool)this[nameof(List_ShowCycleNr)];
            set => this[nameof(List_ShowCycleNr)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool List_ShowTask
        {
            get => (bool)this[nameof(List_ShowTask)];
            set => this[nameof(List_ShowTask)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue(",")]
        public string Export_Delimiter
        {
            get => (string)this[nameof(Export_Delimiter)];
            set => this[nameof(Export_Delimiter)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool Export_UseHeader
        {
            get => (bool)this[nameof(Export_UseHeader)];
            set => this[nameof(Export_UseHeader)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Export_UseNewFileForEachMeasurement
        {
            get => (bool)this[nameof(Export_UseNewFileForEachMeasurement)];
            set => this[nameof(Export_UseNewFileForEachMeasurement)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Export_DefaultSavePath
        {
            get => (string)this[nameof(Export_DefaultSavePath)];
            set => this[nameof(Export_DefaultSavePath)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Export_GraphExtension
        {
            get => (int)this[nameof(Export_GraphExtension)];
            set => this[nameof(Export_GraphExtension)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string IndexDatabasePath
        {
            get => (string)this[nameof(IndexDatabasePath)];
            set => this[nameof(IndexDatabasePath)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowOfflineReminder
        {
            get => (bool)this[nameof(ShowOfflineReminder)];
            set => this[nameof(ShowOfflineReminder)] = value;
        }
    }
}
