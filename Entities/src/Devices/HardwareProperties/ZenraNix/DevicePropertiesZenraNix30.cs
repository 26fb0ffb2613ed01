/*
 * Builds the hardware description of the ZenraNix C030 cycler on an Atmel controller. It passes a
 * fixed, ordered list of literals to the DeviceHardwareProperties constructor and returns the new
 * object. This is the smallest ZenraNix table shown: the maximum current range is CR_D_10mA and
 * applied current is limited to AC_POS_0_03A and AC_NEG_0_03A. Potential stays at ±10 V by member
 * name and the direct-connect state is csd_0.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.ZenraNix
{
	/// <summary>
	/// Selected by DevicePropertiesHelperMethodsZenraNix for DeviceType.ZenraNix30. Apart from the
	/// display name, its values differ from the C200 table in the maximum current range, applied
	/// current and direct-connect state.
	/// </summary>
	internal static class DevicePropertiesZenraNix30
	{
		/// <summary>
		/// Constant output with no parameters and no branches. Every call allocates a new instance.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties()
		{
			// The constructor binds values by position only. The two MStat_2A_10A labels carry
			// different values (true, then false), so the label text cannot tell a reader which
			// parameter a value feeds; count positions instead. The integer labelled bipotMode is
			// 1 here, as in C200.
			return new DeviceHardwareProperties
			 ("ZenraNix C030",
			 ControllerType.CT_Atmel,
			 CurrentRange.CR_D_10mA,    //currentMaximum_exp
			 CurrentRange.CR_D_10nA, //currentMinimum_exp
			 CurrentRange.CR_D_10nA, //current Minimum Dc202_exp
			 CurrentRange.CR_D_10uA, //current Minimum Dm1_exp  //was D_1uA
			 AppliedCurrent.AC_POS_0_03A,
			 AppliedCurrent.AC_NEG_0_03A,
			 AppliedPotential.AP_POS_10V,
			 AppliedPotential.AP_NEG_10V,
			 DirectConnectStateType.csd_0, //HW livingColor was 0
			 true, //autorangeVoltage
			 true, //autorangeCurrent
			 true, //usesSwitchStates
			 false, //cellPresentRequired
			 1.0, //currentDACFactor
			 1.0, //potentialDACFactor
			 true, // dualWE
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
			 false, //swapping wires
			 true, //offset compensation
			 false,
			 AppliedPotential.AP_POS_10V, // WECE Potential Max Positive
			 AppliedPotential.AP_NEG_10V, // WECE Potential Max Negative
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

			 false,									//RangeUseStrategy	//true to use RangeSwitchStrategy.CurrentRangeLimit
			 true,                                   // Sameple Simulation Setup fopr old devices will be false
			 true                                     // Use Potential Control Range setup for old devices will be false

			 ); //for enhanced features eg mpp
		}
	}
}
