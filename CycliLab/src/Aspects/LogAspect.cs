/*
 * Marks a method whose entry and exit belong in the log. It carries no behaviour of its own.
 */
namespace CycliLab.Aspects
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class LogAspect : Attribute
    {
    }
}
