/*
 * Offers the single DGD_I_E_t display, an optional DGD_AnalogInput and all four transforms, and
 * maps a display and transform to a DataGraphObject. Unlike the I_E and I_T sets, the lookup takes
 * no biStat flag.
 */
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptionsSet;

namespace Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;

public static class DataGraphOptionsSet_I_T_E
{
    public static List<DataGraphDisplay> GetDataGraphDisplays(bool analogInputs)
    {
        var dataGraphDisplays = new List<DataGraphDisplay>()
        {
            DataGraphDisplay.DGD_I_E_t
        };

        if (analogInputs)
        {
            dataGraphDisplays.Add(DataGraphDisplay.DGD_AnalogInput);
        }

        return dataGraphDisplays;
    }

    /// <summary>
    /// Same four transforms, in the same order, as the I_E set; each has a matching case in
    /// GetDataGraphObject.
    /// </summary>
    public static List<DataGraphTransform> GetDataGraphTransforms()
    {
        var transforms = new List<DataGraphTransform>()
        {
            DataGraphTransform.DGT_None,
            DataGraphTransform.DGT_ECorrection,
            DataGraphTransform.DGT_IDensity,
            DataGraphTransform.DGT_ECorrection_IDensity
        };
        return transforms;
    }

    public static DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
    {
        // The analog input display is checked first and skips the transform entirely, so
        // DGD_AnalogInput returns the AnalogInput_T object with any transform.
        if (dataGraphDisplay == DataGraphDisplay.DGD_AnalogInput)
        {
            return DataGraphObjectOptions.GetDataGraphObject_AnalogInput_T();
        }
        else
        {
            switch (dataGraphTransform)
            {
                case DataGraphTransform.DGT_ECorrection:
                    return DataGraphObjectOptions.GetDataGraphObject_I_T_ECorrection();

                case DataGraphTransform.DGT_IDensity:
                    return DataGraphObjectOptions.GetDataGraphObject_IDensity_T_E();

                case DataGraphTransform.DGT_ECorrection_IDensity:
                    return DataGraphObjectOptions.GetDataGraphObject_IDensity_T_ECorrection();

                // DGT_None shares the default branch, so an unexpected transform also yields the
                // untransformed I_T_E object.
                case DataGraphTransform.DGT_None:
                default:
                    return DataGraphObjectOptions.GetDataGraphObject_I_T_E();
            }
        }
    }
}
