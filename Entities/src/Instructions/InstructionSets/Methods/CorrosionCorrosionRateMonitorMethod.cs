/*
 * Describes the corrosion rate monitoring technique: its capability checks, its parameter IDs and
 * its graphs. Construction turns off pre-ranging for auto current range for this technique. The
 * public IsSupportedMethod checks the access mode, refusing open mode, and then, if a device is
 * given, the device, both through IsSupportedTech from CorrosionMethod. Results are shown with the
 * Rp_T_Cr option set, whose displays, transforms and graph object take no input from this
 * instance.
 */
using Entities.Enums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.Instructions.Enums;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters;

using Entities.Instructions.Enums.ParameterEnums;
using Entities.Devices.Info;

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        /// <summary>
        /// Class that represents the Corrosion Rate Monitoring Method, also known as linear Polarization Corrosion.
        /// </summary>


        public class CorrosionCorrosionRateMonitorMethod : CorrosionMethod
        {
            /// <summary>
            /// Forwards both arguments to CorrosionMethod before the body runs.
            /// </summary>
            public CorrosionCorrosionRateMonitorMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
                // Set after the base constructor has run, so it replaces whatever value the base
                // gave; this technique always runs without pre-ranging for auto current range.
                SupportsPreRangingForAutoCR = false;
            }

            /// <summary>
            /// Identifies this technique statically, so it can be looked up without an instance.
            /// </summary>
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_CO_CORROSIONRATEMONITOR;
            /// <summary>
            /// Fixed help topic for every access mode.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0484;
            }

            #region Static private functions

            /// <summary>
            /// True only for MCR_Oke. With a null deviceInfo only the access mode is judged, and
            /// with a device, OpenMode still fails first so the device is never examined.
            /// </summary>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = IsSupportedMethod(accessMode);
                // The device step runs only after a passing access mode, so its result can never
                // mask an access-mode refusal.
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    result = IsSupportedMethod(deviceInfo);
                }

                return result == MethodCanRunResult.MCR_Oke;
            }

            /// <summary>
            /// OpenMode is refused with MCR_NotRunAccessMode before IsSupportedTech is consulted.
            /// </summary>
            protected static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }

                // Every mode but OpenMode is left to IsSupportedTech, whose result is returned as
                // is.
                return IsSupportedTech(accessMode);

            
                
            }
            /// <summary>
            /// Adds no device rule of its own; whatever IsSupportedTech decides for the device is
            /// the answer.
            /// </summary>
            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                return IsSupportedTech(deviceInfo);
            }



            #endregion Static private functions


            #region Private_Methods

            /// <summary>
            /// New list per call. It pairs duration and repeat interval with start and end
            /// potentials and PID_DynamicVertexes, and it lists no PID_AnalogInputs, in line with
            /// displays that ignore the analog-input selection.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>()
                {
                    ParameterID.PID_Duration,
                    ParameterID.PID_RepeatInterval,

                    ParameterID.PID_StartPotential,
                    ParameterID.PID_EndPotential,

                    ParameterID.PID_DynamicVertexes,

                    ParameterID.PID_PotentialStep,

                    ParameterID.PID_ScanRatePotential,

                    ParameterID.PID_CurrentRange,
                    ParameterID.PID_AutoCurrentRange,
                    ParameterID.PID_CurrentFollowerFilter,

                    ParameterID.PID_ConnectTo,

                    ParameterID.PID_DummyCell,
                    ParameterID.PID_DetectorConfig,
                    ParameterID.PID_CalibrationMode,

                    ParameterID.PID_PotentialAfterMeasement,

                    ParameterID.PID_AnalogOut2,
                    ParameterID.PID_ITest,

                    ParameterID.PID_PdacFilter,

                    ParameterID.PID_Modules,
                };
            }


            // Calculated using functions
            #region Private_Properties
            /// <summary>
            /// The index of the first item in the Data Display Graph list to show after this class has been created.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex => 0;

            /// <summary>
            /// Unlike the other techniques here, the display list ignores AnalogInputSelected(), so
            /// it is the same on every call.
            /// </summary>
            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_Rp_T_Cr.GetDataGraphDisplays();
            }
            /// <summary>
            /// Transforms also come from the Rp_T_Cr set with no arguments, so this list does not
            /// vary with instance state.
            /// </summary>
            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_Rp_T_Cr.GetDataGraphTransforms();
            }

            #endregion Private_Properties


            #endregion Private_Methods

            #region Public_Method

            /// <summary>
            /// Both arguments are ignored: the Rp_T_Cr set is asked for its graph object with no
            /// inputs, so every display and transform choice yields the same graph description.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(
                DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
                => DataGraphOptionsSet_Rp_T_Cr
                    .GetDataGraphObject();

            #endregion Public_Method
        }
    }
}
