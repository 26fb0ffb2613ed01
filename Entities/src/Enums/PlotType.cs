/*
 * ParamPrefix steps by one per SI prefix, each a factor of 1000 apart, with Normal as zero.
 * PlotType numbers implicitly from Scatter (0).
 */
namespace Entities.Enums
{
    public enum ParamPrefix
    {
        Micro = -2,
        Milli = -1,
        Normal = 0,
        Kilo = 1,
        Mega = 2,
    }
    public enum PlotType
    {
        Scatter = 0,
        ScatterPoint,
        Signal,
    }

}
