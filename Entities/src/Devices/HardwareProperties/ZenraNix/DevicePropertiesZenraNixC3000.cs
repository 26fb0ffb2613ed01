/*
 * Builds the hardware description of the ZenraNix C3000 on an Atmel controller as a fixed
 * positional DeviceHardwareProperties constructor call; each call returns a new object and nothing
 * is cached. The current-range span matches the C1000, CR_D_1A down to CR_D_1mA, with applied
 * current widened to AC_POS_3A and AC_NEG_3A. The range maximum therefore reads CR_D_1A while the
 * applied current limit reads 3 A.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.ZenraNix
{
	/// <summary>
	/// Selected by DevicePropertiesHelperMethodsZenraNix for DeviceType.ZenraNixC3000. It mirrors
	/// DevicePropertiesZenraNixC1000 slot for slot apart from the display name and the
	/// applied-current pair.
	/// </summary>
	internal static class DevicePropertiesZenraNixC3000
	{
		/// <summary>
		/// Returns a freshly built table; it takes no arguments and has no failure path of its own.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties()
		{
			// Arguments bind by position, so edits must keep the exact order used in the sibling
			// tables. The integer labelled bipotMode is 2, the RangeUseStrategy slot is true, and
			// the direct-connect state is csd_1, the same as the C1000.
			return new DeviceHardwareProperties
			 ("ZenraNix C3000",
			 ControllerType.CT_Atmel,
			 CurrentRange.CR_D_1A,    //currentMaximum_exp
			 CurrentRange.CR_D_1mA, //currentMinimum_exp
			 CurrentRange.CR_D_1mA, //current Minimum Dc202_exp
			 CurrentRange.CR_D_1mA, //current Minimum Dm1_exp  //was D_1uA
			 AppliedCurrent.AC_POS_3A,
			 AppliedCurrent.AC_NEG_3A,
			 AppliedPotential.AP_POS_5V,
			 AppliedPotential.AP_NEG_5V,

			 DirectConnectStateType.csd_1,
			 true, //autorangeVoltage
			 true, //autorangeCurrent
			 true, //usesSwitchStates
			 false, //cellPresentRequired
			 1.0, //currentDACFactor
			 1.0, //potentialDACFactor
			 true, //adaptive Current and Potential range
			 false, // preconditioningPulser
			 AnalogOutType.AnaOut_10,
			 false, //glCurrentMode //was GarteniaPRO true
			 2, //bipotMode 0 = no, 1 = yes there is a counter electrode offset mode//was 4 for disable backward sweeping, latest DLL will switch it AutoIV.. else it filed hooking
			 true, //double potential
			 true, //counter electrode booster
			 true, //counter electrode offset
			 true, //working electrode booster
			 false, //working electrode offset
			 true, //safety electrode 
			 true, //swapping wires
			 true, //offset compensation
			 true,
			 AppliedPotential.AP_POS_5V, // WECE Potential Max Positive
			 AppliedPotential.AP_NEG_5V, // WECE Potential Max Negative
				true, // WE Gain Applied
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
			 true, //MStat_2A_10A
			 true, //MStat_2A_10A_10AD1
			 false, //Bistat channel
			 false, //MStat_2A_10A  
			 true, //MStat_2A_10A_100A
			 true, //MStat_2A_10A_100AD1
			 false, //DeviceDCH10_20V1A
			 false, //DEVICE_FRA32X true for frv1
			 true, //noLaunchFRA
			 true, //frA
			 false, //zERA
			 false, //DummyResCalib
			 true, //agingTest
			 false, //controlled offset current
			 true, //Brightness
			 true, //gartenia text
			 false, //capacitance
			 false, //ZERA not required
			 false, //ELVIS not required
			 false, //startUpSettlingThreshold
			 true, //PolScan for fmtIndicator (v55 only)
			 true,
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

			 true,									//RangeUseStrategy	//true to use RangeSwitchStrategy.CurrentRangeLimit
			 true,                                   // Sameple Simulation Setup fopr old devices will be false
			 true                                     // Use Potential Control Range setup for old devices will be false

			 ); //for enhanced features eg mpp
		}
	}
}
