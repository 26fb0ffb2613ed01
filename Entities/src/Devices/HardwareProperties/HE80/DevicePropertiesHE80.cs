/*
 * Builds the hardware description of the HE80 high-current load on an Atmel controller as one
 * positional DeviceHardwareProperties constructor call, returning a new object per call. The
 * maximum current range uses the CR_B_100A member rather than a CR_D one, and the minimums are
 * CR_D_10A. The positive limits are large (AC_POS_80A, AP_POS_20V) while the negative-side slots
 * take only AC_NEG_0_5A and AP_POS_0_5V.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.HE80
{
	/// <summary>
	/// Reached through DevicePropertiesHelperMethodsHE80 for DeviceType.HE80. Against the
	/// 4-quadrant table, this one narrows the negative applied current to AC_NEG_0_5A and puts
	/// AP_POS_0_5V where that table has AP_NEG_20V.
	/// </summary>
	internal static class DevicePropertiesHE80
	{
		/// <summary>
		/// Takes no input and cannot vary between calls.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties()
		{
			// Arguments bind by position only. The WE–CE limit pair copies the applied-potential
			// pair, AP_POS_20V and AP_POS_0_5V, so a change to one pair usually needs the same
			// change to the other. The uses-switch-states slot is false here, unlike the ZenraNix,
			// GarteniaStat and dModule tables.
			return
				new DeviceHardwareProperties(
				"HE80",
				ControllerType.CT_Atmel,
				CurrentRange.CR_B_100A,    //currentMaximum_exp
				 CurrentRange.CR_D_10A, //currentMinimum_exp
			 CurrentRange.CR_D_10A, //current Minimum Dc202_exp
			 CurrentRange.CR_D_10A, //current Minimum Dm1_exp  //was D_1uA
				AppliedCurrent.AC_POS_80A,
				AppliedCurrent.AC_NEG_0_5A,
				AppliedPotential.AP_POS_20V,
				AppliedPotential.AP_POS_0_5V,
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
			 AppliedPotential.AP_POS_0_5V, // WECE Potential Max Negative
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
