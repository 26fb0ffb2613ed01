/*
 * Builds the hardware description of the first GarteniaStat variant, a MicroPC-controlled
 * instrument, as one positional call to the DeviceHardwareProperties constructor. The static class
 * keeps no state. Every call of GetDeviceProperties constructs a new object, so a caller that
 * changes the result does not affect later lookups. The values cover current-range bounds, applied
 * current and potential limits, electrode booster and offset switches, bipotentiostat ranges and a
 * long run of feature flags.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.GarteniaStat
{
	/// <summary>
	/// The class is internal, so only code in the same assembly can reach this table. Compared with
	/// DevicePropertiesGarteniaStat_Type_2, it passes CR_D_1A as the maximum current range and
	/// false in the slot labelled RangeUseStrategy.
	/// </summary>
	internal static class DevicePropertiesGarteniaStat_Type_1
	{
		/// <summary>
		/// Takes no input and cannot fail on bad arguments. The result depends on nothing but the
		/// literals below.
		/// </summary>
		internal static DeviceHardwareProperties GetDeviceProperties()
		{
			// Every argument is positional and several booleans carry no label at all, so
			// inserting, dropping or reordering one value shifts every later value into the wrong
			// parameter. When editing, compare against a sibling table slot by slot. As in the
			// other MicroPC tables here, the analog output is AnaOut_0_4 and the integer labelled
			// bipotmode is 8.
			return new DeviceHardwareProperties
				("GarteniaStat",
				ControllerType.CT_MicroPC,
				CurrentRange.CR_D_1A,    //currentMaximum_exp
				CurrentRange.CR_D_100pA, //currentMinimum_exp
				CurrentRange.CR_D_1pA, //current Minimum Dc202_exp
				CurrentRange.CR_D_100pA, //current Minimum Dm1_exp	//was D_1uA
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
				true, // preconditioningPulser 1
				AnalogOutType.AnaOut_0_4,
				false, //glCurrentMode //was GarteniaPRO true
				8, // bipotmode 0 = no there is a zero offset mode , 1 = yes there is a counter electrode offset mode //was 4 for disable backward sweeping, latest DLL will switch it AutoIV.. else it filed hooking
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
				true,  // WE Gain Applied
				PotentialRangeType.PRT_DEFAULT,
				true, // BipotSwitch1Channel
				true, // BipotSwitch2Channel
				false, //DialogCurrentRange
				//new debug features hw versions of garteniaSoftw V55
				true, //reflector
				CurrentRangeBiStat.CRB_10nA, // bipotStat_current_min_1
				CurrentRangeBiStat.CRB_1pA, // bipotStat_curr_min_1
				CurrentRangeBiStat.CRB_10mA,  // bipotStat_CurrentMax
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
				true,													// the correct Current Ranges are not true for GarteniaN8

				false,                                //RangeUseStrategy	//true to use RangeSwitchStrategy.CurrentRangeLimit
				true,                                 // Sameple Simulation Setup for old devices will be false
				true												// Use Potential Control Range setup for old devices will be false
				);
		}
	}
}
