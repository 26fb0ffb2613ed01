/*
 * Builds the hardware description of the HE80 4-Quadrant load on an Atmel controller from a fixed,
 * ordered literal list given to the DeviceHardwareProperties constructor. Each call returns a new
 * object. The current-range bounds match the HE80, CR_B_100A down to CR_D_10A. Applied current is
 * symmetric at AC_POS_80A and AC_NEG_80A, and applied potential at AP_POS_20V and AP_NEG_20V.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.HE80
{
	/// <summary>
	/// Chosen by DevicePropertiesHelperMethodsHE80 for DeviceType.HE80_4Q. Apart from the display
	/// name, it differs from DevicePropertiesHE80 in the negative applied-current and
	/// applied-potential slots, and in the second WE–CE limit.
	/// </summary>
	internal static class DevicePropertiesHE80_4Q
	{
		/// <summary>
		/// Parameterless; the result is fully decided by the literals.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties()
		{
			// Meaning comes from position alone. The uses-switch-states slot stays false as in the
			// HE80 table, the bipot integer is 2, and the RangeUseStrategy slot is true. Keep the
			// two HE80 tables aligned position by position when a shared flag changes.
			return
				new DeviceHardwareProperties(
				"HE80 4-Quadrant",
				ControllerType.CT_Atmel,
				CurrentRange.CR_B_100A,    //currentMaximum_exp
				CurrentRange.CR_D_10A, //currentMinimum_exp
				CurrentRange.CR_D_10A, //current Minimum Dc202_exp
				CurrentRange.CR_D_10A, //current Minimum Dm1_exp  //was D_1uA
				AppliedCurrent.AC_POS_80A,
				AppliedCurrent.AC_NEG_80A,
				AppliedPotential.AP_POS_20V,
				AppliedPotential.AP_NEG_20V,
				DirectConnectStateType.csd_1,
				true, //autorangeVoltage
				true, //autorangeCurrent
				false, //usesSwitchStates
				false, //cellPresentRequired
			1.0, //currentDACFactor
				1.0, //potentialDACFactor
			 true,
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
			 AppliedPotential.AP_POS_20V, // WECE Potential Max Positive
				 AppliedPotential.AP_NEG_20V, // WECE Potential Max Negative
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
			 false, //MStat_2A_10A_100A
			 false, //MStat_2A_10A_100AD1
			 false, //DeviceDCH10_20V1A
			 false, //DEVICE_FRA32X true for frv1
			 true,//noLaunchFRA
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
			 true,                                   // Correct Current Ranges are true

			 true,									//RangeUseStrategy	//true to use RangeSwitchStrategy.CurrentRangeLimit
			 true,                                   // Sameple Simulation Setup fopr old devices will be false
			 true                                     // Use Potential Control Range setup for old devices will be false
			 ); //for enhanced features eg mpp
		}
	}
}
