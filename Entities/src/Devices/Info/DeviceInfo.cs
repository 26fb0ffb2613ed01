/*
 * Combines one instrument's fixed hardware description, its stored configuration flags and its
 * user settings, and answers what the model can do and which options may be switched on. The
 * constructor looks up DeviceHardwareProperties from the DeviceType and builds DeviceSettings from
 * the public settings struct. Every later getter reads from those two objects and from
 * DeviceConfiguration. Most options follow one pattern: a HwSupported check from hardware, a
 * HwDefault that also requires support, and an Activated property. Its getter ANDs support with
 * the stored flag, and its setter stores false where support is missing. Limits for methods, such
 * as current ranges, applied potential and scan rates, start from hardware values and may be
 * replaced by DeviceSettings.
 */
using System;
using System.Collections.Generic;
using Entities.Devices.Configuration;
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.HardwareProperties;
using Entities.Devices.Settings;
using Entities.Devices.Settings.PublicVariables;
using Entities.Enums;

namespace Entities.Devices.Info
{
	/// <summary>
	/// Options are stored in three places. Configuration options go to DeviceConfiguration, and
	/// module, booster and user options go to DeviceSettings. WE2 as analog output, potential at
	/// WE2 and floating mode live only in private fields of this object, so none of the other two
	/// objects ever sees them.
	/// </summary>
	public class DeviceInfo
	{
		#region New DeviceInfo line
		#region Constructor
		/// <summary>
		/// Hardware properties here depend on deviceType alone. Per-unit differences reach this
		/// object only through deviceConfiguration and publicVariables.
		/// </summary>
		public DeviceInfo(
			DeviceType deviceType, 
			DeviceConfiguration deviceConfiguration, 
			DeviceSettingsPublicDataStruct publicVariables
			)
		{
			DeviceType = deviceType;
			DeviceConfiguration = deviceConfiguration;
			DeviceHardwareProperties = HardwareProperties.DevicePropertiesHelperMethods.GetDeviceProperties(deviceType);
			// DeviceSettings is built here from the struct. GetDeviceSettingsPublicDataStruct and
			// the PublicDc option getters at the end read back from this object, so values changed
			// through the setters below show up there.
			DeviceSettings = new DeviceSettings(publicVariables);
		}
		public readonly DeviceType DeviceType;
		#endregion Constructor
		private readonly DeviceConfiguration DeviceConfiguration;
		public readonly DeviceHardwareProperties DeviceHardwareProperties;
        #endregion New DeviceInfo line
        /// <summary>
        /// Holds the user-selectable module, booster and extra option state. The Enabled and
        /// Activated pairs for modules read and write here rather than in DeviceConfiguration.
        /// </summary>
        private readonly DeviceSettings DeviceSettings;

		#region Device class
		public string DeviceName
		{
			get
			{
				return DeviceHardwareProperties.DeviceName;
			}
		}
		public ControllerType ControllerType
		{
			get
			{
				return DeviceHardwareProperties.ControllerType;
			}
		}
		#endregion Device class
		#region Device Configuration
		/// <summary>
		/// The four config accessors forward to DeviceConfiguration and give each of its two config
		/// values both as text and as an integer.
		/// </summary>
		public string GetConfig1()
		{
			return DeviceConfiguration.Config1_Str();
		}
		public int GetConfig1_Int()
        {
			return DeviceConfiguration.Config1_int();
		}
		public string GetConfig2()
		{
			return DeviceConfiguration.Config2_Str();
		}
		public int GetConfig2_Int()
        {
			return DeviceConfiguration.Config2_int();
		}
		public string GetExtraDeviceName_Maintenance()
		{
			return "";
		}
		/// <summary>
		/// Builds the suffix in a fixed order: first the configuration part, then the settings
		/// description for this DeviceType, then the demo part. Each piece is appended as returned.
		/// </summary>
		public string GetExtraDeviceName()
		{
			string ExtraDeviceName = "";
			ExtraDeviceName = ExtraDeviceName + DeviceConfiguration.GetExtraDeviceName();
			ExtraDeviceName = ExtraDeviceName + DeviceSettings.DeviceDescription_DeviceSettings(DeviceType);
			ExtraDeviceName = ExtraDeviceName + DeviceConfiguration.GetExtraDeviceName_Demo(); ;

			return ExtraDeviceName;
		}
		#endregion Device Configuration
		#region Device Settings
		/// <summary>
		/// Read-only here. GetConnectToHwSupported compares it with two booster types that force
		/// ConnectTo support on.
		/// </summary>
		public BoosterType BoosterTypeDevice
        {
			get
            {
				return DeviceSettings.BoosterTypeDevice;
            }
        }

		/// <summary>
		/// Besides being exposed, this flag switches GetDirectConnectStateType to the settings'
		/// state type. GetConnectToHwSupported uses the DeviceSettings flag itself to turn
		/// ConnectTo off.
		/// </summary>
		public bool HasBooster
        {
			get
            {
				return DeviceSettings.HasBooster;
            }
        }

		/// <summary>
		/// The boolean booster flags in this group pass straight through to DeviceSettings with no
		/// hardware or mutual-exclusion checks. The first is read-only; the other three also have
		/// setters.
		/// </summary>
		public bool GarteniaBoosterSettingsType
        {
			get
            {
				return GetGarteniaBoosterSettingsType();
            }
        }

		public bool GetGarteniaBoosterSettingsType()
        {
			return DeviceSettings.GarteniaBoosterType;
		}

		public bool GarteniaBoosterSettingsType1
        {
			get
            {
				return GetGarteniaBoosterSettingsType1();
            }
			set
            {
				SetGarteniaBoosterSettingsType1(value);
            }
        }

		private bool GetGarteniaBoosterSettingsType1()
        {
			return DeviceSettings.GarteniaBoosterType1;
		}

		private void SetGarteniaBoosterSettingsType1(bool value)
        {
			DeviceSettings.GarteniaBoosterType1 = value;
        }

		public bool GarteniaBoosterSettingsType2
        {
			get
            {
				return GetGarteniaBoosterSettingsType2();
            }
			set
            {
				SetGarteniaBoosterSettingsType2(value);
            }
        }

		private bool GetGarteniaBoosterSettingsType2()
        {
			return DeviceSettings.GarteniaBoosterType2;
		}

		private void SetGarteniaBoosterSettingsType2(bool value)
        {
			DeviceSettings.GarteniaBoosterType2 = value;
		}

		public bool GarteniaBoosterKind
        {
			get
            {
				return GetGarteniaBoosterKind();
            }
			set
            {
				SetGarteniaBoosterKind(value);
            }
        }

		private bool GetGarteniaBoosterKind()
        {
			return DeviceSettings.GarteniaBoosterKind;
		}

		private void SetGarteniaBoosterKind(bool value)
        {
			DeviceSettings.GarteniaBoosterKind = value;
		}

		/// <summary>
		/// Writable without checks. Any value other than ibo_None makes
		/// SettingsBoosterStackedEnabled true and so lets SettingsBoosterStacked be written.
		/// </summary>
		public BoosterType BoosterTypeExternal
        {
			get
            {
				return GetBoosterTypeExternal();
            }
			set
            {
				SetBoosterTypeExternal(value);
            }
        }

		private BoosterType GetBoosterTypeExternal()
        {
			return DeviceSettings.BoosterTypeExternal;
		}

		private void SetBoosterTypeExternal(BoosterType value)
        {
			DeviceSettings.BoosterTypeExternal = value;
		}

		public bool SettingsBoosterStackedEnabled
		{
			get
			{
				return BoosterTypeExternal != BoosterType.ibo_None;
			}
		}

		/// <summary>
		/// The getter returns the stored value whether or not stacking is currently enabled. A flag
		/// stored as true while an external booster was set therefore still reads true after
		/// BoosterTypeExternal returns to ibo_None.
		/// </summary>
		public bool SettingsBoosterStacked
        {
			get
            {
				return DeviceSettings.SettingsBoosterStacked;
            }
			set
            {
				SetSettingsBoosterStackedEnabled(value);
            }
        }

		/// <summary>
		/// When stacking is not enabled the write is dropped, not replaced by false, so the
		/// previous stored value remains.
		/// </summary>
		private void SetSettingsBoosterStackedEnabled(bool value)
        {
			if (SettingsBoosterStackedEnabled)
				DeviceSettings.SettingsBoosterStacked = value;
		}

		/// <summary>
		/// Stored directly in DeviceSettings with no booster or hardware condition.
		/// </summary>
		public bool HighSpeedGStatMode
        {
			get
            {
				return DeviceSettings.SettingsBoosterHighSpeedGStatMode;
            }
			set
            {
				DeviceSettings.SettingsBoosterHighSpeedGStatMode = value;
            }
        }

		/// <summary>
		/// Passed to DeviceSettings unchanged; no range check is made here.
		/// </summary>
		public float MaxBoosterCurrent
        {
			get
            {
				return DeviceSettings.MaxBoosterCurrent;
            }
			set
            {
				DeviceSettings.MaxBoosterCurrent = value;
            }
        }
		/// <summary>
		/// Resets every DeviceConfiguration option to its hardware default. These lines bypass the
		/// Activated setters. Each HwDefault already ANDs support with the model default, so an
		/// unsupported option is still written as false. DeviceSettings values such as modules,
		/// boosters and user flags are not touched.
		/// </summary>
		public void FillDefaults()
		{
			DeviceConfiguration.LinearScanEnabled = LinearScanHwDefault;
			DeviceConfiguration.BipotentiostatEnabled = BipotentiostatHwDefault;
			DeviceConfiguration.ImpedanceEnabled = ImpedanceHwDefault;
			DeviceConfiguration.GarteniaCompactStatEnabled = GarteniaCompactStatHwDefault;
			DeviceConfiguration.CoulometerEnabled = CouloMeterHwDefault;
			DeviceConfiguration.HiSensEnabled = HiSensHwDefault;
			DeviceConfiguration.DemoDeviceActive = DemoDeviceHwDefault;
			DeviceConfiguration.Impedance1MhzEnabled = Impedance1MHzHwDefault;
			DeviceConfiguration.Config20VEnabled = Config20VHwDefault;
			DeviceConfiguration.XrEnabled = XrHwDefault;
			DeviceConfiguration.SModule_5A = ComplianceConfigHwDefault;
			DeviceConfiguration.VertexIOEnabled = VertexIOHwDefault;
			DeviceConfiguration.Vertex10AEnabled = Vertex10AHwDefault;
			DeviceConfiguration.AtmelEnable18Bit = Atmel18BitHwDefault;
			DeviceConfiguration.DemoStatProEnabled = DemoStatProHwDefault;
		}

		#endregion Device Settings
		#region DeviceConfiguration
		/// <summary>
		/// Static label for the option. Only the 20 V and compliance labels are instance members;
		/// the compliance label is built from DeviceType.
		/// </summary>
		public static string LinearScanDescription
		{ 
			get
			{
				return "True linear Scan";
			}
		}
		/// <summary>
		/// Pattern shared by the configuration options below. Take a flag stored as true on a model
		/// whose hardware lacks the option. LinearScanActivated still reads false, because the
		/// getter ANDs support with the stored flag.
		/// </summary>
		public bool LinearScanHwSupported
		{
			get
			{
				return DeviceHardwareProperties.LinScanHwSupported;
			}
		}
		public bool LinearScanHwDefault
        {
			get
            {
				// Requiring support here means a hardware default of true on an unsupported model
				// still yields false, which is what FillDefaults writes.
				return LinearScanHwSupported && DeviceHardwareProperties.LinScanDefault;
            }
        }

		public bool LinearScanActivated
		{
			get
			{
				return GetLinScanActivated();
			}
			set
			{
				SetLinScanActivated(value);
			}
		}
		private bool GetLinScanActivated()
		{
			return LinearScanHwSupported && DeviceConfiguration.LinearScanEnabled;
		}
		/// <summary>
		/// Storing false instead of ignoring the write keeps the stored flag false on unsupported
		/// hardware. A true written on such a model leaves LinearScanEnabled false.
		/// </summary>
		private void SetLinScanActivated(bool value)
		{
			if (LinearScanHwSupported)
				DeviceConfiguration.LinearScanEnabled = value;
			else
				DeviceConfiguration.LinearScanEnabled = false;
		}

		public static string BipotentiostatDescription
        {
			get
            {
				return "BiStat";
            }
        }		
		public bool BipotentiostatHwSupported
        {
			get
            {
				return DeviceHardwareProperties.BipotentiostatHwSupported;
            }
        }
		public bool BipotentiostatHwDefault
        {
			get
            {
				return BipotentiostatHwSupported && DeviceHardwareProperties.BipotentiostatDefault;
            }
        }
		
		public bool BipotentiostatActivated
		{
			get
			{
				return GetBiStatActivated();
			}
			set
			{
				SetBiStatActivated(value);
			}
		}
		private bool GetBiStatActivated()
		{
			return BipotentiostatHwSupported && DeviceConfiguration.BipotentiostatEnabled;
		}
		/// <summary>
		/// Same clamp as linear scan. BipotentiostatActivated is also passed to
		/// GetDirectConnectStates, so this flag changes the direct-connect choices offered.
		/// </summary>
		private void SetBiStatActivated(bool value)
		{
			if (BipotentiostatHwSupported)
				DeviceConfiguration.BipotentiostatEnabled = value;
			else
				DeviceConfiguration.BipotentiostatEnabled = false;
		}

		public static string ImpedanceDescription
		{
			get
			{
				return "fra";
			}
		}
		public bool ImpedanceHwSupported
		{
			get
			{
				return DeviceHardwareProperties.ImpedanceHwSupported;
			}
		}
		public bool ImpedanceHwDefault
		{
			get
			{
				return ImpedanceHwSupported && DeviceHardwareProperties.ImpedanceDefault;
			}
		}
		public bool ImpedanceActivated
		{
			get
			{
				return GetImpedanceActivated();
			}
			set
			{
				SetImpedanceActivated(value);
			}
		}
		private bool GetImpedanceActivated()
		{
			return ImpedanceHwSupported && DeviceConfiguration.ImpedanceEnabled;
		}
		private void SetImpedanceActivated(bool value)
		{
			if (ImpedanceHwSupported)
				DeviceConfiguration.ImpedanceEnabled = value;
			else
				DeviceConfiguration.ImpedanceEnabled = false;
		}

		public static string GarteniaCompactStatDescription
		{
			get
			{
				return "ICS";
			}
		}
		public bool GarteniaCompactStatHwSupported
		{
			get
			{
				return DeviceHardwareProperties.IcsHwSupported;
			}
		}
		public bool GarteniaCompactStatHwDefault
		{
			get
			{
				return GarteniaCompactStatHwSupported && DeviceHardwareProperties.IcsDefault;
			}
		}
		public bool GarteniaCompactStatActivated
		{
			get
			{
				return GetGarteniaCompactStatActivated();
			}
			set
			{
				SetGarteniaCompactStatActivated(value);
			}
		}
		private bool GetGarteniaCompactStatActivated()
		{
			return GarteniaCompactStatHwSupported && DeviceConfiguration.GarteniaCompactStatEnabled;
		}
		private void SetGarteniaCompactStatActivated(bool value)
		{
			if (GarteniaCompactStatHwSupported)
				DeviceConfiguration.GarteniaCompactStatEnabled = value;
			else
				DeviceConfiguration.GarteniaCompactStatEnabled = false;
		}

		public static string CouloMeterDescription
		{
			get
			{
				return "coulometer";
			}
		}
		public bool CouloMeterHwSupported
		{
			get
			{
				return DeviceHardwareProperties.CouloMeterHwSupported;
			}
		}
		public bool CouloMeterHwDefault
		{
			get
			{
				return CouloMeterHwSupported && DeviceHardwareProperties.CouloMeterDefault;
			}
		}
		public bool CouloMeterActivated
		{
			get
			{
				return GetCouloMeterActivated();
			}
			set
			{
				SetCouloMeterActivated(value);
			}
		}
		private bool GetCouloMeterActivated()
		{
			return CouloMeterHwSupported && DeviceConfiguration.CoulometerEnabled;
		}
		private void SetCouloMeterActivated(bool value)
		{
			if (CouloMeterHwSupported)
				DeviceConfiguration.CoulometerEnabled = value;
			else
				DeviceConfiguration.CoulometerEnabled = false;
		}

		/// <summary>
		/// HiSens has three layers. First comes hardware support, then the configuration flag
		/// exposed as HiSensEnabled, and then the settings flag exposed as HiSensActivated.
		/// </summary>
		[Obsolete("HiSens should always be enabled (see IVS5-239)")]
		public static string HiSensDescription
		{
			get
			{
				return "HiSens";
			}
		}

		[Obsolete("HiSens should always be enabled (see IVS5-239)")]
		public bool HiSensHwSupported
		{
			get
			{
				return DeviceHardwareProperties.HiSensHwSupported;
			}
		}
		[Obsolete("HiSens should always be enabled (see IVS5-239)")]
		public bool HiSensHwDefault
		{
			get
			{
				// Used by FillDefaults to seed DeviceConfiguration.HiSensEnabled.
				return HiSensHwSupported && DeviceHardwareProperties.HiSensDefault;
			}
		}

		[Obsolete("HiSens should always be enabled (see IVS5-239)")]
		public bool HiSensEnabled		{			get			{				return GetHiSensEnabled();			}			set			{				SetHiSensEnabled(value);			}		}		
		/// <summary>
		/// The middle HiSens layer: hardware support ANDed with the configuration flag.
		/// </summary>
		private bool GetHiSensEnabled()		{			return HiSensHwSupported && DeviceConfiguration.HiSensEnabled;		}
		/// <summary>
		/// On unsupported hardware this setter leaves DeviceConfiguration.HiSensEnabled as it was
		/// rather than writing false. Reads still give false through GetHiSensEnabled.
		/// </summary>
		private void SetHiSensEnabled(bool value)		{			if (HiSensHwSupported)				DeviceConfiguration.HiSensEnabled = value;		}		[Obsolete("HiSens should always be enabled (see IVS5-239)")]
#pragma warning disable CS0618 // Type or member is obsolete
		public bool HiSensActivated		{			get			{				return GetHiSensActivated();			}			set			{				SetHiSensActivated(value);			}		}
#pragma warning restore CS0618 // Type or member is obsolete
		/// <summary>
		/// True only when the configuration layer is on and the settings flag is set.
		/// GetCurrentRangeMinDirect uses it to pick the HiSens lowest range.
		/// </summary>
		private bool GetHiSensActivated()
		{
			return HiSensEnabled && DeviceSettings.HiSensEnabled;
		}
		/// <summary>
		/// While HiSensEnabled is false the write is ignored, and the settings flag keeps its
		/// previous value.
		/// </summary>
		private void SetHiSensActivated(bool value)
		{
			if (HiSensEnabled)
				DeviceSettings.HiSensEnabled = value;
		}


		public static string DemoDeviceDescription
		{
			get
			{
				return "Gartenia Demo Device";
			}
		}
		public bool DemoDeviceHwSupported
		{
			get
			{
				return DeviceHardwareProperties.DemoDeviceHwSupported;
			}
		}
		public bool DemoDeviceHwDefault
		{
			get
			{
				return DemoDeviceHwSupported && DeviceHardwareProperties.DemoDeviceDefault;
			}
		}
		public bool DemoDeviceActivated
		{
			get
			{
				return GetDemoDeviceActivated();
			}
			set
			{
				SetDemoDeviceActivated(value);
			}
		}
		private bool GetDemoDeviceActivated()
		{
			return DemoDeviceHwSupported && DeviceConfiguration.DemoDeviceActive;
		}
		/// <summary>
		/// Demo mode follows the same clamp. It is stored as DemoDeviceActive, and the demo part of
		/// GetExtraDeviceName comes from the same DeviceConfiguration.
		/// </summary>
		private void SetDemoDeviceActivated(bool value)
		{
			if (DemoDeviceHwSupported)
				DeviceConfiguration.DemoDeviceActive = value;
			else
				DeviceConfiguration.DemoDeviceActive = false;
		}

		public static string Impedance1MHzDescription
		{
			get
			{
				return "FRA_1MHz";
			}
		}
		public bool Impedance1MHzHwSupported
		{
			get
			{
				return DeviceHardwareProperties.Impedance1MHzHwSupported;
			}
		}
		public bool Impedance1MHzHwDefault
		{
			get
			{
				return Impedance1MHzHwSupported && DeviceHardwareProperties.Impedance1MHzDefault;
			}
		}
		public bool Impedance1MHzActivated
		{
			get
			{
				return GetImpedance1MHzActivated();
			}
			set
			{
				SetImpedance1MHzActivated(value);
			}
		}
		private bool GetImpedance1MHzActivated()
		{
			return Impedance1MHzHwSupported && DeviceConfiguration.Impedance1MhzEnabled;
		}
		/// <summary>
		/// The 1 MHz impedance flag is independent of ImpedanceActivated here; neither setter
		/// checks the other.
		/// </summary>
		private void SetImpedance1MHzActivated(bool value)
		{
			if (Impedance1MHzHwSupported)
				DeviceConfiguration.Impedance1MhzEnabled = value;
			else
				DeviceConfiguration.Impedance1MhzEnabled = false;
		}

		public string Config20VDescription
		{
			get
			{
				return "20V";
			}
		}
		public bool Config20VHwSupported
		{
			get
			{
				return DeviceHardwareProperties.Config20VHwSupported;
			}
		}
		public bool Config20VHwDefault
		{
			get
			{
				return Config20VHwSupported && DeviceHardwareProperties.Config20VDefault;
			}
		}
		public bool Config20VActivated
		{
			get
			{
				return GetConfig20VActivated();
			}
			set
			{
				SetConfig20VActivated(value);
			}
		}
		private bool GetConfig20VActivated()
		{
			return Config20VHwSupported && DeviceConfiguration.Config20VEnabled;
		}
		private void SetConfig20VActivated(bool value)
		{
			if (Config20VHwSupported)
				DeviceConfiguration.Config20VEnabled = value;
			else
				DeviceConfiguration.Config20VEnabled = false;
		}

		public static string XrDescription
		{
			get
			{
				return "XR";
			}
		}
		public bool XrHwSupported
		{
			get
			{
				return DeviceHardwareProperties.XrHwSupported;
			}
		}
		public bool XrHwDefault
		{
			get
			{
				return XrHwSupported && DeviceHardwareProperties.XrDefault;
			}
		}
		public bool XrActivated
		{
			get
			{
				return GetXrActivated();
			}
			set
			{
				SetXrActivated(value);
			}
		}
		private bool GetXrActivated()
		{
			return XrHwSupported & DeviceConfiguration.XrEnabled;
		}
		private void SetXrActivated(bool value)
		{
			if (XrHwSupported)
				DeviceConfiguration.XrEnabled = value;
			else
				DeviceConfiguration.XrEnabled = false;
		}

		public string ComplianceConfigDescription
        {
			get
            {
				return GetComplianceConfigDescription();
            }
        }

		/// <summary>
		/// Maps each DeviceType family to the label of the pair of settings one switch chooses
		/// between. Every family reads and writes the same SModule_5A configuration flag; only this
		/// label differs. Types not listed get the default label.
		/// </summary>
		private string GetComplianceConfigDescription()
        {
			string Description;
			switch (DeviceType)
			{
				case DeviceType.XP40_PIP_Atmel:
				case DeviceType.XP40_PIP_MicroPC:
				case DeviceType.XP10:
					// {XP40 / XP10} Setting: 10V / 2.5A or 1.5A
					Description = "XP40 / XP10";
					break;

				case DeviceType.SModule10V2_5A_MicroPC_Type_0:
				case DeviceType.SModule10V2_5A_MicroPC_Type_1:
				case DeviceType.SModule10V2_5A_PIP_Atmel:
				case DeviceType.SModule10V2_5A_PIP_MicroPC:
				case DeviceType.SModule10V5A_MicroPC_Type_0:
				case DeviceType.SModule10V5A_MicroPC_Type_1:
				case DeviceType.SModule10V5A_PIP_Atmel:
				case DeviceType.SModule10V5A_PIP_MicroPC:
					// {SModule2.5A / SModule5A} Setting: 10V / 2.5A or 5A
					Description = "sModule2.5A / sModule5A";
					break;

				case DeviceType.Vertex20V2A_MicroPC:
				case DeviceType.Vertex20V2A_PIP_Atmel:
				case DeviceType.Vertex20V2A_PIP_MicroPC:
				case DeviceType.Vertex20V1A_MicroPC:
				case DeviceType.Vertex20V1A_PIP_Atmel:
				case DeviceType.Vertex20V1A_PIP_MicroPC:
					// {Vertex20V2A / Vertex20V1A} Setting: 20V / 1A or 2A
					Description = "vertex20V2A / vertex20V1A";
					break;

				case DeviceType.Vertex5A_MicroPC:
				case DeviceType.Vertex5A_PIP_Atmel:
				case DeviceType.Vertex5A_PIP_MicroPC:
					// {Vertex5A / Vertex1A} Setting: 10V / 1A or 5A
					Description = "vertex5A / vertex1A";
					break;
				case DeviceType.Vertex30V2A:
				case DeviceType.Vertex30V1A:
					// {Vertex30V2A / Vertex30V1A} Setting 30V / 1A or 2A
					Description = "vertex30V2A / vertex30V1A";
					break;
				case DeviceType.Vertex100mA_MicroPC_Type_0:
				case DeviceType.Vertex100mA_MicroPC_Type_1:
				case DeviceType.Vertex100mA_PIP_Atmel:
				case DeviceType.Vertex100mA_PIP_MicroPC:
				case DeviceType.Vertex1A_MicroPC_Type_0:
				case DeviceType.Vertex1A_MicroPC_Type_1:
				case DeviceType.Vertex1A_PIP_Atmel:
				case DeviceType.Vertex1A_PIP_MicroPC:
					//	{ "Vertex1A / Vertex100mA" }
					Description = "Vertex1A / Vertex100mA";
					break;
				case DeviceType.OctoStat30_PIP_Atmel:
				case DeviceType.OctoStat30_PIP_MicroPC:
				case DeviceType.OctoStat200_PIP_Atmel:
				case DeviceType.OctoStat200_PIP_MicroPC:
					// { OctoStat200/ OctoStat30 }
					Description = "OctoStat200 / OctoStat30";
					break;
				case DeviceType.ZenraNix30:
				case DeviceType.ZenraNix200:
					Description = "ZenraNixC200 / ZenraNixC030";
					break;
				case DeviceType.ZenraNixC1000:
				case DeviceType.ZenraNixC3000:
					// { ZenraNix1000/ ZenraNix3000 }
					Description = "ZenraNixC3000 / ZenraNixC1000";
					break;
				case DeviceType.DModule500mA_MicroPC:
				case DeviceType.DModule500mA_PIP_MicroPC_0:
				case DeviceType.DModule500mA_PIP_MicroPC_1:
				case DeviceType.DModule500mA_PIP_Atmel_0:
				case DeviceType.DModule500mA_PIP_Atmel_1:
				case DeviceType.DModule2_5A_MicroPC:
				case DeviceType.DModule2_5A_PIP_Atmel:
				case DeviceType.DModule2_5A_PIP_MicroPC:
					// {dModule2.5A / dModule500mA} Setting: 2A / 0.5A
					Description = "dModule2.5A / dModule500mA";
					break;
				case DeviceType.DModule20V_PIP_Atmel:
				case DeviceType.DModule20V500mA_PIP_Atmel:
					// {dModule20V500mA/ dModule20V1A} Setting 20V / 500mA
					Description = "dModule20V1A / dModule20V500mA";
					break;

				default:
					// {sModule_5A / dModule_500mA} Setting: sModule2A or sModule5A
					Description = "sModule_5A / dModule_500mA";
					break;
			}
			return Description;
		}
		public bool ComplianceConfigHwSupported
        {
			get
            {
				return DeviceHardwareProperties.ComplianceConfigHwSupported;
            }
        }
		public bool ComplianceConfigHwDefault
		{
			get
			{
				return ComplianceConfigHwSupported && DeviceHardwareProperties.ComplianceConfigDefault;
			}
		}
		public bool ComplianceConfigActivated
		{
			get
			{
				return GetComplianceConfigActivated();
			}
			set
			{
				SetComplianceConfigActivated(value);
			}
		}
		/// <summary>
		/// The SModule_5A flag backs this option for every family in the description switch, not
		/// only the sModule types.
		/// </summary>
		private bool GetComplianceConfigActivated()
		{
			return ComplianceConfigHwSupported && DeviceConfiguration.SModule_5A;
		}
		private void SetComplianceConfigActivated(bool value)
		{
			if (ComplianceConfigHwSupported)
				DeviceConfiguration.SModule_5A = value;
			else
				DeviceConfiguration.SModule_5A = false;
		}

		public static string VertexIODescription
		{
			get
			{
				return "Vertex_IO";
			}
		}
		public bool VertexIOHwSupported
		{
			get
			{
				return DeviceHardwareProperties.VertexIOHwSupported;
			}
		}
		public bool VertexIOHwDefault
		{
			get
			{
				return VertexIOHwSupported && DeviceHardwareProperties.VertexIODefault;
			}
		}
		public bool VertexIOActivated
		{
			get
			{
				return GetVertexIOActivated();
			}
			set
			{
				SetVertexIOActivated(value);
			}
		}
		private bool GetVertexIOActivated()
		{
			return VertexIOHwSupported && DeviceConfiguration.VertexIOEnabled;
		}
		private void SetVertexIOActivated(bool value)
		{
			if (VertexIOHwSupported)
				DeviceConfiguration.VertexIOEnabled = value;
			else
				DeviceConfiguration.VertexIOEnabled = false;
		}
		public static string Vertex10ADescription
		{
			get
			{
				return "Vertex_10A/10V";
			}
		}
		public bool Vertex10AHwSupported
		{
			get
			{
				return DeviceHardwareProperties.Vertex10AHwSupported;
			}
		}
		public bool Vertex10AHwDefault
		{
			get
			{
				return Vertex10AHwSupported && DeviceHardwareProperties.Vertex10ADefault;
			}
		}
		public bool Vertex10AActivated
		{
			get
			{
				return GetVertex10AActivated();
			}
			set
			{
				SetVertex10AActivated(value);
			}
		}
		private bool GetVertex10AActivated()
		{
			return Vertex10AHwSupported && DeviceConfiguration.Vertex10AEnabled;
		}
		private void SetVertex10AActivated(bool value)
		{
			if (Vertex10AHwSupported)
				DeviceConfiguration.Vertex10AEnabled = value;
			else
				DeviceConfiguration.Vertex10AEnabled = false;
		}

		public static string Atmel18BitDescription
		{
			get
			{
				return "Enable Atmel 18-bit";
			}
		}
		public bool Atmel18BitHwSupported
		{
			get
			{
				return DeviceHardwareProperties.Atmel18BitHwSupported;
			}
		}
		public bool Atmel18BitHwDefault
		{
			get
			{
				return Atmel18BitHwSupported && DeviceHardwareProperties.Atmel18BitDefault;
			}
		}
		public bool Atmel18BitActivated
		{
			get
			{
				return GetAtmel18BitActivated();
			}
			set
			{
				SetAtmel18BitActivated(value);
			}
		}
		private bool GetAtmel18BitActivated()
		{
			return Atmel18BitHwSupported && DeviceConfiguration.AtmelEnable18Bit;
		}
		private void SetAtmel18BitActivated(bool value)
		{
			if (Atmel18BitHwSupported)
				DeviceConfiguration.AtmelEnable18Bit = value;
			else
				DeviceConfiguration.AtmelEnable18Bit = false;
		}

		public static string DemoStatProDescription
		{
			get
			{
				return "DemoStat Pro";
			}
		}
		public bool DemoStatProHwSupported
		{
			get
			{
				return DeviceHardwareProperties.DemoStatProHwSupported;
			}
		}
		public bool DemoStatProHwDefault
		{
			get
			{
				return DemoStatProHwSupported && DeviceHardwareProperties.DemoStatProDefault;
			}
		}
		public bool DemoStatProActivated
		{
			get
			{
				return GetDemoStatProActivated();
			}
			set
			{
				SetDemoStatProActivated(value);
			}
		}
		private bool GetDemoStatProActivated()
		{
			return DemoStatProHwSupported && DeviceConfiguration.DemoStatProEnabled;
		}
		/// <summary>
		/// On unsupported hardware this setter leaves DemoStatProEnabled unchanged instead of
		/// writing false. The getter still reads false there because it ANDs with support.
		/// </summary>
		private void SetDemoStatProActivated(bool value)
		{
			if (DemoStatProHwSupported)
				DeviceConfiguration.DemoStatProEnabled = value;
		}
        #endregion DeviceConfiguration

        #region Device properties
        public AppliedCurrent CurrentAppliedMax
		{
			get
			{
				return GetCurrentAppliedMax();
			}
		}
		/// <summary>
		/// Starts from the hardware maximum. When DeviceSettings reports that it modifies applied
		/// current for this DeviceType, its result replaces the hardware value. The hardware value
		/// is passed in as the base it may adjust.
		/// </summary>
		private AppliedCurrent GetCurrentAppliedMax()
		{
			AppliedCurrent CurrentAppliedMaxLocal = DeviceHardwareProperties.CurrentAppliedMax;
			if (DeviceSettings.DeviceSettingsModifies_CurrentApplied(DeviceType))
			{
				return DeviceSettings.GetCurrentAppliedMax(DeviceType, CurrentAppliedMaxLocal);
			}
			return CurrentAppliedMaxLocal;
		}

		public double CurrentAppliedMaxValue
		{
			get
			{
				return GetCurrentAppliedMaxValue();
			}
		}
		/// <summary>
		/// Recomputed on every read through CurrentAppliedMax, so it follows changes in
		/// DeviceSettings at once.
		/// </summary>
		private double GetCurrentAppliedMaxValue()
		{
			return CurrentAppliedMax.GetFloatValue();
		}

		public AppliedCurrent CurrentAppliedMin
		{
			get
			{
				return GetCurrentAppliedMin();
			}
		}
		/// <summary>
		/// Same two-step rule as the maximum, using the hardware minimum as the base.
		/// </summary>
		private AppliedCurrent GetCurrentAppliedMin()
		{
			AppliedCurrent CurrentAppliedMinLocal = DeviceHardwareProperties.CurrentAppliedMin;
			if (DeviceSettings.DeviceSettingsModifies_CurrentApplied(DeviceType))
			{
				return DeviceSettings.GetCurrentAppliedMin(DeviceType, CurrentAppliedMinLocal);
			}
			return CurrentAppliedMinLocal;
		}

		public double CurrentAppliedMinValue
		{
			get
			{
				return GetCurrentAppliedMinValue();
			}
		}
		private double GetCurrentAppliedMinValue()
		{
			return CurrentAppliedMin.GetFloatValue();
		}

		public Enums.CurrentRange CurrentRangeMax
		{
			get
			{
				return GetCurrentRangeMax();
			}
		}
		/// <summary>
		/// The settings override receives the hardware's highest range and the DeviceType, and its
		/// result is returned as is.
		/// </summary>
		private Enums.CurrentRange GetCurrentRangeMax()
		{
			Enums.CurrentRange CurrentRangeMaxLocal = DeviceHardwareProperties.HighestCurrentRange;
			if (DeviceSettings.DeviceSettingsModifies_CurrentRangeMax(DeviceType))
			{
				CurrentRangeMaxLocal = DeviceSettings.GetCurrentRangeMax(DeviceType, CurrentRangeMaxLocal);
			}
			return CurrentRangeMaxLocal;
		}

		public Enums.CurrentRange CurrentRangeMinDirect
		{
			get
			{
				return GetCurrentRangeMinDirect();
			}
		}
		/// <summary>
		/// Order matters. The HiSens substitution happens first, and any DeviceSettings override is
		/// applied to that result. With HiSens active, the override therefore receives
		/// CurrentRangeMinHiSens rather than the potentiostatic lowest range.
		/// </summary>
		private Enums.CurrentRange GetCurrentRangeMinDirect()
		{
			Enums.CurrentRange CurrentRangeMinLocal = DeviceHardwareProperties.LowestCurrentRangePotentiostatic;
			if (HiSensActivated)
				CurrentRangeMinLocal = DeviceHardwareProperties.CurrentRangeMinHiSens;

			if (DeviceSettings.DeviceSettingsModifies_CurrentRangeMin())
			{
				CurrentRangeMinLocal = DeviceSettings.GetCurrentRangeMin(CurrentRangeMinLocal);
			}
			return CurrentRangeMinLocal;
		}

		/// <summary>
		/// Shares GetCurrentRangeMinDirect, so potentiostatic methods get the same lowest range,
		/// including the HiSens step.
		/// </summary>
		public Enums.CurrentRange CurrentRangeMinPotentiostatMethod
		{
			get
			{
				return GetCurrentRangeMinDirect();
			}
		}

		public Enums.CurrentRange CurrentRangeMinGalvanostaticMethod
		{
			get
			{
				return GetCurrentRangeMinGStatMethod();
			}
		}
		/// <summary>
		/// No HiSens step here. The settings override starts from the galvanostatic lowest range.
		/// Unlike the maximum, the minimum override is not given the DeviceType.
		/// </summary>
		private Enums.CurrentRange GetCurrentRangeMinGStatMethod()
		{
			Enums.CurrentRange CurrentRangeMinLocal = DeviceHardwareProperties.LowestCurrentRangeGalvanostatic;
			if (DeviceSettings.DeviceSettingsModifies_CurrentRangeMin())
			{
				CurrentRangeMinLocal = DeviceSettings.GetCurrentRangeMin(CurrentRangeMinLocal);
			}
			return CurrentRangeMinLocal;
		}

		public Enums.CurrentRangeBiStat CurrentRangeBiStatMin
		{
			get
			{
				return GetCurrentRangeBiStatMin();
			}
		}
		/// <summary>
		/// With the external bipotentiostat active, the range is fixed from CRB_10nA up to CRB_10mA
		/// regardless of hardware. Otherwise the hardware properties decide both ends.
		/// </summary>
		private Enums.CurrentRangeBiStat GetCurrentRangeBiStatMin()
		{
			if (ExternalBiStatActivated)
				return Enums.CurrentRangeBiStat.CRB_10nA;
			return DeviceHardwareProperties.GetCurrentRangeBiStatMin();
		}

		public Enums.CurrentRangeBiStat CurrentRangeBiStatMax
		{
			get
			{
				return GetCurrentRangeBiStatMax();
			}
		}
		private Enums.CurrentRangeBiStat GetCurrentRangeBiStatMax()
		{
			if (ExternalBiStatActivated)
				return Enums.CurrentRangeBiStat.CRB_10mA;
			return DeviceHardwareProperties.GetCurrentRangeBiStatMax();
		}

		/// <summary>
		/// Builds the connection list in a fixed order: the four-electrode cell, then the
		/// two-electrode cell if allowed, then the four dummy cells. A potentiostatic method on
		/// hardware with DirectConnect_Istat2 gets six entries. A galvanostatic method always gets
		/// five, because the two-electrode cell is left out.
		/// </summary>
		public List<Enum> GetMethodConnectTo(bool isGalvanostaticMethod)
		{
			List<Enum> connectToList = [];
			connectToList.Add(ConnectTo.CT_CELL4EL);
			if (!isGalvanostaticMethod && DeviceHardwareProperties.DirectConnect_Istat2)
				connectToList.Add(ConnectTo.CT_CELL2EL);
			connectToList.Add(ConnectTo.CT_DUMMY1);
			connectToList.Add(ConnectTo.CT_DUMMY2);
			connectToList.Add(ConnectTo.CT_DUMMY3);
			connectToList.Add(ConnectTo.CT_DUMMY4);
			return connectToList;
		}

		public List<Enum> GetDirectConnectStates(AccessMode accessMode)
		{
			// Hands the chosen state type the two-electrode capability, the bipotentiostat state
			// and the caller's access mode. The list itself is built by the state type.
			return GetDirectConnectStateType().GetDirectConnectStates(DeviceHardwareProperties.DirectConnect_Istat2, BipotentiostatActivated, accessMode);
		}
		/// <summary>
		/// With a booster present, the settings' state type replaces the hardware one completely.
		/// </summary>
		private DirectConnectStateType GetDirectConnectStateType()
		{
			DirectConnectStateType result = DeviceHardwareProperties.DirectConnectStateType;
			if (HasBooster)
			{
				result = DeviceSettings.DirectConnectStateType;
			}
			return result;
		}
		public AnalogOutType AnalogOutputType
		{
			get
			{
				return DeviceHardwareProperties.AnalogOutType;
			}
		}
		/// <summary>
		/// Both limits come from the hardware analog output type through its extension methods,
		/// with no settings override.
		/// </summary>
		public double AnalogOutputMax
		{
			get
			{
				return AnalogOutputType.GetDeviceAnalogOutMax();
			}
		}

		public double AnalogOutputMin
		{
			get
			{
				return AnalogOutputType.GetDeviceAnalogOutMin();
			}
		}
		/// <summary>
		/// True when either analog output survives the external bipotentiostat check.
		/// </summary>
		public bool AnalogOutputSupported
		{
			get
			{
				return AnalogOutput1Supported || AnalogOutput2Supported;
			}
		}
		public bool AnalogOutput1Supported
		{
			get
			{
				return GetAnalogOutput1Supported();
			}
		}

		/// <summary>
		/// An active external bipotentiostat removes this output. The same check also hides both
		/// analog inputs, all digital I/O, Aux, modules and AC output level 1.
		/// </summary>
		private bool GetAnalogOutput1Supported()
		{
			if (ExternalBiStatActivated)
				return false;
			return DeviceHardwareProperties.AnalogOut1HwSupported;
		}
		public bool AnalogOutput2Supported
		{
			get
			{
				return GetAnalogOutput2Supported();
			}
		}

		private bool GetAnalogOutput2Supported()
		{
			if (ExternalBiStatActivated)
				return false;
			return DeviceHardwareProperties.AnalogOut2HwSupported;
		}		

		public int AnalogInputCountSupported
		{
			get
			{
				return GetAnalogInputCount();
			}
		}
		/// <summary>
		/// With PDA enabled, the count is eight channels per PDA unit, replacing the hardware
		/// count. For example, PdaCount 2 gives 16 inputs. Otherwise AnalogInCount from hardware is
		/// used.
		/// </summary>
		private int GetAnalogInputCount()
		{
			if (PdaUserEnabled)
				return PdaChannelCount;
			return DeviceHardwareProperties.AnalogInCount;
		}

		public bool AnalogInputSupported
		{
			get
			{
				return AnalogInputCountSupported > 0;
			}
		}
		public bool AnalogInput1Supported
		{
			get
			{
				return GetAnalogInput1Supported();
			}
		}
		/// <summary>
		/// Channel 1 exists when at least one input is counted, unless the external bipotentiostat
		/// is active. AnalogInputSupported and AnalogInputChannelAvailable use only the count.
		/// </summary>
		private bool GetAnalogInput1Supported()
		{
			if (ExternalBiStatActivated)
				return false;
			return AnalogInputCountSupported >= 1;
		}

		public bool AnalogInput2Supported
		{
			get
			{
				return GetAnalogInput2Supported();
			}
		}
		private bool GetAnalogInput2Supported()
		{
			if (ExternalBiStatActivated)
				return false;
			return AnalogInputCountSupported >= 2;
		}
		/// <summary>
		/// Channel numbers here are compared zero-based against the count. With a count of 2,
		/// channel 1 is available and channel 2 is not; any negative channel passes once inputs
		/// exist.
		/// </summary>
		public bool AnalogInputChannelAvailable(int channel)
		{
			return AnalogInputSupported && AnalogInputCountSupported > channel;
		}

		/// <summary>
		/// Held only in this object, so it starts false for every new DeviceInfo and is not written
		/// to DeviceSettings or DeviceConfiguration.
		/// </summary>
		private bool _we2AsAnalogOutputActivated;
		public bool WE2AsAnalogOutputActivated
		{
			get
			{
				return GetWE2AsAnalogOutputActivated();
			}
			set
			{
				SetWE2AsAnalogOutputActivated(value);
			}
		}
		private bool GetWE2AsAnalogOutputActivated()
		{
			return _we2AsAnalogOutputActivated;
		}
		/// <summary>
		/// On hardware that cannot use WE2 as an output, any write stores false.
		/// </summary>
		private void SetWE2AsAnalogOutputActivated(bool value)
		{
			if (WE2AsAnalogOutputSupported)
				_we2AsAnalogOutputActivated = value;
			else
				_we2AsAnalogOutputActivated = false;
		}
		public bool WE2AsAnalogOutputSupported
		{
			get
			{
				return DeviceHardwareProperties.WE2AsAnalogOutputHwSupported;
			}
		}

		public bool DigitalInputSupported
		{
			get
			{
				return DigitalInput1Supported || DigitalInput2Supported;
			}
		}

		public bool DigitalInput1Supported
        {
			get
            {
				return GetDigitalInput1Supported();
            }
        }
		private bool GetDigitalInput1Supported()
        {
			if (ExternalBiStatActivated)
				return false;

			return DeviceHardwareProperties.DigitalIn1;
        }

		public bool DigitalInput2Supported
        {
			get
            {
				return GetDigitalInput2Supported();
            }
        }

		private bool GetDigitalInput2Supported()
        {
			if (ExternalBiStatActivated)
				return false;
			return DeviceHardwareProperties.DigitalIn2;
        }

		public bool  DigitalOutputSupported
        {
			get
            {
				// True when at least one of the three outputs survives the external bipotentiostat
				// check.
				return DigitalOutput1Supported || DigitalOutput2Supported || DigitalOutput3Supported;
            }
		}

		public bool DigitalOutput1Supported
        {
			get
            {
				return GetDigitalOutput1Supported();
            }
        }

		private bool GetDigitalOutput1Supported()
        {
			if (ExternalBiStatActivated)
				return false;
			return DeviceHardwareProperties.DigitalOut1;
		}

		public bool DigitalOutput2Supported
        {
			get
            {
				return GetDigitalOutput2Supported();
            }
        }

		private bool GetDigitalOutput2Supported()
        {
			if (ExternalBiStatActivated)
				return false;
			return DeviceHardwareProperties.DigitalOut2;
        }

		public bool DigitalOutput3Supported
		{
			get
			{
				return GetDigitalOutput3Supported();
			}
		}

		private bool GetDigitalOutput3Supported()
		{
			if (ExternalBiStatActivated)
				return false;
			return DeviceHardwareProperties.DigitalOut3;
		}

		/// <summary>
		/// Channels 1 to 3 are checked against their own output. Any other number returns true as
		/// long as some digital output exists. With only output 2 present, channel 1 gives false,
		/// channel 2 true and channel 5 true. With no outputs, every channel gives false.
		/// </summary>
		public bool DigitalOutputChannelAvailable(int channel)
        {
			if (DigitalOutputSupported)
			{
				switch(channel)
                {
					case 1:
						if (!DigitalOutput1Supported) return false;
						break;
					case 2:
						if (!DigitalOutput2Supported) return false;
						break;
					case 3:
						if (!DigitalOutput3Supported) return false;
						break;
					default:
						break;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Follows the multi-WE user flag in DeviceSettings directly, not MultiWEActivated, so
		/// hardware support does not enter here.
		/// </summary>
		public bool ApplyWrtSupported
        {
			get
            {
				return !DeviceSettings.MultiWeUserEnabled;
            }
        }
		public bool MultiWEActivated
		{
			get
			{
				return GetMultiWEActivated();
			}
		}
		/// <summary>
		/// Multi-WE means either the WE32 or the WE04 module is active. ConnectTo support is turned
		/// off by this.
		/// </summary>
		private bool GetMultiWEActivated()
		{
			return WE32Activated || WE04Activated;
		}
		public int GetNumberOfConnectedWEChannels
        {
			get
            {
				// The channel count comes entirely from DeviceSettings.
				return DeviceSettings.GetMultiWeChannels();
            }
        }

		public bool WE32Activated
		{
			get
			{
				return GetWE32Activated();
			}
			set
			{
				SetWE32Activated(value);
			}
		}
		/// <summary>
		/// Needs both hardware support and the stored user flag. It reads no Enabled property, so
		/// the mutual checks in the Enabled getters never call back into each other.
		/// </summary>
		private bool GetWE32Activated()
		{
			return DeviceHardwareProperties.We32HwSupported & DeviceSettings.We32UserEnabled;
		}
		/// <summary>
		/// Writing true stores false while WE32Enabled is false. For example, with WE04 active,
		/// setting WE32Activated to true leaves We32UserEnabled false.
		/// </summary>
		private void SetWE32Activated(bool value)
		{
			if (WE32Enabled)
				DeviceSettings.We32UserEnabled = value;
			else
				DeviceSettings.We32UserEnabled = false;
		}

		public bool WE32Enabled
		{
			get
			{
				return GetWE32Enabled();
			}
		}
		/// <summary>
		/// Enabled only if the hardware supports WE32 and none of the rival modules is active: the
		/// two CompactStatPlus types, E50, EDoubler, the 50 V extender and WE04. Each rival's
		/// Enabled check lists this module too, so these setters never let two of them be on
		/// together.
		/// </summary>
		private bool GetWE32Enabled()
		{
			return DeviceHardwareProperties.We32HwSupported & !CompactStatPlusType1Activated & !CompactStatPlusType2Activated & !E50Activated & !EDoublerActivated & !Ext50VActivated & !WE04Activated;
		}
		/// <summary>
		/// Stored in DeviceSettings without range checks; the same holds for We32HiSensValues
		/// below.
		/// </summary>
		public UInt16 We32NumberOfDevices
        {
			get
            {
				return DeviceSettings.We32NumberOfDevices;
            }
			set
            {
				DeviceSettings.We32NumberOfDevices = value;
            }
        }

		public UInt16 We32HiSensValues
		{
			get
			{
				return DeviceSettings.We32HiSensValues;
			}
			set
			{
				DeviceSettings.We32HiSensValues = value;
			}
		}

		public bool WE04Enabled
		{
			get
			{
				return GetWE04Enabled();
			}
		}
		private bool GetWE04Enabled()
		{
			// Mirrors GetWE32Enabled, with WE32 as the rival in place of WE04.
			return DeviceHardwareProperties.We04HwSupported & !CompactStatPlusType1Activated & !CompactStatPlusType2Activated & !E50Activated & !EDoublerActivated & !Ext50VActivated & !WE32Activated;
		}
		public bool WE04Activated
		{
			get
			{
				return GetWE04Activated();
			}
			set
			{
				SetWE04Activated(value);
			}
		}
		/// <summary>
		/// Like WE32, this reads support and the stored flag only, never WE04Enabled.
		/// </summary>
		private bool GetWE04Activated()
		{
			return DeviceHardwareProperties.We04HwSupported & DeviceSettings.We04UserEnabled;
		}
		private void SetWE04Activated(bool value)
		{
			if (WE04Enabled)
				DeviceSettings.We04UserEnabled = value;
			else
				DeviceSettings.We04UserEnabled = false;
		}

		public bool ConnectToHwSupported
		{
			get
			{
				return GetConnectToHwSupported();
			}
		}
		private bool GetConnectToHwSupported()
		{
			bool HwSupport = DeviceHardwareProperties.DeviceCanConnectTo;


			// special case: with these boosters the connectTo parameter is available and the booster should always be connected
			bool boosterShouldBeConnected = BoosterTypeDevice == BoosterType.ibo_GarteniaBoostSettingsType2_20A ||
											BoosterTypeDevice == BoosterType.ibo_GarteniaBoostSettingsType2_40A;

			// This early return skips every blocking check below. These two booster types get
			// ConnectTo even with a booster present, on hardware that lacks DeviceCanConnectTo, or
			// with any module active.
			if (boosterShouldBeConnected)
			{
				HwSupport = true;

				return HwSupport;
			}

			// Any one of these active modes turns ConnectTo off, and since each only writes false
			// their order does not change the result. The CompactStatPlus, booster and E50 checks
			// ask DeviceSettings directly rather than the properties of this class.
			if (HwSupport)
			{
				if (EDoublerActivated)
					HwSupport = false;
				if (DeviceSettings.CompactStatPlus1Activated(DeviceType))
					HwSupport = false;
				if (DeviceSettings.CompactStatPlus2Activated(DeviceType))
					HwSupport = false;
				if (DeviceSettings.HasBooster)
					HwSupport = false;
				if (MultiWEActivated)
					HwSupport = false;
				if (DeviceSettings.E50ModuleUserEnabled)
					HwSupport = false;
				if (Ext50VActivated)
					HwSupport = false;
			}
			return HwSupport;
		}

		public bool Ext50VEnabled
		{
			get
			{
				return GetExt50VEnabled();
			}
		}
		private bool GetExt50VEnabled()
		{
			// Follows the module exclusion rule; the rivals are the CompactStatPlus types, E50,
			// EDoubler, WE32 and WE04.
			return DeviceHardwareProperties.Ext50VHwSupported & !CompactStatPlusType1Activated & !CompactStatPlusType2Activated & !E50Activated & !EDoublerActivated & !WE32Activated & !WE04Activated;
		}
		public bool Ext50VActivated
		{
			get
			{
				return GetExt50VActivated();
			}
			set
			{
				SetExt50VActivated(value);
			}
		}
		/// <summary>
		/// Returns the stored flag with no hardware check. Only the setter keeps it false when
		/// Ext50VEnabled was false at the time of writing.
		/// </summary>
		private bool GetExt50VActivated()
		{
			return DeviceSettings.Extender50VUserEnabled;
		}
		private void SetExt50VActivated(bool value)
		{
			if (Ext50VEnabled)
				DeviceSettings.Extender50VUserEnabled = value;
			else
				DeviceSettings.Extender50VUserEnabled = false;
		}

		public bool EDoublerEnabled
		{
			get
			{
				return GetEDoublerEnabled();
			}
		}
		private bool GetEDoublerEnabled()
		{
			// Same exclusion rule as the other modules, with EDoubler's own hardware flag.
			return DeviceHardwareProperties.EDoublerHwSupported & !CompactStatPlusType1Activated & !CompactStatPlusType2Activated & !E50Activated & !Ext50VActivated & !WE32Activated & !WE04Activated;
		}
		public bool EDoublerActivated
		{
			get
			{
				return GetEDoublerActivated();
			}
			set
			{
				SetEDoublerActivated(value);
			}
		}
		private bool GetEDoublerActivated()
		{
			// Raw settings flag, as with the 50 V extender. An active EDoubler also turns
			// ConnectTo off.
			return DeviceSettings.EDoublerUserEnabled;
		}
		private void SetEDoublerActivated(bool value)
		{
			if (EDoublerEnabled)
				DeviceSettings.EDoublerUserEnabled = value;
			else
				DeviceSettings.EDoublerUserEnabled = false;
		}

		[Obsolete("To be removed")]
		public bool E50Enabled
		{
			get
			{
				return GetE50Enbled();
			}
		}
		private bool GetE50Enbled()
		{
			// Same exclusion rule, although E50Enabled and E50Activated are marked obsolete. E50's
			// settings flag still takes part in the checks of every other module and in ConnectTo.
			return DeviceHardwareProperties.E50HwSupported & !CompactStatPlusType1Activated & !CompactStatPlusType2Activated & !Ext50VActivated & !EDoublerActivated & !WE32Activated & !WE04Activated;
		}

		[Obsolete("To be removed")]
		public bool E50Activated
		{
			get
			{
				return GetE50Activated();
			}
			set
			{
				SetE50Activated(value);
			}
		}
		private bool GetE50Activated()
		{
			return DeviceSettings.E50ModuleUserEnabled;
		}
		private void SetE50Activated(bool value)
		{
			if (E50Enabled)
				DeviceSettings.E50ModuleUserEnabled = value;
			else
				DeviceSettings.E50ModuleUserEnabled = false;
		}

		public bool ExtendedRangeHwSupported
		{
			get
			{
				return DeviceHardwareProperties.ExtendedRangeHwSupported;
			}
		}
		public bool ExtendedRangeActivated
		{
			get
			{
				return GetExtendedRangeActivated();
			}
			set
			{
				SetExtendedRangeActivated(value);
			}
		}

		/// <summary>
		/// Both hardware support and the user flag are needed. The result selects which hardware
		/// potential limits apply and which potential range items are listed.
		/// </summary>
		private bool GetExtendedRangeActivated()
		{
			return ExtendedRangeHwSupported && DeviceSettings.ExtendedRangeUserEnabled;
		}
		/// <summary>
		/// On unsupported hardware the write is ignored rather than stored as false. The getter
		/// still reads false there.
		/// </summary>
		private void SetExtendedRangeActivated(bool value)
		{
			if (ExtendedRangeHwSupported)
				DeviceSettings.ExtendedRangeUserEnabled = value;
		}

		public bool ExternalBiStatHwSupported
        {
			get
            {
				return DeviceHardwareProperties.ExternalBipotentiostatHwSupported;
            }
        }

		public bool ExternalBiStatActivated
        {
			get
            {
				return GetExternalBiStatActivated();
            }
			set
            {
				SetExternalBiStatActivated(value);
            }
        }

		/// <summary>
		/// When active, this flag takes away analog and digital I/O, Aux, modules and AC level 1,
		/// and fixes the bipotentiostat current ranges.
		/// </summary>
		private bool GetExternalBiStatActivated()
		{
			return ExternalBiStatHwSupported && DeviceSettings.ExternalBipotentiostatUserEnabled;
		}
		private void SetExternalBiStatActivated(bool value)
		{
			if (ExternalBiStatHwSupported)
				DeviceSettings.ExternalBipotentiostatUserEnabled = value;
			else
				DeviceSettings.ExternalBipotentiostatUserEnabled = false;
		}

		public bool MeaActivated
		{
			get
			{
				return GetMeaActivated();
			}
			set
			{
				SetMeaActivated(value);
			}
		}

		/// <summary>
		/// MeaEnabled is constant true, so in practice this returns the stored user flag and the
		/// setter always writes.
		/// </summary>
		private bool GetMeaActivated()
		{
			return MeaEnabled && DeviceSettings.MeaUserEnabled;
		}
		private void SetMeaActivated(bool value)
		{
			if (MeaEnabled)
				DeviceSettings.MeaUserEnabled = value;
			else
				DeviceSettings.MeaUserEnabled = false;
		}

		public bool MeaEnabled
		{
			get
			{
				// This setting is always enabled
				return true;
			}
		}

		public bool Env60HzActivated
		{
			get
			{
				return GetEnv60HzActivated();
			}
			set
			{
				SetEnv60HzActivated(value);
			}
		}

		/// <summary>
		/// Env60HzEnabled is constant true, so the stored settings flag alone decides the result.
		/// </summary>
		private bool GetEnv60HzActivated()
		{
			return Env60HzEnabled && DeviceSettings.Env60HzUserEnabled;
		}
		private void SetEnv60HzActivated(bool value)
		{
			if (Env60HzEnabled)
				DeviceSettings.Env60HzUserEnabled = value;
			else
				DeviceSettings.Env60HzUserEnabled = false;
		}

		public bool Env60HzEnabled
		{
			get
			{
				// This setting is always enabled
				return true;
			}
		}

		public bool AcInputActivated
		{
			get
			{
				return GetAcInputActivated();
			}
			set
			{
				SetAcInputActivated(value);
			}
		}
		/// <summary>
		/// The same gate as Mea and Env60Hz; AcInputEnabled below is always true.
		/// </summary>
		private bool GetAcInputActivated()
		{
			return AcInputEnabled && DeviceSettings.ACInputUserEnabled;
		}
		private void SetAcInputActivated(bool value)
		{
			if (AcInputEnabled)
				DeviceSettings.ACInputUserEnabled = value;
			else
				DeviceSettings.ACInputUserEnabled = false;
		}

		public bool AcInputEnabled
		{
			get
			{
				return true;
			}
		}

		public bool FiltersHwSupported
		{
			get
			{
				return DeviceHardwareProperties.Filters;
			}
		}
		public bool StabilityHwSupported
		{
			get
			{
				return DeviceHardwareProperties.Stability;
			}
		}

		public bool PotentialRangeHwSupported
		{
			get
			{
				return DeviceHardwareProperties.PotentialRangeHwSupported;
			}
		}

		/// <summary>
		/// Profiles are tied to the controller type through the helper region, not to a hardware
		/// flag.
		/// </summary>
		public bool ProfilesHwSupported
		{
			get
			{
				return DeviceHasAtmelController;
			}
		}

		public int ProfilesMaxCount
		{
			get
			{
				return GetProfilesMaxCount();
			}
		}
		/// <summary>
		/// MicroPC controllers are limited to maxProfilesMicroPC (2048). Every other controller
		/// type gets 500000 as a count limit.
		/// </summary>
		private int GetProfilesMaxCount()
		{
			if (DeviceHasMicroPCController)
			{
				return maxProfilesMicroPC;
			}
			return 500000;
		}

		public int ProfilesMaxSend
		{
			get
			{
				return GetProfilesMaxSend();
			}
		}
		/// <summary>
		/// The send limit is 2048 for every controller type. For MicroPC it comes through the
		/// shared field, for the rest as a literal.
		/// </summary>
		private int GetProfilesMaxSend()
		{
			if (DeviceHasMicroPCController)
				return maxProfilesMicroPC;
			return 2048;
		}

		public bool NoiseReductionHwSupported
		{
			get
			{
				return GetNoiseReductionSupported();
			}
		}
		/// <summary>
		/// Only the three demo types listed lack noise reduction; every other DeviceType reports it
		/// as supported.
		/// </summary>
		private bool GetNoiseReductionSupported()
		{
			DeviceType type = DeviceType;
			return type != DeviceType.DemoStat && type != DeviceType.DemoStatPro && type != DeviceType.QuadChannelDemoStat;
		}
		public bool AuxHwSupported
		{
			get
			{
				return GetAuxHwSupported();
			}
		}
		/// <summary>
		/// An external bipotentiostat hides Aux. Otherwise the hardware Aux flag decides.
		/// </summary>
		private bool GetAuxHwSupported()
		{
			if (ExternalBiStatActivated)
				return false;
			return DeviceHardwareProperties.Aux;
		}

		public bool MuxHwSupported
		{
			get
			{
				return DeviceHardwareProperties.MuxHwSupported;
			}
		}
		
		public bool CiAtLevel2HwSupported
		{
			get
			{
				return GetCiAtLevel2HwSupported();
			}
		}
		private bool GetCiAtLevel2HwSupported()
		{
			// The PocketStat super type is the only one excluded here.
			return !(DeviceType.GetDeviceSuperType() == DeviceSuperType.PocketStat);
		}
		public bool ModeHwSupported
		{
			get
			{
				return GetModeHwSupported();
			}
		}

		/// <summary>
		/// The four DC or switch types listed cannot select a mode; every other type can.
		/// </summary>
		private bool GetModeHwSupported()
		{
			switch (DeviceType)
			{
				case DeviceType.OctoStat200DC:
				case DeviceType.PocketStatDC:
				case DeviceType.PocketSwitchDC:
				case DeviceType.PocketSwitchCCCV:
					return false;
				default:
					return true;
			}
		}

		public bool AcHwSupported
		{
			get
			{
				return !(DeviceType == DeviceType.PocketStatDC);
			}
		}
		public bool AcOutputLevel1Supported
        {
			get
            {
				return GetAcOutputLevel1Supported();
			}
        }

		/// <summary>
		/// Level 1 AC output is denied for PocketStatDC and whenever the external bipotentiostat is
		/// active.
		/// </summary>
		private bool GetAcOutputLevel1Supported()
        {
			if (DeviceType == DeviceType.PocketStatDC || ExternalBiStatActivated)
				return false;
			return true;
        }
		public bool ModulesSupported
        {
			get
            {
				return GetModulesSupported();
            }
        }

		/// <summary>
		/// Modules are denied with the external bipotentiostat and for the whole PocketStat and
		/// DemoStat super types. The check is on super type, not on the exact DeviceType.
		/// </summary>
		private bool GetModulesSupported()
        {
			if (ExternalBiStatActivated)
				return false;

			if (DeviceType.GetDeviceSuperType() == DeviceSuperType.PocketStat ||
				DeviceType.GetDeviceSuperType() == DeviceSuperType.DemoStat)
				return false;
			return true;
        }

		public bool AlphaHwSupported
		{
			get
			{
				return !(DeviceType == DeviceType.PocketStatDC);
			}
		}
		public bool DummyCellHwSupported
        {
			get
            {
				return GetDummyCellHwSupported();
            }
        }
		private bool GetDummyCellHwSupported()
        {
			// All DemoStat super types, including DemoStatPro and the quad-channel demo, report no
			// dummy cell.
			if (DeviceType.GetDeviceSuperType() == DeviceSuperType.DemoStat)
				return false;
			return true;
        }
		public bool IrFeedBackHwSupported
		{
			get
			{
				return GetIrFeedBackHwSupported();
			}
		}
		/// <summary>
		/// The hardware flag is needed first, and then an enabled multi-WE setting in
		/// DeviceSettings removes IR feedback.
		/// </summary>
		private bool GetIrFeedBackHwSupported()
		{
			bool IrFeedBackHwSupport = DeviceHardwareProperties.DeviceIrFeedBack;
			if (IrFeedBackHwSupport)
				IrFeedBackHwSupport = !DeviceSettings.MultiWeUserEnabled;
			return IrFeedBackHwSupport;
		}
		public bool DeviceCanMeasureAllWE
		{
			get
			{
				// Only the quad-channel demo type reports this.
				return DeviceType == DeviceType.QuadChannelDemoStat;
			}
		}
		public bool EAtWE2Supported
        {
			get
            {
				return GetEAtWE2Supported();
            }
        }
		private bool GetEAtWE2Supported()
        {
			return DeviceHardwareProperties.MeasurePotentialAtWE2Supported;
        }
		
		/// <summary>
		/// Like the WE2 output flag, this lives only in this object and starts false.
		/// </summary>
		private bool _eAtWE2;
		public bool EAtWE2Activated
		{
			get
			{
				return GetEAtWE2Activated();
			}
			set
			{
				SetEAtWE2Activated(value);
			}
		}
		private bool GetEAtWE2Activated()
		{
			return _eAtWE2;
		}
		/// <summary>
		/// The hardware check goes through GetEAtWE2Supported; an unsupported model stores false.
		/// </summary>
		private void SetEAtWE2Activated(bool value)
		{
			if (GetEAtWE2Supported())
				_eAtWE2 = value;
			else
				_eAtWE2 = false;
		}

		/// <summary>
		/// Both EIS peripherals and high-speed cycles follow the controller type through the helper
		/// region.
		/// </summary>
		public bool EISPeripheralHwSupported
        {
			get
            {
				return DeviceHasAtmelController;
            }
        }
		public bool CyclesHighSpeedHwSupported
		{
			get
			{
				return DeviceHasAtmelController;
			}
		}

		public bool DataOptionsHwSupported
		{
			get
			{
				return GetDataOptionsHwSupported();
			}
		}
		/// <summary>
		/// Data options are denied only for the DemoStat super type.
		/// </summary>
		private bool GetDataOptionsHwSupported()
		{
			if (DeviceType.GetDeviceSuperType() == DeviceSuperType.DemoStat)
				return false;
			return true;
		}
		/// <summary>
		/// This and DefineIACHwSupported, like AcHwSupported and AlphaHwSupported, exclude
		/// PocketStatDC and nothing else.
		/// </summary>
		public bool DefineEACHwSupported
		{
			get
			{
				return !(DeviceType == DeviceType.PocketStatDC);
			}
		}
		public bool DefineIACHwSupported
		{
			get
			{
				return !(DeviceType == DeviceType.PocketStatDC);
			}
		}

		public bool AutoERangeHwSupported
        {
			get
            {
				return GetAutoERangeHwSupported();
            }
        }

		/// <summary>
		/// DemoStat and PocketStatDC are excluded by exact type. Other types follow the hardware
		/// Aux flag directly, not AuxHwSupported, so the external bipotentiostat does not affect
		/// this result.
		/// </summary>
		private bool GetAutoERangeHwSupported()
        {
			if (DeviceType == DeviceType.DemoStat ||
				DeviceType == DeviceType.PocketStatDC)
				return false;
			return DeviceHardwareProperties.Aux;
        }

		public bool StackAnalyserActivated
        {
			get
            {
				return GetStackAnalyserActivated();
            }
			set
            {
				SetStackAnalyserActivated(value);
            }
        }
		/// <summary>
		/// Needs StackAnalyserHwSupported and the stored flag, combined with a non-short-circuit
		/// AND.
		/// </summary>
		private bool GetStackAnalyserActivated()
		{
			return StackAnalyserHwSupported & DeviceSettings.StackAnalyser;
		}
		private void SetStackAnalyserActivated(bool value)
		{
			if (StackAnalyserHwSupported)
				DeviceSettings.StackAnalyser = value;
			else
				DeviceSettings.StackAnalyser = false;
		}

		public bool StackAnalyserHwSupported
        {
			get
            {
				return GetStackAnalyserHwSupported();
			}
        }
		/// <summary>
		/// Excludes the QModule type, the DemoStat super type and every MicroPC controller. Other
		/// models report support.
		/// </summary>
		private bool GetStackAnalyserHwSupported()
        {
			if (DeviceType == DeviceType.QModule_PIP_Atmel ||
				DeviceType.GetDeviceSuperType() == DeviceSuperType.DemoStat ||
				DeviceHasMicroPCController)
				return false;
			return true;
        }

		public bool PdaHwSupported
        {
			get
            {
				return DeviceHardwareProperties.PdaHwSupported;
            }
        }

		public bool PdaUserEnabled
        {
			get
            {
				return GetPdaUserEnabled();
            }
            set
			{
				SetPdaUserEnabled(value);
			}
        }
		/// <summary>
		/// The PDA user flag counts only on hardware with PDA support. When true, it changes
		/// GetAnalogInputCount.
		/// </summary>
		private bool GetPdaUserEnabled()
        {
			return PdaHwSupported && DeviceSettings.PdaUserEnabled;
        }
		private void SetPdaUserEnabled(bool value)
		{
			if(PdaHwSupported)
				DeviceSettings.PdaUserEnabled = value;
			else
				DeviceSettings.PdaUserEnabled = false;
		}

		public int PdaCount
        {
			get
            {
				return GetPdaCount();
            }
			set
            {
				SetPdaCount(value);
            }
        }
		/// <summary>
		/// Without PDA support, reads give 1 and writes store 1. PdaChannelCount then gives 8,
		/// though GetAnalogInputCount does not use it because PdaUserEnabled reads false.
		/// </summary>
		private int GetPdaCount()
        {
			if (PdaHwSupported)
				return DeviceSettings.PdaCount;
			else
				return 1;
        }
		private void SetPdaCount(int value)
        {
			if (PdaHwSupported)
				DeviceSettings.PdaCount = value;
			else
				DeviceSettings.PdaCount = 1;
		}
		/// <summary>
		/// Eight channels per PDA unit; for example, PdaCount 3 gives 24 analog input channels. No
		/// upper bound is applied.
		/// </summary>
		public int PdaChannelCount
        {
			get
            {
				return PdaCount * 8;
            }
        }

		public bool FloatingModeHwSupported
		{
			get
			{
				return DeviceHardwareProperties.DeviceFloatingMode;
			}
		}

		/// <summary>
		/// The floating mode choice lives only in this object. The stored default for it,
		/// FloatingDefaultActivated, lives in DeviceSettings.
		/// </summary>
		private bool _floatingMode;
		public bool FloatingModeActivated
		{
			get
			{
				return GetFloatingModeActivated();
			}
			set
			{
				SetFloatingModeActivated(value);
			}
		}
		private bool GetFloatingModeActivated()
		{
			return _floatingMode;
		}
		/// <summary>
		/// On hardware without floating mode any write stores false.
		/// </summary>
		private void SetFloatingModeActivated(bool value)
		{
			if (FloatingModeHwSupported)
				_floatingMode = value;
			else
				_floatingMode = false;
		}

		public bool FloatingDefaultActivated
		{
			get
			{
				return GetFloatingDefaultActivated();
			}
			set
			{
				SetFloatingDefaultActivated(value);
			}
		}
		private bool GetFloatingDefaultActivated()
		{
			// Uses the same hardware flag as FloatingModeActivated but stores its value in
			// DeviceSettings.
			return FloatingModeHwSupported && DeviceSettings.FloatingDefaultUserEnabled;
		}
		private void SetFloatingDefaultActivated(bool value)
		{
			if (FloatingModeHwSupported)
				DeviceSettings.FloatingDefaultUserEnabled = value;
			else
				DeviceSettings.FloatingDefaultUserEnabled = false;
		}

		public bool CompactStatPlusType1Enabled
		{
			get
			{
				return GetCompactStatPlusType1Enabled();
			}
		}
		
		/// <summary>
		/// Hardware support for CompactStatPlus comes from DeviceSettings for this DeviceType, not
		/// from DeviceHardwareProperties. Type 1 and Type 2 exclude each other, as well as the
		/// other modules.
		/// </summary>
		private bool GetCompactStatPlusType1Enabled()
		{
			return DeviceSettings.CompactStatPlusHardwareSupported(DeviceType) & !CompactStatPlusType2Activated & !Ext50VActivated & !EDoublerActivated & !E50Activated & !WE32Activated & !WE04Activated;
		}

		public bool CompactStatPlusType1Activated
		{
			get
			{
				return GetCompactStatPlusType1Activated();
			}
			set
			{
				SetCompactStatPlusType1Activated(value);
			}
		}

		/// <summary>
		/// Raw settings flag; only the setter checks CompactStatPlusType1Enabled.
		/// </summary>
		private bool GetCompactStatPlusType1Activated()
		{
			return DeviceSettings.CompactStatPlusType1;
		}

		private void SetCompactStatPlusType1Activated(bool value)
		{
			if (CompactStatPlusType1Enabled)
				DeviceSettings.CompactStatPlusType1 = value;
			else
				DeviceSettings.CompactStatPlusType1 = false;
		}

		public bool CompactStatPlusType2Enabled
		{
			get
			{
				return GetCompactStatPlusType2Enabled();
			}
		}
		
		private bool GetCompactStatPlusType2Enabled()
		{
			// Mirror of the Type 1 check, with Type 1 as the rival.
			return DeviceSettings.CompactStatPlusHardwareSupported(DeviceType) & !CompactStatPlusType1Activated & !Ext50VActivated & !EDoublerActivated & !E50Activated & !WE32Activated & !WE04Activated;
		}

		public bool CompactStatPlusType2Activated
		{
			get
			{
				return GetCompactStatPlusType2Activated();
			}
			set
			{
				SetCompactStatPlusType2Activated(value);
			}
		}

		private bool GetCompactStatPlusType2Activated()
		{
			return DeviceSettings.CompactStatPlusType2;
		}

		private void SetCompactStatPlusType2Activated(bool value)
		{
			if (CompactStatPlusType2Enabled)
				DeviceSettings.CompactStatPlusType2 = value;
			else
				DeviceSettings.CompactStatPlusType2 = false;
		}

		#endregion Device properties

		#region Device helper stuff
		/// <summary>
		/// Both controller helpers compare only ControllerType from the hardware properties.
		/// Profiles, EIS peripherals, high-speed cycles and the stack analyser depend on them.
		/// </summary>
		private bool DeviceHasAtmelController
		{
			get
			{
				return DeviceHardwareProperties.ControllerType == ControllerType.CT_Atmel;
			}
		}
		private bool DeviceHasMicroPCController
		{
			get
			{
				return DeviceHardwareProperties.ControllerType == ControllerType.CT_MicroPC;
			}
		}
		#endregion Device helper stuff

		public bool CanIdentifyHwSupported
		{
			get
			{
				return DeviceHardwareProperties.CanIdentifyHwSupported;
			}
		}

        #region FPGA constants

        /// <summary>
        /// These scan rate limits are const. Callers in other assemblies get their values fixed at
        /// compile time and keep them until they are rebuilt.
        /// </summary>
        public const float DeviceMethodScanRateMin = 5e-8f;
		public const float DeviceMethodScanRateMax = 1000.1f;
		public const float DeviceMethodScanRateCycliScanMax = 0.5f;
		public const float DeviceMethodScanRateCycliScanMin = 0.01f;
		public float DeviceMethodScanRateMin_CycliScan
        {
			get
            {
				return GetDeviceMethodScanRateMin_CycliScan();
            }
        }
		/// <summary>
		/// With the stored 18-bit configuration flag set, the cyclic scan minimum drops to 0.001
		/// instead of 0.01. The flag is read from DeviceConfiguration directly, not through the
		/// gated Activated property, so hardware support is not checked again.
		/// </summary>
		private float GetDeviceMethodScanRateMin_CycliScan()
        {
			if (DeviceConfiguration.AtmelEnable18Bit)
				return 0.001f;
			return DeviceMethodScanRateCycliScanMin;
        }

		public const double DeviceDefaultPotentialMin = -20.922670364379883; // -21V
		public const double DeviceDefaultPotentialMax = 20.922670364379883; // 21V
		public float PotentialAppliedMax
		{
			get
			{
				return GetPotentialAppliedMax();
			}
		}
		/// <summary>
		/// Hardware picks the limit for the current extended-range state. When DeviceSettings
		/// modifies applied potential for this DeviceType, it receives that value, the type and the
		/// extended-range state, and its result is returned.
		/// </summary>
		private float GetPotentialAppliedMax()
		{
			float PotentialAppliedMaxLocal = DeviceHardwareProperties.PotentialAppliedMax(ExtendedRangeActivated).GetFloatValue();
			if (DeviceSettings.DeviceSettingsModifies_PotentialApplied(DeviceType))
			{
				PotentialAppliedMaxLocal = DeviceSettings.GetPotentialAppliedMax(PotentialAppliedMaxLocal,DeviceType,ExtendedRangeActivated);
			}
			return PotentialAppliedMaxLocal;
		}

		public float PotentialAppliedMin
		{
			get
			{
				return GetPotentialAppliedMin();
			}
		}
		/// <summary>
		/// Same rule as the maximum, with the hardware minimum as the base.
		/// </summary>
		private float GetPotentialAppliedMin()
		{
			float PotentialAppliedMinLocal = DeviceHardwareProperties.PotentialAppliedMin(ExtendedRangeActivated).GetFloatValue();
			if (DeviceSettings.DeviceSettingsModifies_PotentialApplied(DeviceType))
			{
				return DeviceSettings.GetPotentialAppliedMin(PotentialAppliedMinLocal, DeviceType, ExtendedRangeActivated);
			}
			return PotentialAppliedMinLocal;
		}

		public List<String> PotentialRangeTypes
		{
			get
			{
				return GetPotentialRangeTypes();
			}
		}
		/// <summary>
		/// First the potential range type may be replaced by DeviceSettings for this DeviceType.
		/// Then either DeviceSettings supplies the strings, or each item of the range list is kept
		/// when ShouldItemBeAdded accepts the extended-range support and state. Kept items are
		/// added as their enum description. If no item passes, the list is empty.
		/// </summary>
		private List<String> GetPotentialRangeTypes()
		{
			List<String> PotentialRangeTypesLocal = new List<String>();

			PotentialRangeType potentialRangeLocal = DeviceHardwareProperties.PotentialRangeType;

			if (DeviceSettings.DeviceSettingsModifies_PotentialRangeType(DeviceType))
			{
				potentialRangeLocal = DeviceSettings.GetPotentialRangeType(DeviceType, potentialRangeLocal);
			}

			if(DeviceSettings.DeviceSettingsModifies_PotentialRangeStrings())
			{
				PotentialRangeTypesLocal = DeviceSettings.GetPotentialRangeStrings(potentialRangeLocal, ExtendedRangeHwSupported, ExtendedRangeActivated);
			}
			else
			{
				foreach (PotentialRangeTypeItem item in potentialRangeLocal.GetPotentialRangeList())
				{
					if (item.ShouldItemBeAdded(ExtendedRangeHwSupported, ExtendedRangeActivated))
						PotentialRangeTypesLocal.Add(item.PotentialRange.GetEnumDescription());
				}
			}
			return PotentialRangeTypesLocal;
		}
		#endregion FPGA constants

		#region DeviceSettings extensions
		public UInt16 PublicDcOptions
		{
			get
			{
				// Both option words come straight from DeviceSettings, with no filtering by
				// hardware support.
				return DeviceSettings.DeviceSettingsPublicDcOptionsOptions();
			}
		}

		public UInt16 PublicDcUserOptions
		{
			get
			{
				return DeviceSettings.DeviceSettingsPublicDcUserOptions();
			}
		}

		public DeviceSettingsPublicDataStruct GetDeviceSettingsPublicDataStruct()
        {
			// Reflects the current DeviceSettings state, including every value changed through the
			// setters of this class.
			return DeviceSettings.GetDeviceSettingsPublic();
        }
		#endregion DeviceSettings extensions

		/// <summary>
		/// Used by both ProfilesMaxCount and ProfilesMaxSend for MicroPC controllers, so one change
		/// here moves both limits.
		/// </summary>
		private static readonly int maxProfilesMicroPC = 2048;
	}
}
