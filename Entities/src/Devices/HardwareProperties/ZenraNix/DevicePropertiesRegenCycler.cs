/*
 * Builds the hardware description of the RegenCycler on an Atmel controller with a single
 * positional DeviceHardwareProperties constructor call, returning a new object each time. The
 * maximum and all three minimum current-range slots hold CR_D_10A, so the table describes one
 * current range only. Applied current is AC_POS_10A and AC_NEG_10A, potential is ±5 V by member
 * name, and the direct-connect state is csd_0.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.ZenraNix
{
	/// <summary>
	/// Although it sits with the ZenraNix tables and is reached from
	/// DevicePropertiesHelperMethodsZenraNix for DeviceType.RegenCycler, its display name is
	/// "RegenCycler", not an ZenraNix model name.
	/// </summary>
	internal static class DevicePropertiesRegenCycler
	{
		/// <summary>
		/// Parameterless and deterministic. Each call builds a new object.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties()
		{
			// With minimum equal to maximum there is no lower range to step into, even though the
			// autorange-current slot is still true. Values are matched to parameters only by
			// order, so the repeated CR_D_10A lines must stay in their four positions. The
			// RangeUseStrategy slot is false here.
			return new
				DeviceHardwareProperties
			 ("RegenCycler",
			 ControllerType.CT_Atmel,

			 CurrentRange.CR_D_10A,    //currentMaximum_exp
			 CurrentRange.CR_D_10A, //currentMinimum_exp
			 CurrentRange.CR_D_10A, //current Minimum Dc202_exp
			 CurrentRange.CR_D_10A, //current Minimum Dm1_exp  //was D_1uA
			 AppliedCurrent.AC_POS_10A,
			 AppliedCurrent.AC_NEG_10A,
			 AppliedPotential.AP_POS_5V,
			 AppliedPotential.AP_NEG_5V,
			 DirectConnectStateType.csd_0, //HW livingColor was 0
			 true, //autorangeVoltage
			 true, //autorangeCurrent
			 true, //usesSwitchStates
			 false, //cellPresentRequired
			 1.0, //currentDACFactor
			 1.0, //potentialDACFactor
			 true, // dual WE
			 false, // preconditioningPulser
			 AnalogOutType.AnaOut_10,
			 false, //glCurrentMode //was GarteniaPRO true
			 1, //bipotMode 0 = no, 1 = yes there is a counter electrode offset mode //was 4 for disable backward sweeping, latest DLL will switch it AutoIV.. else it filed hooking
			 false, //double potential
			 false, //counter electrode booster
			 false, //counter electrode offset
			 false, //working electrode booster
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
			 false, //agingTest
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

			 false,									//RangeUseStrategy	//true to use RangeSwitchStrategy.CurrentRangeLimit
			 true,                                   // Sameple Simulation Setup fopr old devices will be false
			 true                                     // Use Potential Control Range setup for old devices will be false
			 ); //for enhanced features eg mpp
		}
	}
}
