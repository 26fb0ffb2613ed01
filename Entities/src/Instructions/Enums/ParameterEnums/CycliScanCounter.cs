using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
	/// <summary>
	/// Counter actions as values 0 to 3. CSCT_Select, shown as "select", is the zero default, and
	/// the others show counter formulas.
	/// </summary>
	public enum CycliScanCounter
	{
		[Description("select")]
		CSCT_Select = 0,
		[Description("Cnt=0")]
		CSCT_Count0,
		[Description("Cnt=Cnt+1")]
		CSCT_CountPlus1,
		[Description("Cnt=Loopcnt-1")]
		CSCT_LoopMin1
	}
}
