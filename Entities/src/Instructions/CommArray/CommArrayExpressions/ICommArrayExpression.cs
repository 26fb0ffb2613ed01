/*
 * Produces an untyped value for a Procedure, with or without a level, so callers must cast the
 * result.
 */
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayExpressions
{
    public interface ICommArrayExpression
    {
        /// <summary>
        /// The default of true for conditionResult comes from the compile-time type at the call
        /// site, so calls made through this interface pass true even if an implementation declares
        /// another default.
        /// </summary>
        object Resolve(Procedure procedure, bool conditionResult = true );
        object Resolve(Procedure procedure, int level, bool conditionResult = true);
    }
}
