/*
 * Repeats a fixed sequence of resolvers a number of times read from the procedure and collects
 * every result into one flat list. For 3 iterations and resolvers A and B, the list holds 6
 * results ordered A1, B1, A2, B2, A3, B3.
 */
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayResolvers;

public class CommArrayLoopResolver : ICommArrayResolver
{
    private readonly List<CommArrayResolver> _expressionPerIteration;
    private readonly CommArrayIntValue _iterationsObject;

    public CommArrayLoopResolver(List<CommArrayResolver> resolversPerIteration, CommArrayIntValue iterationsObject)
    {
        _expressionPerIteration = resolversPerIteration;
        _iterationsObject = iterationsObject;
    }

    public object Resolve(Procedure procedure)
    {
        return Resolve(procedure, 1, false);
    }

    public object Resolve(Procedure procedure, int level)
    {
        return Resolve(procedure, level, false);
    }

    /// <summary>
    /// Passes the iteration number as the level, so in the example above the levels are 1, 1, 2, 2,
    /// 3, 3 instead of all 1.
    /// </summary>
    public object ResolveStepAsLevel(Procedure procedure)
    {
        return Resolve(procedure, 1, true);
    }

    private object Resolve(Procedure procedure, int level, bool stepsAsIndex)
    {
        List<object> commArrayEntries = new();

        // The count is read once per call, and a count of zero or less yields an empty list.
        int iterationCount = (int)_iterationsObject.ResolveValue(procedure);

        for (int i = 1; i <= iterationCount; i++)
        {
            foreach (var resolver in _expressionPerIteration)
            {
                commArrayEntries.Add(resolver.Resolve(procedure, stepsAsIndex ? i : level));
            }
        }

        return commArrayEntries;
    }

    /// <summary>
    /// Returns the number of resolvers in one iteration, not the total number of results.
    /// </summary>
    public int FindExpressionCount()
    {
        return _expressionPerIteration.Count;
    }
}
