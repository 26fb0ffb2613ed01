/*
 * Describes the impedance method run at constant current: it marks itself galvanostatic, names its
 * help page and technique, decides whether it may run and lists its settings. The public
 * IsSupportedMethod chains two stages. The access-mode stage turns local mode away before asking
 * ImpedanceMethod. The device stage then turns QuadChannelDemoStat away before asking
 * ImpedanceMethod. Any result other than MCR_Oke becomes false.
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
        public class ImpedanceConstantIMethod : ImpedanceMethod
        {
            public ImpedanceConstantIMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
                // Set in the constructor, so every instance reports itself as current-controlled
                // from creation on.
                IsGalvanostaticMethod = true;
            }
            /// <summary>
            /// Static, so the technique value can be read without creating an instance.
            /// </summary>
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_IM_CONSTANTI;

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0464;
            }

            /// <summary>
            /// deviceInfo may be null. The device stage then never runs, which matters because that
            /// stage reads deviceInfo.DeviceType without a null check.
            /// </summary>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                //Test access mode
                var isSupportedResult = IsSupportedMethod(accessMode);
                //Test device
                if (isSupportedResult == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                    isSupportedResult = IsSupportedMethod(deviceInfo);
                // Device issues can be expected which need to be developed, so this is not yet supported, already tested on accessmode level
                return isSupportedResult == MethodCanRunResult.MCR_Oke;
            }
            protected static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                // Local access mode yields MCR_NotRunAccessMode at once, so the shared impedance
                // check is consulted only for the other modes.
                if (accessMode == AccessMode.BASIC)
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                else
                    return ImpedanceMethod.IsSupportedTech(accessMode);
            }

            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                // The device type test comes first, so for a QuadChannelDemoStat the shared check
                // is never called.
                if (deviceInfo.DeviceType == Entities.Devices.Enums.DeviceProperties.DeviceType.QuadChannelDemoStat)
                    return MethodCanRunResult.MCR_NotRunDevice;
                else
                    return ImpedanceMethod.IsSupportedTech(deviceInfo);
            }

            protected override List<ParameterID> GetMethodParametersIds()
            {
                // Current-controlled counterpart of the constant-potential list. Start current,
                // current frequency, current after measurement and current pretreatment replace
                // the potential settings. The auto and dual current range, follower filter,
                // connect-to, dummy cell, OCP-relative and per-frequency pretreatment options are
                // absent.
                return new List<ParameterID>() {ParameterID.PID_CurrentStart,
                ParameterID.PID_EquilibrationTime,
                ParameterID.PID_CurrentFrequency,
                ParameterID.PID_CurrentRange,
                ParameterID.PID_NoiseReduction,
                ParameterID.PID_FixedGains,
                ParameterID.PID_Coupling,
                ParameterID.PID_DetectorConfig,
                ParameterID.PID_CalibrationMode,
                ParameterID.PID_CurrentAfterMeasement,
                ParameterID.PID_PreTreatmentCurrent,
                ParameterID.PID_AnalogOut2,
                ParameterID.PID_ITest,
                ParameterID.PID_Modules,
                ParameterID.PID_MeasConfig,
                ParameterID.PID_EisPeripheral,
                ParameterID.PID_Mconfig};
            }
        }
    }
}
