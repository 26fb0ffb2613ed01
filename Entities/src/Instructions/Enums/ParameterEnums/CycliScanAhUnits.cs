/*
 * Charge units as values 0 to 3, each shown through its Description text.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
	public enum CycliScanAhUnits
	{
		[Description("Coul")]
		CSAH_Coul = 0,
		[Description("mAh")]
		CSAH_mAh,
		[Description("Ah")]
		CSAH_Ah,
		[Description("Cn")]
		CSAH_Cn
	}
}
