/*
 * Wrapper whose level number comes from the caller, with the same three ways of supplying a
 * payload and its parameters as the base class. Each constructor runs the base constructor first
 * and then overwrites the default level of 1.
 */
using Entities.Instructions.InstructionSets;
using Entities.Instructions.LevelObjects.LevelPayloads;
using Entities.NewInstructions.Parameters;
using System.Collections.Generic;

namespace Entities.Instructions.LevelObjects.LevelWrappers
{
    public class MultiLevelWrapper : LevelWrapper
    {
        public MultiLevelWrapper(LevelPayload payload, int level) 
            : base(payload)
        {
            Level = level;
        }

        public MultiLevelWrapper(LevelPayload payload, List<GarteniaParameter> parameters, int level) 
            : base(payload, parameters)
        {
            Level = level;
        }

        public MultiLevelWrapper(LevelPayload payload, InstructionSet instructionSet, int level) 
            : base(payload, instructionSet)
        {
            Level = level;
        }
    }
}
