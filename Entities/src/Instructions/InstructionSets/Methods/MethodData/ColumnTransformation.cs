/*
 * Transforms a data column can take: none, log, negative or relative. Unlike the enums around it,
 * these members carry no Description label.
 */
namespace Entities.Instructions.InstructionSets.Methods.MethodData
{
    public enum ColumnTransformation
    {
        CTF_None,
        CTF_Log,
        CTF_Negative,
        CTF_Relative
    }
}
