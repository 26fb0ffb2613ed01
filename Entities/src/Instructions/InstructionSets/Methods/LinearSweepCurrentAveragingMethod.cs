/*
 * Describes the current-averaging linear sweep: its technique value, help page, run checks and
 * settings. The public IsSupportedMethod runs two stages, each adding one exclusion before passing
 * to the LinearSweepMethod checks. The access-mode stage refuses local mode. The device stage,
 * reached only after MCR_Oke and with a non-null device, refuses PocketStatDC. Plot options are
 * inherited unchanged from LinearSweepMethod.
 */
using System.Collections.Generic;
using Entities.Devices.Enums;
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters;

#nullable enable

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        public class LinearSweepCurrentAveragingMethod : LinearSweepMethod
        {
            public LinearSweepCurrentAveragingMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_LS_CURRAVG;

            protected override HelpID GetMethodHelpId()
            {
                // Fixed page; unlike the standard sweep, it does not depend on the access mode.
                return HelpID.HLPID_0405;
            }

            /// <summary>
            /// Example: with local access mode and any device, the first stage returns
            /// MCR_NotRunAccessMode. The device stage is then skipped and the result is false.
            /// </summary>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                //Test access mode
                var isSupportedResult = IsSupportedMethod(accessMode);
                //Test device
                if (isSupportedResult == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                    isSupportedResult = IsSupportedMethod(deviceInfo);
                return isSupportedResult == MethodCanRunResult.MCR_Oke;
            }
            protected static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                // Checked before the shared linear-sweep check, so local mode is refused even
                // where that check would allow it.
                if (accessMode == AccessMode.BASIC)
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                return IsSupportedTech(accessMode);
            }

            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                // deviceInfo is read without a null check; the public method calls this only with
                // a non-null device. PocketStatDC returns MCR_NotRunDevice, and every other type
                // falls through to the shared check.
                if (deviceInfo.DeviceType == Entities.Devices.Enums.DeviceProperties.DeviceType.PocketStatDC)
                    return MethodCanRunResult.MCR_NotRunDevice;
                else
                    return IsSupportedTech(deviceInfo);
            }

            protected override List<ParameterID> GetMethodParametersIds()
            {
                // The standard sweep's settings minus sweep mode, alpha, record-both and the
                // multi-electrode options. A new list is returned on every call.
                return new List<ParameterID>() { ParameterID.PID_StartPotential,
                                                ParameterID.PID_EndPotential,
                                                ParameterID.PID_DynamicVertexes,
                                                ParameterID.PID_PotentialStep,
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
                                                ParameterID.PID_Modules
                };
            }
        }
    }
}
