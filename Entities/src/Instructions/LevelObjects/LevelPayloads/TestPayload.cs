/*
 * Payload that takes a ready instruction set. It assigns the set through the base setter, so the
 * set's parameter changes are raised as this payload's InstructionSetChanged.
 */
using Entities.Instructions.InstructionSets;
using InstructionSet = Entities.Instructions.InstructionSets.InstructionSet;

namespace Entities.Instructions.LevelObjects.LevelPayloads
{
    public class TestPayload : LevelPayload
    {
        public TestPayload(InstructionSet instructionSet) 
        {
            InstructionSet = instructionSet;
        }
    }
}
