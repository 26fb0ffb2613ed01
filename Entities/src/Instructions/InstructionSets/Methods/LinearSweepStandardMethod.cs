/*
 * Describes the standard linear-sweep method, the one of these sweeps not refused in local access
 * mode. It adds nothing to its own checks: both stages pass straight to the LinearSweepMethod
 * checks. The public IsSupportedMethod runs the device stage only after the access mode passes and
 * only when a device is given. Its help page depends on the instance's access mode. Its settings
 * list is the widest of the linear sweeps, adding sweep mode, alpha, record-both and
 * multi-electrode options.
 */
using System.Collections.Generic;
using Entities.Devices;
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
        public class LinearSweepStandardMethod : LinearSweepMethod
        {
            public LinearSweepStandardMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_LS_STANDARD;

            protected override HelpID GetMethodHelpId()
            {
                // Reads the instance's AccessMode property, not an argument, so the page follows
                // whatever that property holds at call time. Local mode gets HLPID_3010, and every
                // other mode gets HLPID_0403.
                if (AccessMode == AccessMode.BASIC)
                    return HelpID.HLPID_3010;
                return HelpID.HLPID_0403;
            }

            /// <summary>
            /// Example: in local mode the access-mode stage defers to LinearSweepMethod without
            /// refusing, so the outcome rests on that check and the device check. The
            /// current-averaging and true-linear methods would already have returned false at this
            /// point.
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
                // No mode is refused here, so local mode is accepted whenever the shared
                // linear-sweep check accepts it.
                return IsSupportedTech(accessMode);
            }

            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                // No device type is excluded at this level.
                return IsSupportedTech(deviceInfo);
            }

            protected override List<ParameterID> GetMethodParametersIds()
            {
                // Built anew on each call. Compared with the current-averaging list, it adds
                // PID_Mode, PID_Alpha, PID_RecordBoth, PID_WE04, PID_We32AllChannels,
                // PID_We32Offsets and PID_MeasureAllWe.
                return new List<ParameterID>() { ParameterID.PID_Mode,
                                                ParameterID.PID_StartPotential,
                                                ParameterID.PID_EndPotential,
                                                ParameterID.PID_DynamicVertexes,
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
                                                ParameterID.PID_ApplywrtOcp,
                                                ParameterID.PID_IrFeedback,
                                                ParameterID.PID_BiPotentioStat,
                                                ParameterID.PID_PotentialAfterMeasement,
                                                ParameterID.PID_PreTreatmentPotential,
                                                ParameterID.PID_AnalogOut2,
                                                ParameterID.PID_ITest,
                                                ParameterID.PID_RecordBoth,
                                                ParameterID.PID_PdacFilter,
                                                ParameterID.PID_Modules,
                                                ParameterID.PID_WE04,
                                                ParameterID.PID_We32AllChannels ,
                                                ParameterID.PID_We32Offsets,
                                                ParameterID.PID_MeasureAllWe
                };
            }
        }
    }
}
