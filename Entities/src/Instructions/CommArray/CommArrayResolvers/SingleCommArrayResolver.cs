/*
 * Base for resolvers that hold either an expression or a nested resolver. Each constructor sets
 * exactly one of the two fields, and derived classes decide at resolve time which one to use.
 */
using Entities.Instructions.CommArray.CommArrayExpressions;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayResolvers;

public abstract class SingleCommArrayResolver : ICommArrayResolver
{
    protected ICommArrayExpression commArrayExpression;
    protected ICommArrayResolver commArrayResolver;

    public abstract object Resolve(Procedure procedure);

    public abstract object Resolve(Procedure procedure, int level);

    protected SingleCommArrayResolver(CommArrayValue commArrayValueResolver)
    {
        // A plain value is wrapped in a CommArrayValueExpression, so derived classes only deal
        // with expressions.
        commArrayExpression = new CommArrayValueExpression(commArrayValueResolver);
    }

    protected SingleCommArrayResolver(ICommArrayExpression commArrayExpression)
    {
        this.commArrayExpression = commArrayExpression;
    }

    protected SingleCommArrayResolver(ICommArrayResolver commArrayResolver)
    {
        this.commArrayResolver = commArrayResolver;
    }

    public int FindExpressionCount()
    {
        // An expression counts as one; a nested resolver reports its own count, so a loop reports
        // the number of resolvers it runs per iteration.
        return commArrayResolver == null ? 1 : commArrayResolver.FindExpressionCount();
    }
}
