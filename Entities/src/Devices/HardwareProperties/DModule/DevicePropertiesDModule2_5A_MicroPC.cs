/*
 * Builds the hardware description of the 2.5 A dModule on a MicroPC controller as a single
 * positional DeviceHardwareProperties constructor call. A new object is returned per call. Current
 * ranges run from CR_D_10A down to CR_D_100pA, with CR_D_10nA as the Dm1 minimum. Applied current
 * is AC_POS_2_5A and AC_NEG_2_5A and potential is ±10 V by member name.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DModule
{
	/// <summary>
	/// Unlike the two Atmel dModule tables, this one uses CT_MicroPC and AnaOut_0_4, the same
	/// controller and analog output pairing as the GarteniaStat tables.
	/// </summary>
	internal static class DevicePropertiesDModule2_5A_MicroPC
	{
		/// <summary>
		/// No parameters; the same values come back on every call.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties() //DModule_5_100
		{
			// Order decides meaning. Against the Atmel dModules, this table sets the PolScan slot
			// and the unlabelled boolean after it to false, while keeping the two booleans before
			// DeviceDummyResistorSet true. The maximum range member CR_D_10A sits above the 2.5 A
			// applied-current limit, and both are independent parameters.
			return new DeviceHardwareProperties
				("dModule 2.5A",
				ControllerType.CT_MicroPC,
				CurrentRange.CR_D_10A,    //currentMaximum_exp
				CurrentRange.CR_D_100pA, //currentMinimum_exp
				CurrentRange.CR_D_100pA, //current Minimum Dc202_exp
				CurrentRange.CR_D_10nA, //current Minimum Dm1_exp	//was D_1uA
				AppliedCurrent.AC_POS_2_5A,
				AppliedCurrent.AC_NEG_2_5A,
				AppliedPotential.AP_POS_10V,
				AppliedPotential.AP_NEG_10V,
				DirectConnectStateType.csd_0,	////d= V43 
				true, //autorangeVoltage
				true, //autorangeCurrent
				true, //usesSwitchStates
				false, //cellPresentRequired
				1.0, //currentDACFactor
				1.0, //potentialDACFactor
				false,
				false, // preconditioningPulser
				AnalogOutType.AnaOut_0_4,
			 false, //glCurrentMode //was GarteniaPRO true
			 0, //bipotMode 0 = no, 1 = yes there is a counter electrode offset mode //was 4 for disable backward sweeping, latest DLL will switch it AutoIV.. else it filed hooking
			 false, //double potential
			 false, //counter electrode booster
			 false, //counter electrode offset
			 false, //working electrode booster
			 false, //working electrode offset
			 true, //safety electrode 
			 true, //swapping wires
			 true, //offset compensation
			 true,
			 AppliedPotential.AP_POS_10V, // WECE Potential Max Positive
			 AppliedPotential.AP_NEG_10V, // WECE Potential Max Negative
				true, // WE Gain Applied
			  PotentialRangeType.PRT_DEFAULT,
			 true, // BipotSwitch1Channel
			 true, // BipotSwitch2Channel
			 true, //DialogCurrentRange
			 //new debug features hw versions of garteniaSoftw V55
			 true, //reflector
			 CurrentRangeBiStat.CRB_10nA, // bipotStat_current_min_1
			 CurrentRangeBiStat.CRB_100pA, // bipotStat_curr_min_1
			 CurrentRangeBiStat.CRB_10mA, // bipotStat_CurrentMax
			 false, // AD latency Offset Potential	//was false	ad-latency off
			 false, // AD latency Offset Current		ad-latency off
			 false, //scalingGl  was true
			 false, // is Cycler
			 true, //MStat_2A_10A
			 true, //MStat_2A_10A_10AD1
			 false, //Bistat channel
			 false, //MStat_2A_10A  
			 false, //MStat_2A_10A_100A
			 false, //MStat_2A_10A_100AD1
			 false, //DeviceDCH10_20V1A
			 false, //DEVICE_FRA32X
			 true, //noLaunchFRA
			 true, //frA
			 false, //zERA
			 false, //Dummy REs CAlib
			 true, //agingTest
			 false, //controlled offset current
			 true, //Brightness
			 true, //gartenia text
			 false, //capacitance //required but not added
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
			 true,
			 true,
			 DeviceDummyResistorSet.DRS_None, //for pre v4 version of hardware - same with AutoHV
			 true,													//True
			 true,													// all correct current ranges
			 true,                                   // correct dummy resistors in first place before dll is loaded

			 false,									//RangeUseStrategy	//true to use RangeSwitchStrategy.CurrentRangeLimit
			 true,                                   // Sameple Simulation Setup old types will be false
			 true                                    // Use Potential Control Range setup for old devices will be false
			 );
		}
	}
}
