/*
 * Payload that exposes a method as its parameter set by returning it from an overridden getter;
 * the method's parameter changes are raised as this payload's InstructionSetChanged.
 * Its string form is the method's own, or the text Method when the method is null.
 */
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.LevelObjects.LevelPayloads
{
    public class MethodPayload : LevelPayload
    {
        private readonly Method _method;
        public MethodPayload(Method method)
        {
            _method = method;
            // The base setter hooks the method's parameter changes to InstructionSetChanged.
            base.InstructionSet = method;
        }

        public override IGarteniaParameterSet InstructionSet => _method;

        public override string ToString()
        {
            return _method?.ToString() ?? "Method";
        }
    }
}
