/*
 * Combines other values: each input is resolved against the same procedure and level, and the
 * collected results go to a function whose return value becomes this value's result.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayValues
{
    /// <summary>
    /// The instructionset type gives an indication where the value of the commArrayValue resides
    /// </summary>
    public class CommArrayFunctionValue : CommArrayValue
    {
        /// <summary>
        /// Inputs are resolved in list order and their results keep that order, nulls included, so
        /// the function can read them by position.
        /// </summary>
        private readonly List<CommArrayValue> _input;
        /// <summary>
        /// Receives the resolved inputs; whatever it returns, including null, is passed on
        /// unchanged.
        /// </summary>
        private readonly Func<List<object?>, object?> _func;

        public CommArrayFunctionValue(List<CommArrayValue> Input, Func<List<object?>, object?> Func, InstructionSetType instructionSetType) : base(instructionSetType)
        {
            _input = Input;
            _func = Func;
        }

        public CommArrayFunctionValue(List<CommArrayValue> Input, Func<List<object?>, object?> Func) : base(InstructionSetType.TopLevelPayload)
        {
            _input = Input;
            _func = Func;
        }

        public override object? ResolveValue(Procedure procedure) => ResolveValue(procedure, 1);

        /// <summary>
        /// Resolves the value based on the provided procedure and level, and applies a function to the resolved values.
        /// </summary>
        /// <param name="procedure">The procedure containing the data to resolve the value from.</param>
        /// <param name="level">The level of the procedure to resolve the value from.</param>
        /// <returns>The result of applying the provided function to the resolved values.</returns>
        public override object? ResolveValue(Procedure procedure, int level)
        {
            List<object?> input = [];
            foreach (var item in _input)
            {
                input.Add(item.ResolveValue(procedure, level));
            }

            // Exceptions from the function reach the caller unchanged. An exception while
            // resolving an input also propagates, before the function runs.
            try
            {
                return _func.Invoke(input);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
