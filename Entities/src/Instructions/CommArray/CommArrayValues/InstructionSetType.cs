/*
 * Undefined is explicitly 0, and the rest follow implicitly from 1, so PayLoad is 6.
 */
namespace Entities.Instructions.CommArray.CommArrayValues
{
    public enum InstructionSetType
    {
        Undefined = 0,
        TopLevel,
        MethodWrapper,
        TopLevelWrapper,
        TopLevelPayload,
        LevelWrapper,
        PayLoad,

    }
}
