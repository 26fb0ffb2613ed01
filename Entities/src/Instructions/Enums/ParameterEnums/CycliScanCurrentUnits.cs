/*
 * Current units A to nA as values 0 to 3, each step a factor of 1000 smaller.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
	public enum CycliScanCurrentUnits
	{
		[Description("A")]
		CSCU_A = 0,
		[Description("mA")]
		CSCU_mA,
		[Description("uA")]
		CSCU_uA,
		[Description("nA")]
		CSCU_nA
	}
}
