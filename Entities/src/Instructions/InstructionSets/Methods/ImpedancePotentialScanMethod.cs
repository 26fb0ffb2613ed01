/*
 * Describes the impedance method that repeats measurements over a range of potentials: its
 * technique value, help page, run checks and settings. The public IsSupportedMethod first runs the
 * access-mode stage, which rejects local mode and otherwise defers to ImpedanceMethod. If that
 * passed and a device is known, it runs the device stage, which defers to ImpedanceMethod with no
 * exclusion of its own. The constructor sets nothing, whereas the current-controlled variants set
 * IsGalvanostaticMethod there.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.NewInstructions.Parameters;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.ParameterHandlers;
using Entities.Devices.Info;

#nullable enable

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        public class ImpedancePotentialScanMethod : ImpedanceMethod
        {
            public ImpedancePotentialScanMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_IM_POTENTIALSCAN;

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0466;
            }

            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {                //Test access mode
                // An MCR_NotRunAccessMode from local mode stops here, and the device is never
                // examined.
                var isSupportedResult = IsSupportedMethod(accessMode);
                //Test device
                if (isSupportedResult == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                    isSupportedResult = IsSupportedMethod(deviceInfo);
                // Device issues can be expected which need to be developed, so this is not yet supported, already tested on accessmode level
                return isSupportedResult == MethodCanRunResult.MCR_Oke;
            }

            protected static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                // Local mode is refused before the shared check, as in the constant-current and
                // current-scan methods but not the constant-potential one.
                if (accessMode == AccessMode.BASIC)
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                else
                    return ImpedanceMethod.IsSupportedTech(accessMode);
            }

            /// <summary>
            /// Every device the shared impedance check accepts is accepted here; no device type is
            /// singled out.
            /// </summary>
            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                // Device issues can be expected which need to be developed, so this is not yet supported
                return ImpedanceMethod.IsSupportedTech(deviceInfo);
            }

            protected override List<ParameterID> GetMethodParametersIds()
            {
                // Extends the constant-potential settings with PID_EndPotential and
                // PID_PotentialStep, which define the scan. This list lacks PID_Mconfig, which the
                // constant-potential list includes. A new list is built on every call.
                return new List<ParameterID>() { ParameterID.PID_StartPotential,
                ParameterID.PID_EndPotential,
                ParameterID.PID_PotentialStep,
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
                ParameterID.PID_WE04,
                ParameterID.PID_MeasureAllWe,
                ParameterID.PID_MeasConfig,
                ParameterID.PID_EisPeripheral};
            }
        }
    }
}
