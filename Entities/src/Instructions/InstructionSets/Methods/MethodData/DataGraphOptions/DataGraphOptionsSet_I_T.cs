/*
 * Offers the DGD_I_T display, plus DGD_AnalogInput when analog inputs exist, together with the
 * DGT_None and DGT_IDensity transforms, and turns a chosen transform into its DataGraphObject.
 */
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptionsSet;

namespace Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;

public static class DataGraphOptionsSet_I_T
{
    public static List<DataGraphDisplay> GetDataGraphDisplays(bool analogInputs)
    {
        var dataGraphDisplays = new List<DataGraphDisplay>()
        {
            DataGraphDisplay.DGD_I_T
        };

        if (analogInputs)
        {
            dataGraphDisplays.Add(DataGraphDisplay.DGD_AnalogInput);
        }

        return dataGraphDisplays;
    }

    /// <summary>
    /// This family offers only these two transforms, so callers never get DGT_ECorrection from this
    /// list.
    /// </summary>
    public static List<DataGraphTransform> GetDataGraphTransforms()
    {
        var transforms = new List<DataGraphTransform>()
        {
            DataGraphTransform.DGT_None,
            DataGraphTransform.DGT_IDensity
        };
        return transforms;
    }

    /// <summary>
    /// DGD_AnalogInput returns the AnalogInput_T object. Otherwise the transform picks the object
    /// and biStat picks its _I2 variant. For example, DGT_IDensity with biStat false returns
    /// GetDataGraphObject_IDensity_T, and every other transform returns an I_T object.
    /// </summary>
    public static DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform, bool biStat)
    {
        if (dataGraphDisplay == DataGraphDisplay.DGD_AnalogInput)
        {
            return DataGraphObjectOptions.GetDataGraphObject_AnalogInput_T();
        }
        switch (dataGraphTransform)
        {
            case DataGraphTransform.DGT_IDensity:
                if (biStat)
                {
                    return DataGraphObjectOptions.GetDataGraphObject_IDensity_T_I2();
                }
                else
                {
                    return DataGraphObjectOptions.GetDataGraphObject_IDensity_T();
                }
            default:
                if (biStat)
                {
                    return DataGraphObjectOptions.GetDataGraphObject_I_T_I2();
                }
                else
                {
                    return DataGraphObjectOptions.GetDataGraphObject_I_T();
                }
        }
    }
}
