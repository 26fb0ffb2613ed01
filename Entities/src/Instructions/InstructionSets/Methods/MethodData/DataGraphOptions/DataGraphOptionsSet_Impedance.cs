/*
 * Supplies the impedance chart choices: nine displays, a single DGT_None transform, and a selector
 * that maps a display to its DataGraphObjectOptions axis set. Unlike the potential-based option
 * sets, the selector takes a display instead of a transform and has no biStat flag. Every
 * impedance chart therefore has fixed axes and no Current2 variant.
 */
using System.Collections.Generic;

namespace Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions
{
    public static class DataGraphOptionsSet_Impedance
    {
        #region ImpedanceMeasurement
        /// <summary>
        /// Builds a new nine-entry list on each call. Each entry has a matching case in
        /// GetDataGraphObject, and the first entry, DGD_LogZ_Phi_LogF, matches that method's
        /// fallback.
        /// </summary>
        public static List<DataGraphDisplay> GetDataGraphDisplays()
        {
            List<DataGraphDisplay> dataGraphDisplays;

            dataGraphDisplays =
                [
                    DataGraphDisplay.DGD_LogZ_Phi_LogF,
                    DataGraphDisplay.DGD_Rs_Cs_LogF,
                    DataGraphDisplay.DGD_Z1_Z2,
                    DataGraphDisplay.DGD_Y1_Y2,
                    DataGraphDisplay.DGD_Z1_Z2_LogF,
                    DataGraphDisplay.DGD_Y1_Y2_LogF,
                    DataGraphDisplay.DGD_LogEpsilon1_LogEpsilon2_LogF,
                    DataGraphDisplay.DGD_TanDelta_CsC0_LogF,
                    DataGraphDisplay.DGD_Cole1_Cole2
                ];

            return dataGraphDisplays;
        }

        /// <summary>
        /// GetDataGraphObject takes no transform, so this single entry has no effect on the chosen
        /// axes.
        /// </summary>
        public static List<DataGraphTransform> GetDataGraphTransforms()
        {
            List<DataGraphTransform> dataGraphTransforms;

            dataGraphTransforms =
                [
                    DataGraphTransform.DGT_None,
                ];

            return dataGraphTransforms;
        }

        public static DataGraphOptionsSet.DataGraphObject GetDataGraphObject(
            DataGraphDisplay dataGraphDisplay)
        {
            // Fallback for any display without a case below. The switch has no default, so such a
            // value returns the LogZAbsolute and Phase chart over LogFrequency.
            DataGraphOptionsSet.DataGraphObject
                dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_ZAbs_LogF_Phi();

            switch (dataGraphDisplay)
            {
                case DataGraphDisplay.DGD_LogZ_Phi_LogF:
                    dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_ZAbs_LogF_Phi();
                    break;
                case DataGraphDisplay.DGD_Rs_Cs_LogF:
                    dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_Rs_LogF_Cs();
                    break;
                case DataGraphDisplay.DGD_Z1_Z2:
                    dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_Z1_Z2();
                    break;
                case DataGraphDisplay.DGD_Y1_Y2:
                    // The method name follows the vertical-first pattern, so DGD_Y1_Y2 gets Y1
                    // horizontal and Y2 main vertical.
                    dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_Y2_Y1();
                    break;
                case DataGraphDisplay.DGD_Z1_Z2_LogF:
                    dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_Z1_LogF_Z2();
                    break;
                case DataGraphDisplay.DGD_Y1_Y2_LogF:
                    // This returns LogFrequency, Y1 and Y2 as the horizontal, main vertical and
                    // second vertical quantities.
                    dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_Y1_LogF_Y2();
                    break;
                case DataGraphDisplay.DGD_LogEpsilon1_LogEpsilon2_LogF:
                    dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_LogEpsilon1_LogF_LogEpsilon2();
                    break;
                case DataGraphDisplay.DGD_TanDelta_CsC0_LogF:
                    dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_TanDelta_LogF_CsC0();
                    break;
                case DataGraphDisplay.DGD_Cole1_Cole2:
                    // For example, DGD_Cole1_Cole2 yields (Cole1, Cole2, Undefined), a plot with
                    // no second vertical quantity.
                    dataGraphObject = DataGraphObjectOptions.GetDataGraphObject_Cole2_Cole1();
                    break;
            }

            return dataGraphObject;
        }
        #endregion
    }
}
