/*
 * Builds the hardware description of the ZenraNix C1000 on an Atmel controller through one
 * positional DeviceHardwareProperties constructor call, returning a new object each time. All
 * three minimum current-range slots and the maximum bracket a narrow span, CR_D_1A down to
 * CR_D_1mA. Applied current is AC_POS_1A and AC_NEG_1A, and both the applied and the WE–CE
 * potential limits are ±5 V by member name.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.ZenraNix
{
	/// <summary>
	/// The C3000 table differs from this one only in applied current (AC_POS_3A and AC_NEG_3A
	/// instead of AC_POS_1A and AC_NEG_1A), as the two argument lists show. A change here usually
	/// needs the matching change there.
	/// </summary>
	internal static class DevicePropertiesZenraNixC1000
	{
		/// <summary>
		/// No parameters, so the output is the same on every call.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties()
		{
			// The slot that other tables label dualWE is labelled "adaptive Current and Potential
			// range" here. It is the same parameter position, so the label does not change its
			// meaning. This table turns on booster and offset switches that the D-series tables
			// leave off. It passes 2 as the bipot integer and true in the RangeUseStrategy slot.
			return new DeviceHardwareProperties
			 ("ZenraNix C1000",
			 ControllerType.CT_Atmel,
			 CurrentRange.CR_D_1A,    //currentMaximum_exp
			 CurrentRange.CR_D_1mA, //currentMinimum_exp
			 CurrentRange.CR_D_1mA, //current Minimum Dc202_exp
			 CurrentRange.CR_D_1mA, //current Minimum Dm1_exp  //was D_1uA
			 AppliedCurrent.AC_POS_1A,
			 AppliedCurrent.AC_NEG_1A,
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
