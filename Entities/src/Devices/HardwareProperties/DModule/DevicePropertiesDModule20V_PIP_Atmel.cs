/*
 * Builds the hardware description of the 1 A / 20 V dModule on an Atmel controller through one
 * positional DeviceHardwareProperties constructor call, returning a new object each time. The
 * current-range bounds are CR_D_1A down to CR_D_100pA, with CR_D_10nA as the Dm1 minimum. Applied
 * current is AC_POS_1A and AC_NEG_1A and applied potential is ±10 V by member name.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DModule
{
	/// <summary>
	/// Differs from DevicePropertiesDModule20V500mA_PIP_Atmel only in the display name and the
	/// applied-current pair. Both use the Atmel controller and the AnaOut_10 output.
	/// </summary>
	internal static class DevicePropertiesDModule20V_PIP_Atmel
	{
		/// <summary>
		/// Takes no input; every call returns a new, identical table.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties() //DModule_5_100
		{
			// Arguments are matched to parameters solely by order. Inserting a flag anywhere would
			// shift the three trailing booleans and the final strategy and setup flags onto the
			// wrong parameters. As in the 500 mA table, the bipot integer is 0 and the
			// RangeUseStrategy slot is false.
			return new DeviceHardwareProperties
				("dModule 1A/20V",
				ControllerType.CT_Atmel,
				CurrentRange.CR_D_1A,    //currentMaximum_exp
				CurrentRange.CR_D_100pA, //currentMinimum_exp
				CurrentRange.CR_D_100pA, //current Minimum Dc202_exp
				CurrentRange.CR_D_10nA, //current Minimum Dm1_exp  //was D_1uA
				AppliedCurrent.AC_POS_1A,
				AppliedCurrent.AC_NEG_1A,
				AppliedPotential.AP_POS_10V,
				AppliedPotential.AP_NEG_10V,
			   DirectConnectStateType.csd_0,
				true, //autorangeVoltage
				true, //autorangeCurrent
				true, //usesSwitchStates
				false, //cellPresentRequired
				1.0, //currentDACFactor
				1.0, //potentialDACFactor
				false,
				false, // preconditioningPulser
				AnalogOutType.AnaOut_10,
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
			 false, //DummyResCalib
			 true, //agingTest
			 false, //controlled offset current
			 true, //Brightness
			 true, //gartenia text
			 false, //capacitance //required but not added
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
			 true,
			 true,
			 DeviceDummyResistorSet.DRS_None, //for pre v4 version of hardware - same with AutoHV
			 true,													//True
			 true,													// all correct current ranges
			 true,                                   // correct dummy resistors in first place before dll is loaded

			 false,									//RangeUseStrategy	//true to use RangeSwitchStrategy.CurrentRangeLimit
			 true,                                  // Sameple Simulation Setup old types will be false
			 true                                    // Use Potential Control Range setup for old devices will be false

			 );
		}
	}
}
