/*
 * Wraps a DeviceSettingsPublic store of option flags and exposes each user-activated instrument
 * option as a property that reads or writes those flags directly; HiSens and the PDA values are
 * the only ones kept in this object. Derived properties combine the flags into a booster type, a
 * CompactStat Plus variant and a Multi WE channel setup, with fixed precedence where the flags
 * overlap. Paired members named DeviceSettingsModifies_X and GetX let a caller first ask whether
 * the active options change a device limit and then get the adjusted applied current, current
 * range, applied potential or potential range from the device's own value. In every such getter a
 * booster wins over CompactStat Plus, which in turn wins over the voltage extenders or Multi WE.
 * DeviceDescription_DeviceSettings joins short tags for the active options into one suffix string.
 */
using System;
using System.Collections.Generic;
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.Settings.PublicVariables;

namespace Entities.Devices.Settings
{
    /// <summary>
    /// Iviumsoft User settings: eg Booster, HighSens etc. Whatever the user has to activate manually
    /// </summary>
    public class DeviceSettings
    {
        /// <summary>
        /// Backing store built around the struct passed to the constructor. Nearly every property
        /// reads and writes its DC option groups (DcOptions, DcUserOptions, DcExtraOptions)
        /// directly rather than keeping its own copy, so derived values always reflect the current
        /// flags.
        /// </summary>
        readonly DeviceSettingsPublic DeviceSettingsPublic;
        /// <summary>
        /// _hiSens, _PdaUserEnabled and _PdaCount live only in this object and are never written
        /// into DeviceSettingsPublic here, so they are not part of what GetDeviceSettingsPublic
        /// returns.
        /// </summary>
        bool _hiSens;
        bool _PdaUserEnabled;
        int _PdaCount;

        public DeviceSettings(DeviceSettingsPublicDataStruct publicVars)
        {
            DeviceSettingsPublic = new DeviceSettingsPublic(publicVars);
            // One PDA working electrode by default until a caller sets PdaCount; the two bool
            // fields keep their default false.
            _PdaCount = 1;
        }

        public DeviceSettingsPublicDataStruct GetDeviceSettingsPublic()
        {
            // Returns the public struct through GetConfig of the wrapped store, the counterpart of
            // the struct given to the constructor.
            return DeviceSettingsPublic.GetConfig();
        }

        public ushort DeviceSettingsPublicDcOptionsOptions()
        {
            // Raw ushort from the DcOptions group, the same store that the Options_ flag
            // properties below read and write.
            return DeviceSettingsPublic.DC.DcOptions.GetOptions();
        }

        public ushort DeviceSettingsPublicDcUserOptions()
        {
            // Raw ushort from the DcUserOptions group, the store behind the UserOptions_ flag
            // properties below.
            return DeviceSettingsPublic.DC.DcUserOptions.GetUserOptions();
        }

        /// <summary>
        /// Device description with device settings
        /// </summary>
        public string DeviceDescription_DeviceSettings(DeviceType deviceType)
        {
            // Joins the tags in this fixed order, each one empty when its option is off. For
            // example, 60 Hz on plus a type-1 40A booster gives "+60Hz+BstrI40A", and with nothing
            // active the result is empty. deviceType matters only for the CompactStat Plus tag.
            return string.Empty +
                DeviceDescription_60Hz() +
                DeviceDescription_EDoubler() +
                DeviceDescription_Extender50V() +
                DeviceDescription_E50Module() +
                DeviceDescription_CompactStatPlus(deviceType) +
                DeviceDescription_MultiWEDevice() +
                DeviceDescription_AcInput() +
                DeviceDescription_Booster();
        }

        /// <summary>
        /// Powerline frequency
        /// In Europe the electrical network has a frequency of 50 Hz. Check this option if you are using
        /// Gartenia-Stat in the USA or other countries with a 60 Hz electrical network. This allows to more
        /// effectively eliminate noise spikes originating from the power net
        /// </summary>
        public bool Env60HzUserEnabled
        {
            get { return DeviceSettingsPublic.DC.DcOptions.Options_Env60hz; }
            set { DeviceSettingsPublic.DC.DcOptions.Options_Env60hz = value; }
        }

        /// <summary>
        /// Frequency
        /// </summary>
        string DeviceDescription_60Hz()
        {
            string result = string.Empty;
            // The tag is added only when enabled; otherwise the empty string adds nothing to the
            // joined description.
            if (Env60HzUserEnabled) result = "+60Hz";
            return result;
        }

        /// <summary>
        /// Activate the differental auxillary potential input.
        /// </summary>
        public bool ACInputUserEnabled
        {
            get { return DeviceSettingsPublic.DC.DcOptions.Options_ACInput; }
            set { DeviceSettingsPublic.DC.DcOptions.Options_ACInput = value; }
        }

        /// <summary>
        /// AC input
        /// </summary>
        string DeviceDescription_AcInput()
        {
            string result = string.Empty;
            // "+ACin" is added only when the differential auxiliary input flag is set.
            if (ACInputUserEnabled) result += "+ACin";
            return result;
        }

        public bool HasBooster
        {
            // True for any booster, whether it is set through BoosterTypeExternal or derived from
            // the booster flags; ibo_None means no booster.
            get { return (BoosterTypeDevice != BoosterType.ibo_None ? true : false); }
        }

        /// <summary>
        /// AmpCoupler type
        /// </summary>
        public BoosterType BoosterTypeDevice
        {
            // Recomputed on every read, so it follows later changes to BoosterTypeExternal or the
            // booster flags without any refresh call.
            get { return GetBoosterTypeDevice(); }
        }

        BoosterType GetBoosterTypeDevice()
        {
            // set value from software or from device
            BoosterType boosterType = BoosterTypeExternal;
            // A software-set external booster takes precedence, and the user booster flags are
            // consulted only when it is ibo_None. Resetting BoosterTypeExternal to ibo_None
            // therefore falls back to the flag-derived type.
            if (boosterType == BoosterType.ibo_None) boosterType = BoosterTypeFromSettings;
            return boosterType;
        }

        /// <summary>
        /// AmpCoupler type
        /// </summary>
        public BoosterType BoosterTypeExternal { get; set; } // virtual booster set by software (eg extended cell cable)

        BoosterType BoosterTypeFromSettings
        {
            get { return GetBoosterTypeFromSettings(); }
        }

        BoosterType GetBoosterTypeFromSettings()
        {
            // set value by user settings
            BoosterType boosterType = BoosterType.ibo_None;
            // Maps the flag pairs onto four types: the BoosterType2 flag picks type 1 or type 2,
            // and the BoosterKind flag picks 20A or 40A. For example, Booster on, BoosterType2 off
            // and BoosterKind on give ibo_GarteniaBoostSettingsType1_40A. Other types, such as LCM
            // or Boost1001, can come only from BoosterTypeExternal.
            if (GarteniaBoosterType)
            {
                if (GarteniaBoosterType1)
                {
                    boosterType = SettingsBoosterKind ? BoosterType.ibo_GarteniaBoostSettingsType1_40A : BoosterType.ibo_GarteniaBoostSettingsType1_20A;
                }
                else
                {
                    boosterType = SettingsBoosterKind ? BoosterType.ibo_GarteniaBoostSettingsType2_40A : BoosterType.ibo_GarteniaBoostSettingsType2_20A;
                }
            }
            return boosterType;
        }

        /// <summary>
        /// Indicates whether the gartenia booster current amplifier is activated
        /// </summary>
        public bool GarteniaBoosterType
        {
            get { return GetGarteniaBoosterType(); }
        }

        /// <summary>
        /// Indicates whether the gartenia booster current amplifier is activated
        /// </summary>
        bool GetGarteniaBoosterType()
        {
            // True whenever the Booster flag is set, since type 1 and type 2 differ only in the
            // BoosterType2 flag.
            return GarteniaBoosterType1 || GarteniaBoosterType2;
        }

        /// <summary>
        /// gartenia booster type 1 current amplifier is activated
        /// </summary>
        public bool GarteniaBoosterType1
        {
            get { return GetGarteniaBoosterType1(); }
            set { SetGarteniaBoosterType1(value); }
        }

        /// <summary>
        /// gartenia booster type 1 current amplifier is activated
        /// </summary>
        bool GetGarteniaBoosterType1()
        {
            // Type 1 is encoded as Booster set with BoosterType2 clear.
            return (DeviceSettingsPublic.DC.DcOptions.Options_Booster && !DeviceSettingsPublic.DC.DcOptions.Options_BoosterType2);
        }

        /// <summary>
        /// gartenia booster type 1 current amplifier is activated
        /// </summary>
        void SetGarteniaBoosterType1(bool value)
        {
            // While type 2 is active, setting type 1 is ignored. Clearing type 2 first is needed
            // before type 1 can be enabled, and setting type 1 to false in that state also leaves
            // the booster on.
            if (!DeviceSettingsPublic.DC.DcOptions.Options_BoosterType2)
            {
                DeviceSettingsPublic.DC.DcOptions.Options_Booster = value;
            }
        }

        /// <summary>
        /// gartenia booster type 2 current amplifier is activated
        /// </summary>
        public bool GarteniaBoosterType2
        {
            get { return GetGarteniaBoosterType2(); }
            set { SetGarteniaBoosterType2(value); }
        }

        /// <summary>
        /// Indicates whether the gartenia booster current amplifier is activated
        /// </summary>
        bool GetGarteniaBoosterType2()
        {
            // Type 2 needs both flags set; the Booster flag alone means type 1.
            return (DeviceSettingsPublic.DC.DcOptions.Options_Booster && DeviceSettingsPublic.DC.DcOptions.Options_BoosterType2);
        }

        /// <summary>
        /// Indicates whether the gartenia booster current amplifier is activated
        /// </summary>
        void SetGarteniaBoosterType2(bool value)
        {
            // Writes both flags together. Setting true turns any type-1 booster into type 2.
            // Setting false turns the booster off entirely, including a type-1 booster, because
            // Options_Booster is cleared as well.
            DeviceSettingsPublic.DC.DcOptions.Options_Booster = value;
            DeviceSettingsPublic.DC.DcOptions.Options_BoosterType2 = value;
        }

        /// <summary>
        /// Indicates the maximum acq current that may be pushed through the currentbooster.
        /// </summary>
        bool SettingsBoosterKind
        {
            // Alias used inside the class. False selects the 20A variants and true the 40A ones,
            // both in GetBoosterTypeFromSettings and in the booster description tag.
            get { return GarteniaBoosterKind; }
        }

        /// <summary>
        /// Indicates the maximum acq current that may be pushed through the currentbooster.
        /// if flag 0: booster = 20A indication 
        /// if flag 1: booster = 40A indication
        /// </summary>
        public bool GarteniaBoosterKind
        {
            get { return DeviceSettingsPublic.DC.DcOptions.Options_BoosterKind; }
            set { DeviceSettingsPublic.DC.DcOptions.Options_BoosterKind = value; }
        }

        /// <summary>
        /// Booster is in Stacked configuration
        /// </summary>
        public bool SettingsBoosterStacked
        {
            // When set, the ...Stacked limits are used in GetBoosterCurrentAppliedMax/Min and
            // GetBoosterCurrentRangeMin in place of the default limits.
            get { return DeviceSettingsPublic.DC.DcUserOptions.UserOptions_StackedConfig; }
            set { DeviceSettingsPublic.DC.DcUserOptions.UserOptions_StackedConfig = value; }
        }

        /// <summary>
        /// Specifies if the booster is NOT in standard configuration (stacked or independent)
        /// </summary>
        public bool SettingsBoosterHighSpeedGStatMode
        {
            get { return DeviceSettingsPublic.DC.DcUserOptions.UserOptions_HighGstat; }
            set { DeviceSettingsPublic.DC.DcUserOptions.UserOptions_HighGstat = value; }
        }

        /// <summary>
        /// Maximum electrometer current of amplifier
        /// </summary>
        public float MaxBoosterCurrent
        {
            get { return DeviceSettingsPublic.DC.ICEclamp; }
            // ICEclamp is a ushort, so the setter drops any fraction (2.7 becomes 2) and the
            // getter always returns a whole number.
            set { DeviceSettingsPublic.DC.ICEclamp = (ushort)value; }
        }

        /// <summary>
        /// Low Current Module or GarteniaBoost LCM
        /// </summary>
        public bool LowCurrentModule
        {
            get { return GetLowCurrentModule(); }
        }

        bool GetLowCurrentModule()
        {
            bool result = false;
            // Only the two low-current booster types count. Neither can come from the booster
            // flags, which yield only the four Settings types, so this is true only through
            // BoosterTypeExternal.
            if (HasBooster)
            {
                switch (BoosterTypeDevice)
                {
                    case BoosterType.ibo_GarteniaLCM:
                    case BoosterType.ibo_GarteniaLcModule:
                        result = true;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Devide settings modifies potential range, eg for Gartenia-Stat.XRpule 20V
        /// </summary>
        bool BoosterModifies_PotentialRange
        {
            get
            {
                // Only Boost1001 and Boost205 alter the potential range;
                // GetPotentialRangeType_Booster maps them to 100V and 20V.
                switch (BoosterTypeDevice)
                {
                    case BoosterType.ibo_GarteniaBoost1001:
                    case BoosterType.ibo_GarteniaBoost205:
                        return true;
                    default: return false;
                }
            }
        }

        /// <summary>
        /// Maximum potential af all boosters
        /// </summary>
        PotentialRangeType GetPotentialRangeType_Booster(PotentialRangeType devicePotentialRangeType)
        {
            // Boost1001 gives PRT_100V and Boost205 gives PRT_20V; any other booster, or none,
            // keeps the range type passed in.
            if (BoosterTypeDevice == BoosterType.ibo_GarteniaBoost1001)
                return PotentialRangeType.PRT_100V;

            if (BoosterTypeDevice == BoosterType.ibo_GarteniaBoost205)
                return PotentialRangeType.PRT_20V;

            return devicePotentialRangeType;
        }

        Boosters.BoosterProperties BoosterProperties
        {
            // Looked up on every access from the current BoosterTypeDevice, so each limit getter
            // below uses the booster that is active at that moment.
            get { return Boosters.BoosterPropertiesHelperMethods.GetBoosterProperties(BoosterTypeDevice); }
        }

        public DirectConnectStateType DirectConnectStateType
        {
            get { return BoosterProperties.DirectConnectStateType; }
        }

        /// <summary>
        /// Get max current applied  in case of booster
        /// </summary>
        AppliedCurrent GetBoosterCurrentAppliedMax()
        {
            // The stacked configuration selects its own limit; otherwise the booster's default
            // limit applies.
            if (SettingsBoosterStacked) return BoosterProperties.CurrentAppliedMaxStacked;
            return BoosterProperties.CurrentAppliedMaxDefault;
        }

        /// <summary>
        /// Get min current applied  in case of booster
        /// </summary>
        AppliedCurrent GetBoosterCurrentAppliedMin()
        {
            // The stacked/default choice mirrors GetBoosterCurrentAppliedMax, so the min and max
            // always come from the same configuration.
            if (SettingsBoosterStacked) return BoosterProperties.CurrentAppliedMinStacked;
            return BoosterProperties.CurrentAppliedMinDefault;
        }

        /// <summary>
        /// Get max potential applied  in case of booster
        /// </summary>
        AppliedPotential GetBoosterPotentialAppliedMax(bool extendedRange)
        {
            // extendedRange is the flag passed into GetPotentialAppliedMax, not the XR20V option
            // stored here.
            if (extendedRange) return BoosterProperties.PotentialAppliedMaxExtended;
            return BoosterProperties.PotentialAppliedMaxDefault;
        }

        /// <summary>
        /// Get min potential applied  in case of booster
        /// </summary>
        AppliedPotential GetBoosterPotentialAppliedMin(bool extendedRange)
        {
            if (extendedRange) return BoosterProperties.PotentialAppliedMinExtended;
            return BoosterProperties.PotentialAppliedMinDefault;
        }

        /// <summary>
        /// Get min current range in case of booster
        /// </summary>
        bool GetBoosterCurrentRangeMin(CurrentRange deviceCurrentRangeReal, ref CurrentRange resultCurrentRange)
        {
            // Seeded with the device range so that boosters that keep it, and the false path, both
            // leave the caller's value unchanged.
            resultCurrentRange = deviceCurrentRangeReal;
            if (HasBooster)
            {
                // Boosters with fixed ranges ignore the device range and take the stacked or
                // default minimum from their properties.
                if (BoosterProperties.CurrentRangeFixed)
                {
                    if (SettingsBoosterStacked)
                    {
                        resultCurrentRange = BoosterProperties.CurrentRangeMinStacked;
                    }
                    else
                    {
                        resultCurrentRange = BoosterProperties.CurrentRangeMinDefault;
                    }
                    return true;
                }
                else
                {
                    switch (BoosterTypeDevice)
                    {
                        case BoosterType.ibo_GarteniaLCM:
                            // For ibo_GarteniaLCM the device minimum is advanced three steps with
                            // NextCurrentRange; ibo_GarteniaLcModule below does the same 63 times.
                            for (int i = 0; i < 3; i++)
                            {
                                resultCurrentRange = resultCurrentRange.NextCurrentRange();
                            }
                            return true;

                        case BoosterType.ibo_GarteniaLcModule:
                            for (int i = 0; i < 63; i++)
                            {
                                resultCurrentRange = resultCurrentRange.NextCurrentRange();
                            }
                            return true;

                        // These four boosters keep the device minimum but still return true, which
                        // stops GetCurrentRangeMin from applying the Multi WE minimum.
                        case BoosterType.ibo_GarteniaBoost1001:
                        case BoosterType.ibo_GarteniaBoost1010:
                        case BoosterType.ibo_GarteniaBoost205:
                        case BoosterType.ibo_GarteniaBoost400V:
                            return true;
                        default: break;
                    }
                }
            }
            // False when there is no booster, or for a booster not listed above (Boost1040 among
            // them), so the caller goes on to try Multi WE.
            return false;
        }

        /// <summary>
        /// Get max current range in case of booster
        /// </summary>
        bool GetBoosterCurrentRangeMax(CurrentRange deviceCurrentRange, ref CurrentRange resultCurrentRange)
        {
            // Unlike the min version, resultCurrentRange is written only on the true paths, so on
            // false the caller's preset value stands.
            if (HasBooster)
            {
                // fixed current ranges in case of certain booster
                if (BoosterProperties.CurrentRangeFixed)
                {
                    resultCurrentRange = BoosterProperties.CurrentRangeMaxDefault;
                    return true;
                }

                switch (BoosterTypeDevice)
                {
                    case BoosterType.ibo_GarteniaBoost1001:
                    case BoosterType.ibo_GarteniaBoost1010:          
                    case BoosterType.ibo_GarteniaBoost205:
                    case BoosterType.ibo_GarteniaBoost400V:
                        // These boosters keep the device maximum, yet still return true so that
                        // the CompactStat Plus and Multi WE overrides in GetCurrentRangeMax are
                        // skipped.
                        resultCurrentRange = deviceCurrentRange;
                        return true;
                    case BoosterType.ibo_GarteniaBoost1040:
                        // Boost1040 is not marked fixed but still takes its default maximum; it
                        // has no matching case in GetBoosterCurrentRangeMin.
                        resultCurrentRange = BoosterProperties.CurrentRangeMaxDefault;
                        return true;

                    default: break;
                }
            }
            return false;
        }

        /// <summary>
        /// Booster Type1 or Type2
        /// </summary>
        string DeviceDescription_Booster()
        {
            string result = string.Empty;
            if (HasBooster)
            {
                if (GarteniaBoosterType1) result += "+BstrI";
                else result += "+BstrII";

                if (SettingsBoosterKind) result += "40A";
                else result +="20A";
            }
            return result;
        }

        /// <summary>
        /// Compact Stat Plus
        /// </summary>
        public static bool CompactStatPlusHardwareSupported(DeviceType deviceType)
        {
            // Hardware support is decided by the device type alone; the CompactStat Plus flags
            // count only when this is true.
            return deviceType.IsCompactStat();
        }

        /// <summary>
        /// Is CompactStat Plus module is activated?
        /// </summary>
        public bool CompactStatPlusEnabled(DeviceType deviceType)
        {
            // The stored flags must also be backed by a CompactStat device type, so on any other
            // device they are ignored by every limit getter.
            return CompactStatPlusHardwareSupported(deviceType) && (CompactStatPlusType1 || CompactStatPlusType2);
        }

        /// <summary>
        /// Is CompactStat Plus module is activated?
        /// </summary>
        public bool CompactStatPlus1Activated(DeviceType deviceType)
        {
            return CompactStatPlusHardwareSupported(deviceType) && CompactStatPlusType1;
        }

        /// <summary>
        /// Is CompactStat Plus module is activated?
        /// </summary>
        public bool CompactStatPlus2Activated(DeviceType deviceType)
        {
            return CompactStatPlusHardwareSupported(deviceType) && CompactStatPlusType2;
        }

        /// <summary>
        /// Is CompactStat Plus module is activated?
        /// </summary>
        public bool CompactStatPlusType1
        {
            get { return GetCompactStatPlusType1(); }
            set { SetCompactStatPlusType1(value); }
        }

        bool GetCompactStatPlusType1()
        {
            // Type 1 is encoded as CompactStatPlus set with Type2 clear.
            return (DeviceSettingsPublic.DC.DcOptions.Options_CompactStatPlus && !DeviceSettingsPublic.DC.DcOptions.Options_Type2);
        }

        void SetCompactStatPlusType1(bool value)
        {
            // Ignored while type 2 is active. Otherwise it writes the plus flag and clears Type2,
            // so setting false turns the module off.
            if (!CompactStatPlusType2)
            {
                DeviceSettingsPublic.DC.DcOptions.Options_CompactStatPlus = value;
                DeviceSettingsPublic.DC.DcOptions.Options_Type2 = false;
            }
        }

        /// <summary>
        /// GarteniaCompactStatPlus version2 is activated?
        /// </summary>
        public bool CompactStatPlusType2
        {
            get { return GetCompactStatPlusType2(); }
            set { SetCompactStatPlusType2(value); }
        }

        bool GetCompactStatPlusType2()
        {
            return (DeviceSettingsPublic.DC.DcOptions.Options_Type2 && DeviceSettingsPublic.DC.DcOptions.Options_CompactStatPlus);
        }

        void SetCompactStatPlusType2(bool value)
        {
            // Type2 is always written, but the plus flag only when type 1 is not active. Type 1
            // active and set true: plus stays set and Type2 is set, so the module becomes type 2.
            // Type 1 active and set false: only Type2 is cleared, so type 1 stays. Type 2 active
            // and set false: both flags are cleared.
            if (!CompactStatPlusType1)
            {
                DeviceSettingsPublic.DC.DcOptions.Options_CompactStatPlus = value;
            }
            DeviceSettingsPublic.DC.DcOptions.Options_Type2 = value;
        }

        AppliedPotential GetCompactStatPlusPotentialAppliedMax()
        {
            // Type 1 allows ±20 V and type 2 ±10 V. These helpers are reached only after
            // CompactStatPlusEnabled has returned true.
            if (CompactStatPlusType1) return AppliedPotential.AP_POS_20V;
            return AppliedPotential.AP_POS_10V;
        }

        AppliedPotential GetCompactStatPlusPotentialAppliedMin()
        {
            if (CompactStatPlusType1) return AppliedPotential.AP_NEG_20V;
            return AppliedPotential.AP_NEG_10V;
        }

        AppliedCurrent GetCompactStatPlusCurrentAppliedMax()
        {
            // Type 1 limits applied current to ±0.25 A and type 2 to ±1 A; the min helper below
            // mirrors this.
            if (CompactStatPlusType1) return AppliedCurrent.AC_POS_0_250A;
            return AppliedCurrent.AC_POS_1A;
        }

        AppliedCurrent GetCompactStatPlusCurrentAppliedMin()
        {
            if (CompactStatPlusType1) return AppliedCurrent.AC_NEG_0_250A;
            return AppliedCurrent.AC_NEG_1A;
        }

        CurrentRange GetCompactStatPlusCurrentRangeMax(DeviceType deviceType, CurrentRange deviceCurrentRange)
        {
            // Type 1 tops out at the 100 mA range and type 2 at 1 A; with the module off or
            // unsupported, the device maximum is returned.
            if (CompactStatPlusEnabled(deviceType))
            {
                if (CompactStatPlusType1) return CurrentRange.CR_D_100mA;
                else if (CompactStatPlusType2) return CurrentRange.CR_D_1A;
                else return deviceCurrentRange;
            }
            return deviceCurrentRange;
        }

        PotentialRangeType GetCompactStatPlusPotentialRangeType(DeviceType deviceType, PotentialRangeType devicePotentialRangeType)
        {
            // Only type 1 changes the potential range type, to 20 V; type 2 leaves the device
            // range type as it is.
            if (CompactStatPlus1Activated(deviceType))
            {
                return PotentialRangeType.PRT_20V;
            }
            return devicePotentialRangeType;
        }

        /// <summary>
        /// CompactStatPlus1 und 2 
        /// </summary>
        string DeviceDescription_CompactStatPlus(DeviceType deviceType)
        {
            string result = string.Empty;
            if (CompactStatPlusEnabled(deviceType))
            {
                // Type 1 adds "+Plus" and type 2 adds "-PlusII" with a leading minus sign; nothing
                // is added on a device type without hardware support.
                if (CompactStatPlusType1) result = "+Plus";
                
                else if(CompactStatPlusType2) result = "-PlusII";
            }
            return result;
        }

        /// <summary>
        /// Devide settings modifies current applied, eg for CompactStat Plus
        /// </summary>
        public bool DeviceSettingsModifies_CurrentApplied(DeviceType deviceType)
        {
            // True exactly when GetCurrentAppliedMax/Min take a branch other than returning the
            // device value.
            return HasBooster || CompactStatPlusEnabled(deviceType);
        }

        /// <summary>
        /// Current applied result
        /// </summary>
        public AppliedCurrent GetCurrentAppliedMax(DeviceType deviceType, AppliedCurrent deviceAppliedCurrent)
        {
            // Booster limits win over CompactStat Plus; with neither active, the device's own
            // limit is returned unchanged.
            if (HasBooster) return GetBoosterCurrentAppliedMax();
            else if (CompactStatPlusEnabled(deviceType)) return GetCompactStatPlusCurrentAppliedMax();
            else return deviceAppliedCurrent;
        }

        /// <summary>
        /// Current applied result
        /// </summary>
        public AppliedCurrent GetCurrentAppliedMin(DeviceType deviceType, AppliedCurrent deviceAppliedCurrent)
        {
            if (HasBooster) return GetBoosterCurrentAppliedMin();
            else if (CompactStatPlusEnabled(deviceType)) return GetCompactStatPlusCurrentAppliedMin();
            else return deviceAppliedCurrent;
        }

        /// <summary>
        /// Devide settings modifies currentRange
        /// </summary>
        public bool DeviceSettingsModifies_CurrentRangeMax(DeviceType deviceType)
        {
            // Covers the three sources GetCurrentRangeMax can consult: booster, CompactStat Plus
            // and Multi WE.
            return HasBooster || CompactStatPlusEnabled(deviceType) || MultiWeUserEnabled;
        }

        /// <summary>
        /// Devide settings modifies currentRange
        /// </summary>
        public bool DeviceSettingsModifies_CurrentRangeMin()
        {
            // CompactStat Plus is not included here because GetCurrentRangeMin considers only a
            // booster and Multi WE.
            return HasBooster || MultiWeUserEnabled;
        }

        /// <summary>
        /// Final result for current range max
        /// </summary>
        public CurrentRange GetCurrentRangeMax(DeviceType deviceType, CurrentRange deviceCurrentRange)
        {
            CurrentRange result = deviceCurrentRange;

            // A booster that handles the range (returns true) wins outright; only otherwise are
            // CompactStat Plus and then Multi WE tried. Example: WE04 on, with no booster and no
            // CompactStat Plus, gives CR_D_1mA.
            if (!GetBoosterCurrentRangeMax(deviceCurrentRange, ref result))
            {
                if (CompactStatPlusEnabled(deviceType))
                {
                    result = GetCompactStatPlusCurrentRangeMax(deviceType, deviceCurrentRange);
                }
                else if (MultiWeUserEnabled)
                {
                    result = MultiWECurrentRangeMax(deviceCurrentRange);
                }
            }
            return result;
        }

        /// <summary>
        /// Final result for current range min
        /// </summary>
        public CurrentRange GetCurrentRangeMin(CurrentRange deviceCurrentRangeReal)
        {
            CurrentRange result = deviceCurrentRangeReal;

            // Same pattern as the max. Any booster that returns true, even one keeping the device
            // range, prevents the Multi WE minimum from being applied.
            if (!GetBoosterCurrentRangeMin(deviceCurrentRangeReal, ref result))
            {
                if (MultiWeUserEnabled)
                    result = MultiWECurrentRangeMin(deviceCurrentRangeReal);
            }
            return result;
        }

        /// <summary>
        /// E50 activation not used anymore! I keep it for reference in old code
        /// 
        /// Extends the voltage range to +/- 80V, the others E[-120; +120]
        /// </summary>
        [Obsolete("To be removed")]
        public bool E50ModuleUserEnabled
        {
            // Still read by the description, potential-applied and range-string methods, so
            // setting it changes their results.
            get { return DeviceSettingsPublic.DC.DcOptions.Options_E50; }
            set { DeviceSettingsPublic.DC.DcOptions.Options_E50 = value; }
        }

        /// <summary>
        /// Potential for E50 module
        /// </summary>
        static float E50V_PotentialValue(float value)
        {
            // Example: a device value of 10 gives 0.2, and -10 gives -0.2.
            return value / 50;
        }

        /// <summary>
        /// E50 Module activate
        /// </summary>
        string DeviceDescription_E50Module()
        {
            string result = string.Empty;
            if (E50ModuleUserEnabled)
                result += "+E50";
            return result;
        }

        /// <summary>
        /// Extends the voltage range by a factor of two or sets the range from [-100;+200]
        /// </summary>
        public bool EDoublerUserEnabled
        {
            get { return DeviceSettingsPublic.DC.DcOptions.Options_EDoubler; }
            set { DeviceSettingsPublic.DC.DcOptions.Options_EDoubler = value; }
        }

        /// <summary>
        /// Potential EDoubler
        /// </summary>
        static float Edoubler_PotentialValue(float value)
        {
            // Example: 10 gives 20, and -10 gives -20, so the sign of a minimum is kept.
            return value * 2;
        }

        /// <summary>
        /// EDoubler Activated
        /// </summary>
        string DeviceDescription_EDoubler()
        {
            string result = string.Empty;
            if (EDoublerUserEnabled) result += "+EdblX100";
            return result;
        }

        /// <summary>
        /// Extends the voltageh range by a factor of 5 (-500V; +500V)
        /// </summary>
        public bool Extender50VUserEnabled
        {
            get { return DeviceSettingsPublic.DC.DcUserOptions.UserOptions_Ext50V; }
            set { DeviceSettingsPublic.DC.DcUserOptions.UserOptions_Ext50V = value; }
        }

        /// <summary>
        /// Potential 50V extender
        /// </summary>
        static float Extender50V_PotentialValue(float value)
        {
            // Example: 10 gives 50, and -10 gives -50.
            return value * 5;
        }


        /// <summary>
        /// eExtender 50V Activated?
        /// </summary>
        string DeviceDescription_Extender50V()
        {
            string result = string.Empty;
            if (Extender50VUserEnabled)
                result += "+eExtender 50V";
            return result;
        }

        /// <summary>
        /// Multi WE activated?
        /// </summary>
        public bool MultiWeUserEnabled
        {
            // True if either Multi WE variant is active. We32UserEnabled reads false while WE04 is
            // on, so the two are never reported active together.
            get { return (We32UserEnabled || We04UserEnabled); }
        }

        /// <summary>
        /// Multi WE 32 Activated?
        /// </summary>
        public bool We32UserEnabled
        {
            // Reads false whenever WE04 is on, even if the WE32 flag is stored, while the setter
            // writes the raw flag; a value just written may therefore not read back.
            get { return (DeviceSettingsPublic.DC.DcOptions.Options_WE32 && !We04UserEnabled); }
            set { DeviceSettingsPublic.DC.DcOptions.Options_WE32 = value; }
        }

        /// <summary>
        /// Multi WE 32 4xWE Activated?
        /// </summary>
        public bool We04UserEnabled
        {
            get { return DeviceSettingsPublic.DC.DcExtraOptions.ExtraOptions_We04Enabled; }
            set { DeviceSettingsPublic.DC.DcExtraOptions.ExtraOptions_We04Enabled = value; }
        }

        /// <summary>
        /// Multi WE 32 extended channel number
        /// </summary>
        public ushort We32NumberOfDevices
        {
            get { return DeviceSettingsPublic.DC.DcExtraOptions.ExtraOptions_NumberOfConnectedWe32; }
            set { DeviceSettingsPublic.DC.DcExtraOptions.ExtraOptions_NumberOfConnectedWe32 = value; }
        }

        /// <summary>
        /// Multi WE 32 HiSens connected
        /// </summary>
        public bool We32HiSensConnected
        {
            get { return DeviceSettingsPublic.DC.We32HiSensConnected; }
        }

        /// <summary>
        /// Multi WE 32 HiSens Value
        /// </summary>
        public ushort We32HiSensValues
        {
            get { return DeviceSettingsPublic.DC.DcExtraOptions.ExtraOptions_HiSens32Values; }
            set { DeviceSettingsPublic.DC.DcExtraOptions.ExtraOptions_HiSens32Values = value; }
        }

        /// <summary>
        /// Multi WE 32 HiSens Value current range
        /// </summary>
        public CurrentRange We32HiSensCurrentRange
        {
            get { return DeviceSettingsPublic.DC.We32HiSensCurrentRange; }
        }

        /// <summary>
        /// Number of channels
        /// </summary>
        public int GetMultiWeChannels()
        {
            int result = 1;
            if (We04UserEnabled) result = 4;
            else if (We32UserEnabled) result = DeviceSettingsPublic.DC.DcExtraOptions.ExtraOptions_NumberOfConnectedWe32 * 32 + 32;
            return result;
        }

        /// <summary>
        /// Current range for WE32
        /// </summary>
        CurrentRange MultiWECurrentRangeMax(CurrentRange deviceCurrentRange)
        {
            if (MultiWeUserEnabled)
            {
                if (We32UserEnabled)
                {
                    // With a HiSens WE32 unit connected, the range comes from the store; otherwise
                    // both variants use CR_D_1mA.
                    if (We32HiSensConnected) return We32HiSensCurrentRange;
                    else return CurrentRange.CR_D_1mA;
                }

                else if (We04UserEnabled)
                {
                    return CurrentRange.CR_D_1mA;
                }

                else return deviceCurrentRange;
            }
            return deviceCurrentRange;
        }

        /// <summary>
        /// Current range for WE32
        /// </summary>
        CurrentRange MultiWECurrentRangeMin(CurrentRange deviceCurrentRange)
        {
            // WE32 checks for a connected HiSens unit first, then the HiSens switch, and falls
            // back to 10 nA; WE04 uses only the HiSens switch.
            if (We32UserEnabled)
            {
                if (We32HiSensConnected) return We32HiSensCurrentRange;
                if (HiSensEnabled) return CurrentRange.CR_D_1pA; // Multi WE 32  HiSens minimum current = 1pA 
                return CurrentRange.CR_D_10nA; // Multi WE 32 minimum current = 10nA
            }

            else if (We04UserEnabled)
            {
                if (HiSensEnabled) return CurrentRange.CR_D_1pA; // Multi WE 04  HiSens minimum current = 1pA 
                return CurrentRange.CR_D_10nA; // Multi WE 04 minimum current = 10nA
            }

            else return deviceCurrentRange;
        }

        /// <summary>
        /// Multi WE 32
        /// </summary>
        string DeviceDescription_MultiWEDevice()
        {
            string result = string.Empty;
            // The WE32 tag wins, and because We32UserEnabled is false while WE04 is on, the two
            // tags never both appear.
            if (We32UserEnabled) result += "+WE32";
            else if (We04UserEnabled) result += "+WE04";

            return result;
        }

        /// <summary>
        /// Extra OptionI: External Bipotentiostat device
        /// </summary>
        public bool ExternalBipotentiostatUserEnabled
        {
            get { return DeviceSettingsPublic.DC.DcOptions.Options_ExtBiPot; }
            set { DeviceSettingsPublic.DC.DcOptions.Options_ExtBiPot = value; }
        }

        /// <summary>
        /// Extended range 20V or 10V
        /// </summary>
        public bool ExtendedRangeUserEnabled
        {
            // Stored XR20V flag; GetPotentialAppliedMax/Min take their own extendedRange argument
            // instead of reading this property.
            get { return DeviceSettingsPublic.DC.DcOptions.Options_XR20V; }
            set { DeviceSettingsPublic.DC.DcOptions.Options_XR20V = value; }
        }

        /// <summary>
        /// Customer specific setting: Plate measurement on terminal A and B
        /// </summary>
        public bool MeaUserEnabled
        {
            get { return DeviceSettingsPublic.DC.DcUserOptions.UserOptions_MEA; }
            set { DeviceSettingsPublic.DC.DcUserOptions.UserOptions_MEA = value; }
        }

        /// <summary>
        /// Obsolete see SettingsComCompact
        /// </summary>
        bool Compact8V
        {
            get { return DeviceSettingsPublic.DC.DcOptions.Options_Compact8V; }
            set { DeviceSettingsPublic.DC.DcOptions.Options_Compact8V = value; }
        }

        /// <summary>
        /// Stop short/long notification sounds
        /// </summary>
        public bool EnvAudioOff
        {
            get { return DeviceSettingsPublic.DC.DcOptions.Options_AudioOff; }
            set { DeviceSettingsPublic.DC.DcOptions.Options_AudioOff = value; }
        }

        /// <summary>
        /// Floating default activated
        /// </summary>
        public bool FloatingDefaultUserEnabled
        {
            get { return DeviceSettingsPublic.DC.DcUserOptions.UserOptions_FloatingDef; }
            set { DeviceSettingsPublic.DC.DcUserOptions.UserOptions_FloatingDef = value; }
        }

        /// <summary>
        /// Activates HiSens
        /// </summary>
        public bool HiSensEnabled
        {
            get { return GetHiSens(); }
            // The setter stores the raw request; the getter may override it.
            set { _hiSens = value; }
        }

        bool GetHiSens()
        {
            bool result = _hiSens; // result from Settings:
            // An active WE32 forces HiSens off on read without changing _hiSens, so the stored
            // choice returns once WE32 is disabled.
            if (We32UserEnabled) result = false;  // WE32 does not work with HiSens 
            return result;
        }

        /// <summary>
        /// GarteniaPDA Activated y/n per network device
        /// </summary>
        public bool PdaUserEnabled
        {
            get { return _PdaUserEnabled; }
            set { _PdaUserEnabled = value; }
        }

        /// <summary>
        /// Number of PDA WE
        /// </summary>
        public int PdaCount
        {
            get { return _PdaCount; }
            set { _PdaCount = value; }
        }

        // POTENTIAL SETTINGS

        /// <summary>
        /// Devide settings modifies potential applied
        /// </summary>
        public bool DeviceSettingsModifies_PotentialApplied(DeviceType deviceType)
        {
            // True for every option that GetPotentialAppliedMax/Min would apply in place of the
            // device value.
            return (HasBooster || CompactStatPlusEnabled(deviceType) || Extender50VUserEnabled || EDoublerUserEnabled || E50ModuleUserEnabled);
        }

        /// <summary>
        /// Get max applied potential
        /// </summary>
        public float GetPotentialAppliedMax(float deviceValue, DeviceType deviceType, bool extendedRange)
        {
            // The order decides which option applies when several are on: booster, CompactStat
            // Plus, 50V extender, E-doubler, E50. Booster and CompactStat Plus return fixed enum
            // limits, while the others scale deviceValue; for example, 10 with the 50V extender
            // gives 50. extendedRange affects only the booster branch.
            if (HasBooster) return GetBoosterPotentialAppliedMax(extendedRange).GetFloatValue();
            else if (CompactStatPlusEnabled(deviceType)) return GetCompactStatPlusPotentialAppliedMax().GetFloatValue();
            else if (Extender50VUserEnabled) return Extender50V_PotentialValue(deviceValue);
            else if (EDoublerUserEnabled) return Edoubler_PotentialValue(deviceValue);
            else if (E50ModuleUserEnabled) return E50V_PotentialValue(deviceValue);
            else return deviceValue;
        }

        /// <summary>
        /// Get Min applied potential
        /// </summary>
        public float GetPotentialAppliedMin(float deviceValue, DeviceType deviceType, bool extendedRange)
        {
            // Same precedence as the max. The scaling helpers keep the sign, so a device minimum
            // of -10 becomes -20 with the E-doubler.
            if (HasBooster) return  GetBoosterPotentialAppliedMin(extendedRange).GetFloatValue();
            else if (CompactStatPlusEnabled(deviceType)) return GetCompactStatPlusPotentialAppliedMin().GetFloatValue();
            else if (Extender50VUserEnabled) return Extender50V_PotentialValue(deviceValue);
            else if (EDoublerUserEnabled) return Edoubler_PotentialValue(deviceValue);
            else if (E50ModuleUserEnabled) return E50V_PotentialValue(deviceValue);
            else return deviceValue;
        }

        // POTENTIAL RANGE

        /// <summary>
        /// Devide settings modifies potential range type
        /// </summary>
        public bool DeviceSettingsModifies_PotentialRangeType(DeviceType deviceType)
        {
            // True for Boost1001 or Boost205, or for CompactStat Plus type 1 on a supported
            // device.
            return BoosterModifies_PotentialRange || CompactStatPlus1Activated(deviceType);
        }

        /// <summary>
        /// The resulting potential range type
        /// </summary>
        public PotentialRangeType GetPotentialRangeType(DeviceType deviceType, PotentialRangeType devicePotentialRangeType)
        {
            PotentialRangeType result = devicePotentialRangeType;
            // A range-changing booster comes first, as in the applied-potential limits; otherwise
            // CompactStat Plus type 1 gives PRT_20V.
            if (BoosterModifies_PotentialRange)
            {
                result = GetPotentialRangeType_Booster(devicePotentialRangeType);
            }
            else if (CompactStatPlus1Activated(deviceType)) result = GetCompactStatPlusPotentialRangeType(deviceType, result);
            return result;
        }

        // STRINGS OF POTENTIAL RANGE LIST

        public bool DeviceSettingsModifies_PotentialRangeStrings()
        {
            // With none of these three options on, GetPotentialRangeStrings returns an empty list.
            return (E50ModuleUserEnabled || Extender50VUserEnabled || EDoublerUserEnabled);
        }

        /// <summary>
        /// Get potential range strings
        /// </summary>
        public List<string> GetPotentialRangeStrings(PotentialRangeType devicePotentialRangeType, bool extendedRangeSupported, bool extendedRangeActivated)
        {
            List<string> strs = new();
            // Walks the device type's range list and keeps the items that ShouldItemBeAdded
            // accepts for the two extended-range flags. Each kept item is converted by the first
            // active option: E50, then the 50V extender, then the E-doubler. E50 comes first here,
            // whereas GetPotentialAppliedMax checks it last.
            foreach (PotentialRangeTypeItem item in devicePotentialRangeType.GetPotentialRangeList())
            {
                if (item.ShouldItemBeAdded(extendedRangeSupported, extendedRangeActivated))
                {
                    if (E50ModuleUserEnabled)
                    {
                        strs.Add(item.PotentialRange.Convert_E50());
                    }
                    else if (Extender50VUserEnabled)
                    {
                        strs.Add(item.PotentialRange.Convert_50V());
                    }
                    else if (EDoublerUserEnabled)
                    {
                        strs.Add(item.PotentialRange.Convert_EDoubler());
                    }
                }
            }
            // Empty when no conversion option is active, even if the device list has items.
            return strs;
        }

        /// <summary>
        /// Stack analyer
        /// </summary>
        public bool StackAnalyser
        {
            get { return DeviceSettingsPublic.DC.DcUserOptions.UserOptions_StackAnalyser; }
            set { DeviceSettingsPublic.DC.DcUserOptions.UserOptions_StackAnalyser = value; }
        }
    }
}
