/*
 * Offers the chart choices for ΔtΔE-versus-potential results. These are one display and two
 * transforms, plus a selector that maps the chosen transform and the biStat flag to one of four
 * DataGraphObjectOptions axis sets.
 */
using System.Collections.Generic;

namespace Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions
{
    public static class DataGraphOptionsSet_dtdE_E
    {
        #region DCTest (ΔtΔE_E), OCPTest (ΔtΔE_E)
        /// <summary>
        /// Builds a new one-element list on each call, so changing the returned list never affects
        /// later calls.
        /// </summary>
        public static List<DataGraphDisplay> GetDataGraphDisplays()
        {
            List<DataGraphDisplay> dataGraphDisplays;

            dataGraphDisplays =
                [
                    DataGraphDisplay.DGD_dtdE_E,
                ];

            return dataGraphDisplays;
        }

        /// <summary>
        /// Both transforms listed here have their own case in GetDataGraphObject below.
        /// </summary>
        public static List<DataGraphTransform> GetDataGraphTransforms()
        {
            List<DataGraphTransform> dataGraphTransforms;

            dataGraphTransforms =
                [
                    DataGraphTransform.DGT_None,
                    DataGraphTransform.DGT_ECorrection,
                ];

            return dataGraphTransforms;
        }

        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject(
            DataGraphTransform dataGraphTransform,
            bool biStat)
        {
            DataGraphOptionsSet.DataGraphObject dataGraphObject;

            // Every path through the switch replaces this value, because default shares the
            // DGT_None branch.
            dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_DeltaTDeltaE_E();

            switch (dataGraphTransform)
            {
                // Any transform other than DGT_ECorrection lands here and gives plain Potential.
                // For example, DGT_ECorrection with biStat false yields (PotentialCorrection,
                // DeltaTimeDeltaE, Undefined), while any other value with biStat true yields
                // (Potential, DeltaTimeDeltaE, Current2).
                case DataGraphTransform.DGT_None:
                default:
                    // biStat only adds Current2 as the second vertical quantity; the horizontal
                    // and main vertical axes depend on the transform alone.
                    if (biStat)
                    {
                        dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_DeltaTDeltaE_E_I2();
                    }
                    else
                    {
                        dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_DeltaTDeltaE_E();
                    }
                    break;
                case DataGraphTransform.DGT_ECorrection:
                    if (biStat)
                    {
                        dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_DeltaTDeltaE_ECorrection_I2();
                    }
                    else
                    {
                        dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_DeltaTDelta_ECorrection();
                    }
                    break;
            }

            return dataGraphObject;
        }
        #endregion
    }
}
