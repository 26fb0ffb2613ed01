/*
 * Fixed option set with one display, DGD_Rs_Cs_t, only DGT_None as transform and a single
 * DataGraphObject, so the lookup needs no arguments; each list call returns a new one-element
 * list.
 */
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptionsSet;

namespace Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;

public static class DataGraphOptionsSet_Rs_T_Cs
{
    public static List<DataGraphDisplay> GetDataGraphDisplays()
    {
        return [DataGraphDisplay.DGD_Rs_Cs_t];
    }

    public static List<DataGraphTransform> GetDataGraphTransforms()
    {
        return [DataGraphTransform.DGT_None];
    }

    public static DataGraphObject GetDataGraphObject()
    {
        return DataGraphObjectOptions.GetDataGraphObject_Rs_T_Cs();
    }
}
