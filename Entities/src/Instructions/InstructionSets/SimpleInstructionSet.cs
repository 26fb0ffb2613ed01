/*
 * Concrete instruction set that exposes the full flattened list, children included, as Parameters
 * and lets the caller set its name. It is built from a name and a parameter list.
 */
using Entities.NewInstructions.Parameters;
using System.Collections.Generic;
using System.Linq;

namespace Entities.Instructions.InstructionSets
{
    public partial class SimpleInstructionSet : InstructionSet
    {
        public override List<GarteniaParameter> Parameters => parameters;

        public override string Name { get; init; }

        public SimpleInstructionSet(string name, List<GarteniaParameter> parameterList) : base(parameterList)
        {
            Name = name;
        }

        /// <summary>
        /// Copies the top-level parameters; each parameter copies its own children.
        /// </summary>
        public override object DeepCopy()
        {
            return new SimpleInstructionSet(Name, TopLevelParameters.Select(parameter => (GarteniaParameter)parameter.DeepCopy()).ToList())
            {
                Level = Level,
                Enabled = Enabled
            };
        }

    }
}
