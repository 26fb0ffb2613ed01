/*
 * Describes the galvanic corrosion technique and decides whether it can run. The public
 * IsSupportedMethod first checks the access mode, refusing open mode outright. Only when that
 * passes and a device is given does it check the device, both checks going through IsSupportedTech
 * inherited from CorrosionMethod. The technique exposes timing, range and calibration parameters,
 * and its results are shown through the I_T_E graph option set, whose displays depend on the
 * selected analog input.
 */
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.Instructions.Enums;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters;

using Entities.Instructions.Enums.ParameterEnums;

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        /// <summary>
        /// Class that represents the Galvanic Corrosion Method.
        /// </summary>


        public class CorrosionGalvanicCorrosionMethod : CorrosionMethod
        {
            /// <summary>
            /// Passes both arguments straight to CorrosionMethod and adds no setup of its own,
            /// unlike the rate-monitor technique, which turns off pre-ranging in its constructor.
            /// </summary>
            public CorrosionGalvanicCorrosionMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(
                parameterHandler, baseParameters)
            {
            }

            /// <summary>
            /// Static, so the technique identifier can be read without creating an instance.
            /// </summary>
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_CO_GALVANICCORROSION;
            /// <summary>
            /// Always returns the same help topic, whatever the access mode.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0482;
            }

            #region Static private functions

            /// <summary>
            /// Returns true only when every check that ran gave MCR_Oke. For example, OpenMode
            /// gives MCR_NotRunAccessMode and so false whatever the device, while a null deviceInfo
            /// skips the device check and leaves the answer to the access mode alone.
            /// </summary>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = IsSupportedMethod(accessMode);
                // The device is checked only after the access mode has passed, so a failing mode
                // result is never overwritten by a device result.
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    result = IsSupportedMethod(deviceInfo);
                }

                return result == MethodCanRunResult.MCR_Oke;
            }

            /// <summary>
            /// OpenMode is refused here with MCR_NotRunAccessMode; every other mode is judged by
            /// IsSupportedTech.
            /// </summary>
            protected static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }

                return IsSupportedTech(accessMode);

            
                
            }
            /// <summary>
            /// Adds no device rule of its own; the answer is whatever IsSupportedTech gives for the
            /// device.
            /// </summary>
            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                return IsSupportedTech(deviceInfo);
            }



            #endregion Static private functions



            /// <summary>
            /// Returns a new list each call; it holds interval and run time in place of the
            /// potential sweep settings listed by the polarization technique.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>()
                {
                    ParameterID.PID_IntervalTime,
                    ParameterID.PID_RunTime,
                    ParameterID.PID_EquilibrationTime,
                    ParameterID.PID_CurrentRange,
                    ParameterID.PID_AutoCurrentRange,

                    ParameterID.PID_PotentialRange,

                    ParameterID.PID_DummyCell,
                    ParameterID.PID_DetectorConfig,
                    ParameterID.PID_CalibrationMode,
                    ParameterID.PID_AnalogInputs,

                    ParameterID.PID_AnalogOut2,
                    ParameterID.PID_ITest,

                    ParameterID.PID_RecordBoth,
                };
            }


            // Calculated using functions
            #region Private_Properties
            /// <summary>
            /// The index of the first item in the Data Display Graph list to show after this class has been created.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex => 0;
            /// <summary>
            /// The display list depends on AnalogInputSelected(), so it is recomputed on each call
            /// rather than stored.
            /// </summary>
            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_I_T_E.GetDataGraphDisplays(AnalogInputSelected());
            }
            /// <summary>
            /// Uses the full I_T_E transform list, which takes no input from this instance.
            /// </summary>
            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_I_T_E.GetDataGraphTransforms();
            }

            #endregion Private_Properties

            #region Public_Method


            /// <summary>
            /// Unlike the I_E techniques, no bipotentiostat flag is passed, so the graph object
            /// depends only on the chosen display and transform.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(
                DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
                => DataGraphOptionsSet_I_T_E
                    .GetDataGraphObject(dataGraphDisplay, dataGraphTransform);

            #endregion Public_Method
        }
    }
}
