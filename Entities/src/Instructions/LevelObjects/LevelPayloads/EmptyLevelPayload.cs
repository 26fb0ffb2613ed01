/*
 * Payload with no instruction set or procedure, whose string form is the fixed text Empty.
 */
using Entities.Instructions.InstructionSets;
using Entities.NewInstructions.Interface;

namespace Entities.Instructions.LevelObjects.LevelPayloads
{
    public class EmptyLevelPayload : LevelPayload
    {
        public override string ToString()
        {
            return "Empty";
        }
    }
}
