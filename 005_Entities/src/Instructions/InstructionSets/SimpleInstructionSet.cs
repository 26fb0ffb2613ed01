/*
 * Concrete instruction set that exposes the full flattened list, children included, as Parameters
 * and lets the caller set its name.
 */
using Entities.NewInstructions.Parameters;
using System.Collections.Generic;

namespace Entities.Instructions.InstructionSets
{
    public partial class SimpleInstructionSet : InstructionSet
    {
        public override List<GarteniaParameter> Parameters => parameters;

        public override string Name { get; init; }

    }
}
