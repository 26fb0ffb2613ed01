/*
 * Types 1–4 name specific list kinds, and 0 marks a list whose type has not been defined.
 */
namespace Entities.Instructions.Enums
{
    public enum DynamicListTypes
    {
        DLT_UNDEFINED = 0, // set to zero so it is clear that it has not been defined
        DLT_FreqE = 1,
        DLT_EList = 2,
        DLT_StagesMixLevels = 3,
        DLT_FreqI = 4,
    }
}
