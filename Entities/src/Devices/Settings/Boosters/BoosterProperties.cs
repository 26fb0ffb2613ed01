/*
 * Holds one booster's fixed limits in an immutable value type and maps a booster type to the
 * factory that builds them. GetBoosterProperties switches on a DeviceProperties.BoosterType value
 * and calls the matching internal static class, and each of those classes constructs a
 * BoosterProperties from constant named arguments. Any type without its own case falls through to
 * the generic set. No state is shared and no call order is needed: every lookup builds a fresh
 * struct, and callers read its limits through get-only properties.
 */
using Entities.Devices.Settings.Boosters.Properties;
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters
{
    /// <summary>
    /// it contains the main properties that are different for each booster.
    /// </summary>
    public readonly struct BoosterProperties
    {
        /// <summary>
        /// it is used to create a new instance of BoosterProperties structure.
        /// </summary>
        public BoosterProperties(
            string deviceName,
            CurrentRange currentRangeMaxDefault,
            CurrentRange currentRangeMinDefault,
            CurrentRange currentRangeMinStacked,
            bool currentRangeFixed,
            bool canStacked,
            DeviceProperties.AppliedCurrent currentAppliedMinDefault,
            DeviceProperties.AppliedCurrent currentAppliedMinStacked,
            DeviceProperties.AppliedCurrent currentAppliedMaxDefault,
            DeviceProperties.AppliedCurrent currentAppliedMaxStacked,
            DeviceProperties.AppliedPotential potentialAppliedMaxDefault,
            DeviceProperties.AppliedPotential potentialAppliedMaxExtented,
            DeviceProperties.AppliedPotential potentialAppliedMinDefault,
            DeviceProperties.AppliedPotential potentialAppliedMinExtented,
            DeviceProperties.DirectConnectStateType directConnectStateType,
            bool hardwareDetected = true
            )
        {
            // Each argument is copied into its matching readonly field. Because the struct is
            // declared readonly, these are the only writes, so a returned instance never changes.
            // Nothing here compares the values against each other, so whatever the factory passes
            // is exactly what callers read back.
            this.deviceName = deviceName;
            this.currentRangeMaxDefault = currentRangeMaxDefault;
            this.currentRangeMinDefault = currentRangeMinDefault;
            this.currentRangeMinStacked = currentRangeMinStacked;
            this.currentRangeFixed = currentRangeFixed;
            this.canStacked = canStacked;
            this.currentAppliedMinDefault = currentAppliedMinDefault;
            this.currentAppliedMinStacked = currentAppliedMinStacked;
            this.currentAppliedMaxDefault = currentAppliedMaxDefault;
            this.currentAppliedMaxStacked = currentAppliedMaxStacked;
            this.potentialAppliedMaxDefault = potentialAppliedMaxDefault;
            this.potentialAppliedMaxExtented = potentialAppliedMaxExtented;
            this.potentialAppliedMinDefault = potentialAppliedMinDefault;
            this.potentialAppliedMinExtented = potentialAppliedMinExtented;
            this.directConnectStateType = directConnectStateType;
        }

        #region Public Properties

        /// <summary>
        /// DeviceName returns the display text the factory passed, such as "Generic Booster" for
        /// the fallback entry. A default(BoosterProperties) never runs the constructor, so its name
        /// is null and every enum field holds its zero value.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return deviceName;
            }
        }
        /// <summary>
        /// The catalogue uses csd_0, csd_1, csd_2 and csd_4. Each booster's factory picks exactly
        /// one, and the struct only stores and returns it.
        /// </summary>
        public DeviceProperties.DirectConnectStateType DirectConnectStateType 
        {
            get
            {
                return directConnectStateType;
            }
        }
        /// <summary>
        /// Across the catalogue the default maximum range is always CR_B_100A or CR_B_10A. The
        /// default minimum reaches down to CR_D_1nA for some boosters and equals the maximum for
        /// others.
        /// </summary>
        public CurrentRange CurrentRangeMaxDefault
        {
            get
            {
                return currentRangeMaxDefault;
            }
        }
        public CurrentRange CurrentRangeMinDefault
        {
            get
            {
                return currentRangeMinDefault;
            }
        }
        /// <summary>
        /// Every factory in the catalogue sets this stacked minimum equal to its
        /// CurrentRangeMaxDefault. For example, the generic entry uses CR_B_100A for both, while
        /// its default minimum is CR_B_10A.
        /// </summary>
        public CurrentRange CurrentRangeMinStacked
        {
            get 
            { 
                return currentRangeMinStacked; 
            }
        }
        /// <summary>
        /// The flag is chosen per booster and only reported by the struct. Nothing in this code
        /// branches on it.
        /// </summary>
        public bool CurrentRangeFixed
        {
            get
            {
                return currentRangeFixed;
            }
        }
        /// <summary>
        /// Only one factory in the catalogue passes true here. The stacked range and
        /// applied-current fields are still filled in for every booster, whatever this flag says.
        /// </summary>
        public bool CanStacked
        {
            get 
            { 
                return canStacked;
            }
        }
        /// <summary>
        /// Applied-current bounds come as AppliedCurrent enum members rather than numbers. The
        /// generic entry, for example, spans AC_NEG_10A to AC_POS_10A in both the default and the
        /// stacked pair.
        /// </summary>
        public DeviceProperties.AppliedCurrent CurrentAppliedMinDefault
        {
            get 
            { 
                return currentAppliedMinDefault; 
            }
        }
        public DeviceProperties.AppliedCurrent CurrentAppliedMinStacked
        {
            get 
            { 
                return currentAppliedMinStacked; 
            }
        }
        public DeviceProperties.AppliedCurrent CurrentAppliedMaxDefault
        {
            get 
            { 
                return currentAppliedMaxDefault;
            }
        }
        public DeviceProperties.AppliedCurrent CurrentAppliedMaxStacked
        {
            get 
            { 
                return currentAppliedMaxStacked;
            }
        }
        /// <summary>
        /// Potential bounds come in a default and an extended pair. Only the generic entry gives
        /// them different values (AP_NEG_10V to AP_POS_10V by default, AP_NEG_100V to AP_POS_100V
        /// extended); every other factory passes identical default and extended limits.
        /// </summary>
        public DeviceProperties.AppliedPotential PotentialAppliedMaxDefault
        {
            get 
            { 
                return potentialAppliedMaxDefault;
            }
        }
        /// <summary>
        /// The property spelled Extended returns the field spelled Extented, so renaming either one
        /// means updating this getter too.
        /// </summary>
        public DeviceProperties.AppliedPotential PotentialAppliedMaxExtended
        {
            get 
            { 
                return potentialAppliedMaxExtented; 
            }
        }
        public DeviceProperties.AppliedPotential PotentialAppliedMinDefault
        {
            get 
            { 
                return potentialAppliedMinDefault;
            }
        }
        public DeviceProperties.AppliedPotential PotentialAppliedMinExtended
        {
            get 
            { 
                return potentialAppliedMinExtented;
            }
        }

        /// <summary>
        /// All backing fields are readonly and assigned only by the constructor. Each copy of the
        /// struct therefore carries its own unchanging values.
        /// </summary>
        private readonly string deviceName;//CE LINK etc
        private readonly CurrentRange currentRangeMaxDefault;
        private readonly CurrentRange currentRangeMinDefault;
        private readonly CurrentRange currentRangeMinStacked;
        private readonly bool currentRangeFixed;
        private readonly bool canStacked;//for boosters that have switch buttons
        private readonly DeviceProperties.AppliedCurrent currentAppliedMinDefault;
        private readonly DeviceProperties.AppliedCurrent currentAppliedMinStacked;
        private readonly DeviceProperties.AppliedCurrent currentAppliedMaxDefault;
        private readonly DeviceProperties.AppliedCurrent currentAppliedMaxStacked;
        private readonly DeviceProperties.AppliedPotential potentialAppliedMaxDefault;
        private readonly DeviceProperties.AppliedPotential potentialAppliedMaxExtented;
        private readonly DeviceProperties.AppliedPotential potentialAppliedMinDefault;
        private readonly DeviceProperties.AppliedPotential potentialAppliedMinExtented;
        private readonly DeviceProperties.DirectConnectStateType directConnectStateType;

        #endregion
    }

    /// <summary>
    /// this static class it is used to get the properties of the booster.
    /// </summary>
    public static class BoosterPropertiesHelperMethods
    {
        #region Public Methods

        /// <summary>
        /// Each call constructs a new BoosterProperties through the selected factory, and nothing
        /// is cached, so repeated lookups for the same type return equal but separate copies.
        /// Adding a booster takes both a new enum member and a new case here; otherwise that type
        /// lands in the default branch.
        /// </summary>
        public static BoosterProperties GetBoosterProperties(DeviceProperties.BoosterType boosterType)
        {
            switch (boosterType)
            {
                case DeviceProperties.BoosterType.ibo_GarteniaBoost1001:
                    {
                        return BoosterProperties_GarteniaBoost1001.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_GarteniaBoost1010:
                    {
                        return BoosterProperties_GarteniaBoost1010.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_GarteniaBoost205:
                    {
                        return BoosterProperties_GarteniaBoost205.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_GarteniaLcModule:
                    {
                        return BoosterProperties_GarteniaLcModule.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_GarteniaBoost1040:
                    {
                        return BoosterProperties_GarteniaBoost1040.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_GarteniaBoost10012:
                    {
                        return BoosterProperties_GarteniaBoost10012.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_OctoBoost16000:
                    {
                        return BoosterProperties_OctoBoost16000.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_GarteniaCeLink:
                    {
                        return BoosterProperties_GarteniaCeLink.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_GarteniaLCM:
                    {
                        return BoosterProperties_GarteniaLCM.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_GarteniaCycle16000:
                    {
                        return BoosterProperties_GarteniaCycle16000.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_GarteniaBoost400V:
                    {
                        return BoosterProperties_GarteniaBoost400V.GetBoosterProperties();
                    }
                case DeviceProperties.BoosterType.ibo_GarteniaBoostSettingsType1_40A:
                    {
                        return BoosterProperties_GarteniaBoostSettingsType1_40A.GetBoosterProperties();
                    }

                case DeviceProperties.BoosterType.ibo_GarteniaBoostSettingsType1_20A:
                    {
                        return BoosterProperties_GarteniaBoostSettingsType1_20A.GetBoosterProperties();
                    }

                case DeviceProperties.BoosterType.ibo_GarteniaBoostSettingsType2_40A:
                    {
                        return BoosterProperties_GarteniaBoostSettingsType2_40A.GetBoosterProperties();
                    }

                case DeviceProperties.BoosterType.ibo_GarteniaBoostSettingsType2_20A:
                    {
                        return BoosterProperties_GarteniaBoostSettingsType2_20A.GetBoosterProperties();
                    }
                // Any unmatched BoosterType, including a number cast to the enum with no named
                // member, returns the generic set instead of throwing. For example, such a value
                // yields ranges CR_B_100A down to CR_B_10A, current AC_NEG_10A to AC_POS_10A, and
                // potentials of 10 V by default and 100 V extended.
                default:
                    {
                        return BoosterProperties_Generic.GetBoosterProperties();
                    }
            }
        }

        #endregion
    }
}
