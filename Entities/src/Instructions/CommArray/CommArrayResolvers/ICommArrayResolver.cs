/*
 * Resolves a Procedure into an untyped value, optionally at a level, and reports an expression
 * count as an int.
 */
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayResolvers
{
    public interface ICommArrayResolver
    {
        object Resolve(Procedure procedure);
        object Resolve(Procedure procedure, int level);
        int FindExpressionCount();
    }
}
