/*
 * Fixed option set with one display, DGD_Rp_CR_T, no transform beyond DGT_None and a single
 * DataGraphObject, so the lookup needs no arguments; each list call returns a new one-element
 * list.
 */
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptionsSet;

namespace Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;

public static class DataGraphOptionsSet_Rp_T_Cr
{
    public static List<DataGraphDisplay> GetDataGraphDisplays()
    {
        return [DataGraphDisplay.DGD_Rp_CR_T];
    }

    public static List<DataGraphTransform> GetDataGraphTransforms()
    {
        return [DataGraphTransform.DGT_None];
    }

    public static DataGraphObject GetDataGraphObject()
    {
        return DataGraphObjectOptions.GetDataGraphObject_Rp_T_Cr();
    }
}
