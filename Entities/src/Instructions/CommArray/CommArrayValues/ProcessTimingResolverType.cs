/*
 * Even values are Word entries and odd values Mode entries for four quantities, so value/2 selects
 * the quantity and value%2 the kind: IntervalMode_pulsedef is 5, giving 2 and 1.
 */
namespace Entities.Instructions.CommArray.CommArrayValues
{
    public enum ProcessTimingResolverType
    {
        IntervalWord_intertime = 0,
        IntervalMode_intertime = 1,
        IntervalWord_eocinterv = 2,
        IntervalMode_eocinterv = 3,
        IntervalWord_pulsedef = 4,
        IntervalMode_pulsedef = 5,
        IntervalWord_sqrwvfreq = 6,
        IntervalMode_sqrwvfreq = 7,
    }
}
