/*
 * Offers five fixed offsets. The numbers 0 to 4 only order them, so NegativeHalf is 4 but shows
 * "-0.5".
 */
using System.ComponentModel;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Method;

public enum AddResultOption
{
    [Description("+1")] PositiveOne = 0,
    [Description("-1")] NegativeOne = 1,
    [Description("0")] Zero = 2,
    [Description("+0.5")] PositiveHalf = 3,
    [Description("-0.5")] NegativeHalf = 4,
}
