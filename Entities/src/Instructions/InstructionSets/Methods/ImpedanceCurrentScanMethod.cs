/*
 * Describes the impedance method that scans over a range of currents under current control. The
 * constructor marks it galvanostatic, the static member gives its technique value and the help
 * override gives its page. IsSupportedMethod chains two stages. The access-mode stage refuses
 * local mode and then asks ImpedanceMethod. The device stage runs only on MCR_Oke with a non-null
 * device; it refuses QuadChannelDemoStat and then asks ImpedanceMethod.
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
        public class ImpedanceCurrentScanMethod : ImpedanceMethod
        {
            public ImpedanceCurrentScanMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
                // Set at construction, as in the constant-current method.
                IsGalvanostaticMethod = true;
            }
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_IM_CURRENTSCAN;

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0468;
            }

            /// <summary>
            /// A null deviceInfo skips the device stage, which would otherwise dereference it. For
            /// example, local mode returns false here whatever the device is.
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
                if (accessMode == AccessMode.BASIC)
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                else
                    return ImpedanceMethod.IsSupportedTech(accessMode);
            }

            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                // Only QuadChannelDemoStat is named here. Its MCR_NotRunDevice makes the public
                // check return false.
                if (deviceInfo.DeviceType == Entities.Devices.Enums.DeviceProperties.DeviceType.QuadChannelDemoStat)
                    return MethodCanRunResult.MCR_NotRunDevice;
                else
                    return ImpedanceMethod.IsSupportedTech(deviceInfo);
            }

            protected override List<ParameterID> GetMethodParametersIds()
            {
                // The same settings as the constant-current list plus PID_CurrentEnd and
                // PID_CurrentStep, which bound and space the scan, and without PID_Mconfig. A new
                // list is built per call.
                return new List<ParameterID>() { ParameterID.PID_CurrentStart,
                ParameterID.PID_CurrentEnd,
                ParameterID.PID_CurrentStep,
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
                ParameterID.PID_EisPeripheral};
            }
        }
    }
}
