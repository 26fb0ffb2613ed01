/*
 * Describes the current-averaging cyclic voltammetry technique. It tightens the CV family checks:
 * OpenMode is refused before the family access check, and PocketStatDC devices are refused before
 * the family device check. It shares the standard variant's non-open help topic and the family
 * graph setup. Its parameter set is smaller, without mode, alpha, last-cycle or multi-electrode
 * options.
 */
using Entities.Devices.Info;
using Entities.Devices.Enums.DeviceProperties;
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
        /// Class that represents the Cyclic Voltammetry Current Averaging method.
        /// </summary>
        /// 


        public class CyclicVoltammetryCurrentAveragingMethod : CyclicVoltammetryMethod
        {
            #region Constructors

            /// <summary>
            /// Adds nothing to the CV base constructor.
            /// </summary>
            public CyclicVoltammetryCurrentAveragingMethod(ParameterHandler parameterHandler,
                List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }

            #endregion Constructors

            /// <summary>
            /// Static technique identifier, readable without an instance.
            /// </summary>
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_CV_CURRAVG;

            /// <summary>
            /// Same topic as the standard variant's non-open case, with no access-mode branch here.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0412;
            }

            #region Static private functions

            /// <summary>
            /// Example: a PocketStatDC device in a mode that passes the access checks gives
            /// MCR_NotRunDevice and so false, while the same call with a null device skips the
            /// device step and returns true.
            /// </summary>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                // IsSupportedTech here takes an AccessMode, so it binds to this class's overload
                // with the OpenMode rule rather than to a base member.
                var result = IsSupportedTech(accessMode);
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    // GetCanRunDeviceInfo reads DeviceType directly, so it depends on the null
                    // check above; any other caller must also pass a non-null device.
                    result = GetCanRunDeviceInfo(deviceInfo);
                }

                return result == MethodCanRunResult.MCR_Oke;
            }

            /// <summary>
            /// Hides no base logic: it adds the OpenMode refusal in front of the family access
            /// check.
            /// </summary>
            protected static MethodCanRunResult IsSupportedTech(AccessMode accessMode)
            {
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }

                // Modes other than OpenMode are judged entirely by the family access check.
                return GetCanRunAccessMode_MethodType(accessMode);
            }

            /// <summary>
            /// Technique device check: the type refusal is applied first, and only other types
            /// reach the family device check.
            /// </summary>
            protected static MethodCanRunResult GetCanRunDeviceInfo(DeviceInfo deviceInfo)
            {
                if (deviceInfo.DeviceType == DeviceType.PocketStatDC)
                {
                    return MethodCanRunResult.MCR_NotRunDevice;
                }

                // Binds to CyclicVoltammetryMethod.IsSupportedTech(DeviceInfo), since the only
                // local overload takes an AccessMode.
                return IsSupportedTech(deviceInfo);
            }

            #endregion Static private functions

            #region Private_Properties


            /// <summary>
            /// New list per call. It omits PID_Mode, PID_Alpha, PID_ModifyLastCycle and the WE04,
            /// We32 and MeasureAllWe entries that the standard variant lists.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>()
                {
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_DynamicVertexes,

                    ParameterID.PID_VertexPotential1,
                    ParameterID.PID_VertexPotential2,

                    ParameterID.PID_PotentialStep,

                    ParameterID.PID_NumberOfScans,

                    ParameterID.PID_ScanRatePotential,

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
                };
            }
            #endregion
        }
    }
}
