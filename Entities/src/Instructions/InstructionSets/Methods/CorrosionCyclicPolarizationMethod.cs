/*
 * Describes the corrosion cyclic polarization technique: which access modes and devices may run
 * it, which parameter IDs it exposes, and which graphs and transforms show its results. The
 * capability check is layered, with open access mode refused here before the mode and the device
 * are handed to IsSupportedTech from CorrosionMethod. Parameter and graph lists are rebuilt on
 * every call. The displays follow whether an analog input is selected, and the graph object
 * follows whether the bipotentiostat is enabled.
 */
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.Instructions.Enums;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters;

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        /// <summary>
        /// Class that represents the Corrosion Cyclic Polarization Method.
        /// </summary>


        public partial class CorrosionCyclicPolarizationMethod : CorrosionMethod
        {

            /// <summary>
            /// Access-mode gate for this technique: it returns MCR_NotRunAccessMode for OpenMode
            /// without consulting IsSupportedTech at all.
            /// </summary>
            protected static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }

                // Any mode other than OpenMode is not decided here but passed to IsSupportedTech,
                // and its result, MCR_Oke or a refusal, is returned unchanged.
                return IsSupportedTech(accessMode);
            }
            /// <summary>
            /// Device gate with no rule of its own, so the verdict comes entirely from
            /// IsSupportedTech for the given device.
            /// </summary>
            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                return IsSupportedTech(deviceInfo);
            }

            #region Private_Methods

            /// <summary>
            /// Builds a fresh list on every call, so a caller that edits the returned list does not
            /// change what later calls return.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>()
                {
                    ParameterID.PID_Mode,

                    ParameterID.PID_VsEoc,
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_VertexPotential1,
                    ParameterID.PID_VertexCurrent,

                    ParameterID.PID_PotentialStep,

                    ParameterID.PID_ScanRatePotential,
                    ParameterID.PID_Alpha,

                    ParameterID.PID_EquilibrationTime,

                    ParameterID.PID_CurrentRange,
                    ParameterID.PID_AutoCurrentRange,
                    ParameterID.PID_CurrentFollowerFilter,

                    ParameterID.PID_ConnectTo,

                    ParameterID.PID_DummyCell,
                    ParameterID.PID_DetectorConfig,
                    ParameterID.PID_CalibrationMode,
                    ParameterID.PID_AnalogInputs,

                    ParameterID.PID_IrFeedback,

                    ParameterID.PID_PotentialAfterMeasement,
                    ParameterID.PID_PreTreatmentPotential,

                    ParameterID.PID_AnalogOut2,
                    ParameterID.PID_ITest,

                    ParameterID.PID_PdacFilter,

                    ParameterID.PID_Modules,
                    ParameterID.PID_WE04,

                    ParameterID.PID_We32AllChannels,
                    ParameterID.PID_We32Offsets,

                    ParameterID.PID_MeasureAllWe,
                };
            }

            #endregion

            #region Private_Properties
            /// <summary>
            /// The index of the first item in the Data Display Graph list to show after this class has been created.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex => 0;

            /// <summary>
            /// Displays come from the I_E option set and depend on AnalogInputSelected(), so the
            /// list can differ after the analog-input setting changes; ask again rather than
            /// keeping an old copy.
            /// </summary>
            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_I_E.GetDataGraphDisplays(AnalogInputSelected());
            }

            /// <summary>
            /// Uses the I_E set's GetDataGraphTransforms_None rather than its full transform list,
            /// unlike CyclicVoltammetryMethod, which asks the same set for GetDataGraphTransforms.
            /// </summary>
            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_I_E.GetDataGraphTransforms_None();
            }
            #endregion


            #region Public_Methods


            /// <summary>
            /// Resolves the chosen display and transform through the same I_E set that supplied the
            /// lists above, also passing BipotentiostatEnabled() so the graph object follows the
            /// current bipotentiostat state.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(
                DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
                => DataGraphOptionsSet_I_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());

            #endregion
        }
    }
}
