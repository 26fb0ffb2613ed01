/*
 * Wrapper that keeps the base default level of 1 and adds nothing of its own. Its constructors
 * pass the payload, plus either nothing, a parameter list or a ready instruction set, straight to
 * the base.
 */
using Entities.Instructions.InstructionSets;
using Entities.Instructions.LevelObjects.LevelPayloads;
using Entities.NewInstructions.Parameters;
using System.Collections.Generic;

namespace Entities.Instructions.LevelObjects.LevelWrappers
{
    public class SimpleLevelWrapper : LevelWrapper
    {
        public SimpleLevelWrapper(LevelPayload payload) : base(payload)
        {
        }

        public SimpleLevelWrapper(LevelPayload payload, List<GarteniaParameter> parameters)
            : base(payload, parameters)
        {
        }
        public SimpleLevelWrapper(LevelPayload payload, InstructionSet instructionSet) 
            : base(payload, instructionSet)
        {
        }
    }
}
