/*
 * Offers the chart choices for potential-versus-time results: the display DGD_E_T and the
 * transforms DGT_None and DGT_ECorrection. Its selector picks plain or corrected potential by
 * transform and adds Current2 on the second vertical axis when biStat is true.
 */
using System.Collections.Generic;

namespace Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions
{
    public static class DataGraphOptionsSet_E_T
    {
        #region LSVTest (E_T)
        /// <summary>
        /// Builds a new one-element list on each call, so returned lists are never shared.
        /// </summary>
        public static List<DataGraphDisplay> GetDataGraphDisplays()
        {
            List<DataGraphDisplay> dataGraphDisplays;

            dataGraphDisplays =
                [
                    DataGraphDisplay.DGD_E_T,
                ];

            return dataGraphDisplays;
        }

        /// <summary>
        /// Both entries are matched by cases in GetDataGraphObject.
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

            // Every path through the switch overwrites this value, because default joins the
            // DGT_None case.
            dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_E_T();

            switch (dataGraphTransform)
            {
                // A transform value not listed falls through to the plain-potential charts instead
                // of failing.
                case DataGraphTransform.DGT_None:
                default:
                    if (biStat)
                    {
                        dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_E_T_I2();
                    }
                    else
                    {
                        dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_E_T();
                    }
                    break;
                // For example, DGT_ECorrection with biStat true returns (Time,
                // PotentialCorrection, Current2).
                case DataGraphTransform.DGT_ECorrection:
                    if (biStat)
                    {
                        dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_ECorrection_T_I2();
                    }
                    else
                    {
                        dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_ECorrection_T();
                    }
                    break;
            }

            return dataGraphObject;
        }
        #endregion
    }
}
