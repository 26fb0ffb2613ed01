/*
 * Two clock choices: Start is 0 and Runtime is 1.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
	public enum CycliScanClock
	{
		[Description("Start")]
		CSC_Start = 0,
		[Description("Runtime")]
		CSC_Runtime
	}
}
