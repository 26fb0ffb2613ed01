/*
 * Offers the display and transform choices for the I_E family of plots and turns a chosen pair
 * into the DataGraphObject that fixes the axes. A caller first gets the options from
 * GetDataGraphDisplays or GetDataGraphDisplays_IE and from GetDataGraphTransforms or
 * GetDataGraphTransforms_None. It then passes one display, one transform and the biStat flag to
 * GetDataGraphObject. Nothing here keeps state and every call builds fresh values, so calls can
 * come in any order. Only displays the lists can yield have their own branches; any other display
 * drops back to the plain I_E object.
 */
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptionsSet;

namespace Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;

public static class DataGraphOptionsSet_I_E
{
    /// <summary>
    /// Returns a new list on each call, in a fixed order: the four I_E-style displays first and
    /// DGD_AnalogInput last, so index 0 is always DGD_I_E. With analogInputs false the list has
    /// four entries; with true it has five.
    /// </summary>
    public static List<DataGraphDisplay> GetDataGraphDisplays(bool analogInputs)
    {
        var dataGraphDisplays = new List<DataGraphDisplay>()
        {
            DataGraphDisplay.DGD_I_E,
            DataGraphDisplay.DGD_E_I,
            DataGraphDisplay.DGD_LogI_E,
            DataGraphDisplay.DGD_E_LogI
        };

        // The analog input display is offered only when the caller reports analog inputs, but
        // GetDataGraphObject maps DGD_AnalogInput whatever this flag was.
        if (analogInputs)
        {
            dataGraphDisplays.Add(DataGraphDisplay.DGD_AnalogInput);
        }

        return dataGraphDisplays;
    }

    /// <summary>
    /// Narrow variant that offers DGD_I_E alone; the one-element collection expression builds a new
    /// List on every call.
    /// </summary>
    public static List<DataGraphDisplay> GetDataGraphDisplays_IE()
    {
        return [DataGraphDisplay.DGD_I_E];
    }

    /// <summary>
    /// All four transforms, with DGT_None first, so a caller that takes the first entry gets the
    /// untransformed plot. Each of the other three has its own case in GetDataGraphObject, while
    /// DGT_None goes through the default branches.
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

    /// <summary>
    /// Single-entry list for methods that offer no transform; passing its value to
    /// GetDataGraphObject lands in each display's default branch.
    /// </summary>
    public static List<DataGraphTransform> GetDataGraphTransforms_None()
    {
        return [DataGraphTransform.DGT_None];
    }

    /// <summary>
    /// Two-level dispatch: the display picks the outer case, the transform picks the inner case,
    /// and biStat chooses between each object and its _I2 counterpart. For example, DGD_LogI_E with
    /// DGT_IDensity and biStat true returns GetDataGraphObject_LogIDensity_E_I2. For
    /// DGD_AnalogInput the transform and biStat have no effect.
    /// </summary>
    public static DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform, bool biStat)
    {
        // Starts from the plain I_E object so that a display with no case below, such as DGD_I_T,
        // still gets a result; this fallback ignores both biStat and the transform.
        var graphObj = DataGraphObjectOptions.GetGraphObject_I_E();

        switch (dataGraphDisplay)
        {
            case DataGraphDisplay.DGD_I_E:
                switch (dataGraphTransform)
                {
                    case DataGraphTransform.DGT_ECorrection:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_I_ECorrection_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_I_ECorrection();
                        }
                        break;
                    case DataGraphTransform.DGT_IDensity:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_IDensity_E_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_IDensity_E();
                        }
                        break;
                    case DataGraphTransform.DGT_ECorrection_IDensity:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_IDensity_ECorrection_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_IDensity_ECorrection();
                        }
                        break;
                    // DGT_None and any transform without its own case end here, giving the
                    // untransformed axes for this display.
                    default:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_I_E_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_I_E();
                        }
                        break;
                }
                break;

            // Mirrors the DGD_I_E block transform for transform, and only the factory methods
            // differ. A transform added to one block must also be added to this block and to the
            // two Log blocks.
            case DataGraphDisplay.DGD_E_I:
                switch (dataGraphTransform)
                {
                    case DataGraphTransform.DGT_ECorrection:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_ECorrection_I_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_ECorrection_I();
                        }
                        break;
                    case DataGraphTransform.DGT_IDensity:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_E_IDensityI2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_E_IDensity();
                        }
                        break;
                    case DataGraphTransform.DGT_ECorrection_IDensity:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_ECorrection_IDensity_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_ECorrection_IDensity();
                        }
                        break;
                    default:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_E_I_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetGraphObject_E_I();
                        }
                        break;
                }
                break;

            // The Log displays call the factories with the GetDataGraphObject_ prefix rather than
            // the GetGraphObject_ ones above; the transform-to-factory pattern is otherwise the
            // same.
            case DataGraphDisplay.DGD_LogI_E:
                switch (dataGraphTransform)
                {
                    case DataGraphTransform.DGT_ECorrection:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_LogI_ECorrection_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_LogI_ECorrection();
                        }
                        break;
                    case DataGraphTransform.DGT_IDensity:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_LogIDensity_E_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_LogIDensity_E();
                        }
                        break;
                    case DataGraphTransform.DGT_ECorrection_IDensity:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_LogIDensity_ECorrection_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_LogIDensity_ECorrection();
                        }
                        break;
                    default:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_LogI_E_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_LogI_E();
                        }
                        break;
                }
                break;

            // Last of the four parallel blocks; for example, DGT_ECorrection_IDensity without
            // biStat yields GetDataGraphObject_ECorrection_LogIDensity.
            case DataGraphDisplay.DGD_E_LogI:
                switch (dataGraphTransform)
                {
                    case DataGraphTransform.DGT_ECorrection:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_ECorrection_LogI_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_ECorrection_LogI();
                        }
                        break;
                    case DataGraphTransform.DGT_IDensity:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_E_LogIDensity_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_E_LogIDensity();
                        }
                        break;
                    case DataGraphTransform.DGT_ECorrection_IDensity:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_ECorrection_LogIDensity_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_ECorrection_LogIDensity();
                        }
                        break;
                    default:
                        if (biStat)
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_E_LogI_I2();
                        }
                        else
                        {
                            graphObj = DataGraphObjectOptions.GetDataGraphObject_E_LogI();
                        }
                        break;
                }
                break;

            // Analog input uses one object whatever the transform or biStat flag, so a transform
            // chosen alongside this display does not change the axes.
            case DataGraphDisplay.DGD_AnalogInput:
                graphObj = DataGraphObjectOptions.GetDataGraphObject_AnalogInput_E();
                break;

            // Unlisted displays keep the I_E object assigned at the start.
            default:
                break;
        }
        return graphObj;
    }
}
