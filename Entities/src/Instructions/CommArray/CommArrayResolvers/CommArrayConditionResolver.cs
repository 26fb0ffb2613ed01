/*
 * Chooses a command value by a condition evaluated against the procedure and a level. When
 * separate true and false resolvers are given, the condition picks which one runs. Otherwise the
 * condition's result is handed to the expression, which chooses between its own values.
 */
using Entities.Instructions.CommArray.CommArrayExpressions;
using Entities.Instructions.CommArray.CommArrayItems;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayResolvers;

public class CommArrayConditionResolver : SingleCommArrayResolver
{
    private readonly CommArrayCondition _commArrayCondition;
    /// <summary>
    /// Set only by the constructor taking two resolvers; the other constructors leave it null,
    /// which sends Resolve down the expression path.
    /// </summary>
    private readonly SingleCommArrayResolver _falseCommArrayResolver;

    public CommArrayConditionResolver(CommArrayCondition commArrayCondition, ICommArrayExpression commArrayExpression) : base(commArrayExpression)
    {
        _commArrayCondition = commArrayCondition;
    }

    public CommArrayConditionResolver(CommArrayCondition commArrayCondition, CommArrayValue trueCommArrayValueResolver) : base(new CommArrayValueExpression(trueCommArrayValueResolver))
    {
        _commArrayCondition = commArrayCondition;
    }

    public CommArrayConditionResolver(CommArrayCondition commArrayCondition, CommArrayValue trueCommArrayValueResolver, CommArrayValue falseCommArrayValueResolver) : base(new CommArrayConditionExpression(trueCommArrayValueResolver, falseCommArrayValueResolver))
    {
        _commArrayCondition = commArrayCondition;
    }

    /// <summary>
    /// The true resolver is stored as the base resolver, so commArrayExpression stays null for this
    /// form.
    /// </summary>
    public CommArrayConditionResolver(CommArrayCondition commArrayCondition, SingleCommArrayResolver trueCommArrayResolver, SingleCommArrayResolver falseCommArrayResolver) : base(trueCommArrayResolver)
    {
        _commArrayCondition = commArrayCondition;
        _falseCommArrayResolver = falseCommArrayResolver;
    }

    public override object Resolve(Procedure procedure)
    {
        // Without a level, both the condition and the result are resolved for level 1.
        return Resolve(procedure, 1);
    }

    public override object Resolve(Procedure procedure, int level)
    {
        // Both resolvers must be present; the condition is evaluated once per call and only the
        // chosen branch is resolved.
        if (commArrayResolver != null && _falseCommArrayResolver != null)
        {
            if (_commArrayCondition.Resolve(procedure, level))
            {
                return commArrayResolver.Resolve(procedure, level);
            }
            return _falseCommArrayResolver.Resolve(procedure, level);
        }

        // The condition's result is passed as the third argument, and the call returns null when
        // no expression was set.
        return commArrayExpression?.Resolve(procedure, level, _commArrayCondition.Resolve(procedure, level));
    }
}
