/*
 * Values are implicit from 0 to 5, and three share the ProcessInterval_ prefix, so inserting a
 * member renumbers the rest.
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
    }
}
