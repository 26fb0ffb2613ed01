/*
 * Builds the hardware description of the second GarteniaStat variant on a MicroPC controller by
 * passing a fixed list of literals, in order, to the DeviceHardwareProperties constructor. No
 * state is kept between calls; each call returns a newly built object, so callers never share an
 * instance through this class. The display name is the same "GarteniaStat" as the first variant,
 * so the name alone does not tell the two tables apart.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.GarteniaStat
{
	/// <summary>
	/// Compared with DevicePropertiesGarteniaStat_Type_1, this table raises the maximum current
	/// range to CR_D_10A and passes true in the slot labelled RangeUseStrategy. The trailing
	/// comment on that slot ties true to RangeSwitchStrategy.CurrentRangeLimit.
	/// </summary>
	internal static class DevicePropertiesGarteniaStat_Type_2
	{
		/// <summary>
		/// Parameterless and free of branches, so the same values come back on every call.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties()
		{
			// Meaning comes only from argument position. Unlabelled booleans sit among labelled
			// ones, so a value inserted or removed anywhere moves every later flag onto a
			// different parameter. The applied current stays at AC_POS_5A and AC_NEG_5A even
			// though the current range reaches CR_D_10A. Change these two independently of the
			// range if the hardware calls for it.
			return new DeviceHardwareProperties
				("GarteniaStat",
				ControllerType.CT_MicroPC,
				CurrentRange.CR_D_10A,    //currentMaximum_exp
				CurrentRange.CR_D_100pA, //currentMinimum_exp
				CurrentRange.CR_D_1pA, //current Minimum Dc202_exp
				CurrentRange.CR_D_100pA,  //current Minimum Dm1_exp	 //was D_1uA
				AppliedCurrent.AC_POS_5A,
				AppliedCurrent.AC_NEG_5A,
				AppliedPotential.AP_POS_10V,
				AppliedPotential.AP_NEG_10V,
				DirectConnectStateType.csd_0,
				true, //autorangeVoltage
				true, //autorangeCurrent
				true, //usesSwitchStates
				false, //cellPresentRequired
				1.0, //currentDACFactor	//was 1.0
				1.0, //potentialDACFactor
				true, // dualWE
				true, // preconditioningPulser
				AnalogOutType.AnaOut_0_4, //Some devices don't have AO_0_10
				false, //glCurrentMode //was GarteniaPRO true
				8, //bipotMode 0 = no there is a zero offset mode , 1 = yes there is a counter electrode offset mode //was 4 for disable backward sweeping, latest DLL will switch it AutoIV.. else it filed hooking
				true, //double potential
				true, //counter electrode booster
				true, //counter electrode offset
				true, //working electrode booster
				true, //working electrode offset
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
				false, //DialogCurrentRange
				//new debug features hw versions of garteniaSoftw V55
				true, //reflector
				CurrentRangeBiStat.CRB_10nA, // bipotStat_current_min_1
				CurrentRangeBiStat.CRB_1pA, // bipotStat_curr_min_1
				CurrentRangeBiStat.CRB_10mA, // bipotStat_CurrentMax
				false, // AD latency Offset Potential	//was false	ad-latency off
				false, // AD latency Offset Current		ad-latency off
				true, //scalingGl
				true, //MStat_2A_10A
				true, // offsetCtl
				true, // MStat_2A_10A_10AD1
				false, //Bistat channel
				false, // GalvanostatRange group mode DEFAULT MPP 
				true, //MStat_2A_10A_100A
				true,//MStat_2A_10A_100AD1
				false, //DeviceDCH10_20V1A
				false, //DEVICE_FRA32X
				true, //noLaunchFRA
				true, //frA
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
				true,                                   // Correct Current Ranges are true

				true,									//RangeUseStrategy	//true to use RangeSwitchStrategy.CurrentRangeLimit
				true,                                   // Sameple Simulation Setup for old devices will be false
				true                                     // Use Potential Control Range setup for old devices based on KiT Solver will be false
				); //for enhanced features eg mpp
		}
	}
}
