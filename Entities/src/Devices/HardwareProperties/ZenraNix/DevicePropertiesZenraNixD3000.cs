/*
 * Builds the hardware description of the ZenraNix D3000 on an Atmel controller from a fixed,
 * ordered literal list passed to the DeviceHardwareProperties constructor. A new object is
 * returned on every call. Current ranges run from CR_D_1A down to CR_D_10uA. Applied current is
 * AC_POS_3A and AC_NEG_3A, and potential uses the asymmetric AP_POS_5V and AP_NEG_0_5V pair for
 * both the applied and the WE–CE limits.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.ZenraNix
{
	/// <summary>
	/// Chosen by DevicePropertiesHelperMethodsZenraNix for DeviceType.ZenraNixD3000. Its argument
	/// list matches DevicePropertiesZenraNixD1000 except for the display name and the
	/// applied-current pair, so keep the two in step when editing shared slots.
	/// </summary>
	internal static class DevicePropertiesZenraNixD3000
	{
		/// <summary>
		/// Takes nothing and always yields the same values in a new instance.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties()
		{
			// The applied current reaches 3 A while the top current range member is CR_D_1A. Each
			// limit is its own parameter and is not derived from another, so the two must be
			// edited separately. Most feature booleans are false, as in the D1000 table.
			return new DeviceHardwareProperties
				("ZenraNix D3000",
				ControllerType.CT_Atmel,
				 CurrentRange.CR_D_1A,    //currentMaximum_exp
			 CurrentRange.CR_D_10uA, //currentMinimum_exp
			 CurrentRange.CR_D_10uA, //current Minimum Dc202_exp
			 CurrentRange.CR_D_10uA, //current Minimum Dm1_exp	//was D_10nA
				AppliedCurrent.AC_POS_3A,
				AppliedCurrent.AC_NEG_3A,
				AppliedPotential.AP_POS_5V,
				AppliedPotential.AP_NEG_0_5V,
				 DirectConnectStateType.csd_1, //HW livingColor was 1
			 true, //autorangeVoltage
			 true, //autorangeCurrent
			 true, //usesSwitchStates
			 false, //cellPresentRequired
			 1.0, //currentDACFactor
			 1.0, //potentialDACFactor
			 false, // dualWE
			 false, // preconditioningPulser
			 AnalogOutType.AnaOut_10,
			 false, //glCurrentMode //was GarteniaPRO true
			 1, //bipotMode 0 = no, 1 = yes there is a counter electrode model //was 4 for disable backward sweeping, latest DLL will switch it AutoIV.. else it filed hooking
			 false, //double potential
			 false, //counter electrode booster
			 false, //counter electrode offset
			 false, //working electrode booster
			 false, //working electrode offset
			 true, //safety electrode
			 true, //swapping wires
			 false, //offset compensation
			 false,
			AppliedPotential.AP_POS_5V, // WECE Potential Max Positive
			 AppliedPotential.AP_NEG_0_5V, // WECE Potential Max Negative
			 false, // WE Gain Applied
				PotentialRangeType.PRT_DEFAULT,
			 false, // BipotSwitch1Channel
			 false, // BipotSwitch2Channel
			 false, //DialogCurrentRange
			 //new debug features hw versions of garteniaSoftw V55
			 false, //reflector
			 CurrentRangeBiStat.CRB_10nA, // bipotStat_current_min_1
			 CurrentRangeBiStat.CRB_100pA, // bipotStat_curr_min_1
			 CurrentRangeBiStat.CRB_10mA, // bipotStat_CurrentMax
			 false, // AD latency Offset Potential	//was false	ad-latency off
			 false, // AD latency Offset Current		ad-latency off
			 false, //scalingGl  was true
			 false,
			 false, //MStat_2A_10A
			 false, //MStat_2A_10A_10AD1
			 false, //Bistat channel
			 false, //MStat_2A_10A  
			 true, //MStat_2A_10A_100A
			 true, //MStat_2A_10A_100AD1
			 false, //DeviceDCH10_20V1A
			 false, //DEVICE_FRA32X
			 false, //noLaunchFRA
			 false, //frA
			 false, //zERA
			 false, //DummyResCalib
			 false, //agingTest
			 false, //controlled offset current
			 false, //Brightness
			 false, //gartenia text
			 false, //capacitance
			 false, //ZERA not required
			 false, //ELVIS not required
			 false, //startUpSettlingThreshold
			 false, //PolScan for fmtIndicator (v55 only)
			 false,
			 false,
			 false,
			 true,
			 false,
			 false,
			 false,
			 false,
			 false,
			 DeviceDummyResistorSet.DRS_None, //for pre v4 version of hardware
			 true,													//Bias Control Needs to be one the too sided potential limit so that old models are able to track this
			 true,
			 true,                                   // Corrrect Current Ranges are true

			 false,									//RangeUseStrategy	//true to use RangeSwitchStrategy.CurrentRangeLimit
			 true,                                   // Sameple Simulation Setup fopr old devices will be false
			 true                                     // Use Potential Control Range setup for old devices will be false
			 ); //for enhanced features eg mpp
		}
	}
}
