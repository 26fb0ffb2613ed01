/*
 * Describes the standard cyclic voltammetry technique. Its capability check runs the access mode
 * through the CV family check and then, when a device is given, runs the device through the family
 * device check. It adds no technique-specific rule, so it accepts whatever the family accepts. Its
 * help topic depends on the instance's access mode, and its parameter list adds mode, alpha,
 * last-cycle and multi-electrode settings to those of the current-averaging variant.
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
        /// Class that represents the Cyclic Voltammetry method.
        /// </summary>
        /// 

        public class CyclicVoltammetryStandardMethod : CyclicVoltammetryMethod
        {
            #region Constructors

            /// <summary>
            /// Adds nothing to the CV base constructor.
            /// </summary>
            public CyclicVoltammetryStandardMethod(ParameterHandler parameterHandler,
                List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }

            #endregion Constructors


            /// <summary>
            /// Static technique identifier, readable without an instance.
            /// </summary>
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_CV_STANDARD;
            /// <summary>
            /// The only help lookup here that reads instance state: OpenMode gets its own topic,
            /// and every other mode gets the standard one.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                if (AccessMode == AccessMode.BASIC)
                {
                    return HelpID.HLPID_3011;
                }

                return HelpID.HLPID_0412;
            }

            #region Static private functions

            /// <summary>
            /// Unlike the current-averaging and true-linear variants, OpenMode is not refused here;
            /// it passes or fails only by the family access check. A null device skips the device
            /// step.
            /// </summary>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = IsSupportedTech(accessMode);
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    result = GetCanRunDeviceInfo(deviceInfo);
                }

                return result == MethodCanRunResult.MCR_Oke;
            }

            /// <summary>
            /// Static overload taking an AccessMode, declared beside the base
            /// IsSupportedTech(DeviceInfo) and IsSupportedTech(DeviceInfo, AccessMode); overload
            /// resolution picks among them by argument types.
            /// </summary>
            protected static MethodCanRunResult IsSupportedTech(AccessMode accessMode)
            {
                // Forwards to the family access check with no rule of its own.
                return GetCanRunAccessMode_MethodType(accessMode);
            }

            /// <summary>
            /// Calls IsSupportedTech with a DeviceInfo, which binds to CyclicVoltammetryMethod's
            /// device check because this class declares only an AccessMode overload.
            /// </summary>
            protected static MethodCanRunResult GetCanRunDeviceInfo(DeviceInfo deviceInfo)
            {
                return IsSupportedTech(deviceInfo);
            }

            #endregion Static private functions

            #region Private_Properties


            /// <summary>
            /// New list per call. PID_Mode, PID_Alpha and PID_ModifyLastCycle appear here but not
            /// in the current-averaging variant, as do the WE04, We32 and MeasureAllWe entries.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>()
                {
                    ParameterID.PID_Mode,
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_DynamicVertexes,

                    ParameterID.PID_VertexPotential1,
                    ParameterID.PID_VertexPotential2,

                    ParameterID.PID_PotentialStep,

                    ParameterID.PID_NumberOfScans,

                    ParameterID.PID_ScanRatePotential,

                    ParameterID.PID_ModifyLastCycle,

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

                    ParameterID.PID_ApplywrtOcp,

                    ParameterID.PID_IrFeedback,

                    ParameterID.PID_BiPotentioStat,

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

        }
    }
}
