/*
 * Lists analog input transforms, with AIT_NONE as the zero default, and gives each formula, in
 * coefficients A to C, as its Description text.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
	public enum AnalogInputTransform
	{
		[Description("none")]
		AIT_NONE = 0,
		[Description("A + B*y")]
		AIT_1,
		[Description("exp(A + B*y)")]
		AIT_2,
		[Description("10^(A + B*y)")]
		AIT_3,
		[Description("A + B*y + C*x")]
		AIT_4
	}
}
