/*
 * Resolves one command value from whichever source its constructor received: a loop resolver,
 * another resolver, or a value or expression. Expressions are always resolved with the condition
 * argument true, and calls without a level use level 1.
 */
using Entities.Instructions.CommArray.CommArrayExpressions;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayResolvers;

public class CommArrayResolver : SingleCommArrayResolver
{
    public CommArrayResolver(CommArrayValue commArrayValue) : base(commArrayValue)
    {
    }

    public CommArrayResolver(ICommArrayExpression commArrayExpression) : base(commArrayExpression)
    {
    }

    public CommArrayResolver(ICommArrayResolver commArrayResolver) : base(commArrayResolver)
    {
    }

    public override object Resolve(Procedure procedure)
    {
        return Resolve(procedure, 1);
    }

    public override object Resolve(Procedure procedure, int level)
    {
        // A loop resolver is checked first; the expression is used only when no resolver was set,
        // and a missing expression yields null.
        return commArrayResolver is CommArrayLoopResolver loopResolver
            ? loopResolver.Resolve(procedure, level)
            : commArrayResolver == null ? commArrayExpression?.Resolve(procedure, level, true) : commArrayResolver.Resolve(procedure, level);
    }
}
