/*
 * Values are implicit from 0 to 6, and four share the ProcessInterval_ prefix, so inserting a
 * member renumbers the rest; new members go at the end.
 */
namespace Entities.Instructions.CommArray.CommArrayValues
{
    public enum CustomResolverType
    {
        ProcessInterval_threshOff,
        ProcessInterval_datareduc,
        ProcessInterval_runtime,

        RepeatInt,

        PulseTime,
        MethodConfig,
        ProcessInterval_intertime,
    }
}
