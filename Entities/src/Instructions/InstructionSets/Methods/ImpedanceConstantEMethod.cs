/*
 * Declares, for the impedance method at constant potential, whether it may run and which settings
 * it takes. The public IsSupportedMethod checks the access mode first and the device only after
 * that passes. Both checks hand off to the shared ImpedanceMethod checks, and the result is folded
 * into a bool. GetMethodParametersIds supplies the potential-controlled settings: start potential
 * and frequency, then the current-range, pretreatment and working-electrode options.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.ParameterHandlers;
using Entities.Devices.Info;

#nullable enable

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        public partial class ImpedanceConstantEMethod : ImpedanceMethod
        {
            /// <summary>
            /// Returns true only when every check that ran gave MCR_Oke. A null deviceInfo skips
            /// the device check, so the answer then rests on the access mode alone.
            /// </summary>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var isSupportedResult = IsSupportedMethod(accessMode);
                // Device issues can be expected which need to be developed, so this is not yet supported, already tested on accessmode level
                if (isSupportedResult == MethodCanRunResult.MCR_Oke && deviceInfo!=null)
                    isSupportedResult = IsSupportedMethod(deviceInfo);
                return isSupportedResult == MethodCanRunResult.MCR_Oke;
            }

            protected static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                // No access mode is refused here beyond what the impedance-wide check already
                // rejects. The other impedance methods also refuse local mode before that check.
                return ImpedanceMethod.IsSupportedTech(accessMode);
            }

            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                return ImpedanceMethod.IsSupportedTech(deviceInfo);
            }

            /// <summary>
            /// Builds a new list on every call, so a caller may change the result without affecting
            /// later calls.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>() { ParameterID.PID_StartPotential,
                ParameterID.PID_EquilibrationTime,
                ParameterID.PID_PotentialFrequency,
                ParameterID.PID_CurrentRange,
                ParameterID.PID_AutoCurrentRange,
                ParameterID.PID_DualCurrentRange,
                ParameterID.PID_NoiseReduction,
                ParameterID.PID_FixedGains,
                ParameterID.PID_CurrentFollowerFilter,
                ParameterID.PID_Coupling,
                ParameterID.PID_ConnectTo,
                ParameterID.PID_DummyCell,
                ParameterID.PID_DetectorConfig,
                ParameterID.PID_CalibrationMode,
                ParameterID.PID_ApplywrtOcp,
                ParameterID.PID_PotentialAfterMeasement,
                ParameterID.PID_PreTreatmentPotential,
                ParameterID.PID_PretreatmentEachFrequency,
                ParameterID.PID_AnalogOut2,
                ParameterID.PID_ITest,
                ParameterID.PID_Modules,
                ParameterID.PID_MeasConfig,
                ParameterID.PID_EisPeripheral,
                ParameterID.PID_WE04,
                ParameterID.PID_MeasureAllWe,
                ParameterID.PID_Mconfig};
            }
        }
    }
}
