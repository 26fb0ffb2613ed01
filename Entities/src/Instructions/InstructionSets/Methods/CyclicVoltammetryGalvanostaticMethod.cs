/*
 * Defines galvanostatic cyclic voltammetry: it reuses the cyclic voltammetry base, flags itself as
 * galvanostatic and is set by start, vertex and step currents instead of potentials. Its static
 * support check tests the access mode and then, when a device is given, the device. A NOTHING
 * access mode or a QuadChannelDemoStat device is turned away here before the cyclic voltammetry
 * rules apply. It opens on the second of its two graphs.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using DeviceInfo = Entities.Devices.Info.DeviceInfo;
using Entities.Devices.Enums.DeviceProperties;
using MethodTechnique = Entities.Instructions.Enums.ParameterEnums.MethodTechnique;

namespace Entities.Instructions.InstructionSets.Methods;

public partial class Method
{
    public class CyclicVoltammetryGalvanostaticMethod : CyclicVoltammetryMethod
    {
        public CyclicVoltammetryGalvanostaticMethod(ParameterHandlers.ParameterHandler parameterHandler, List<NewInstructions.Parameters.GarteniaParameter> baseParameters)
            : base(parameterHandler, baseParameters)
        {
            // Set only after the base constructor finishes, so any read of IsGalvanostaticMethod
            // during base construction still sees the earlier value.
            IsGalvanostaticMethod = true;
        }

        public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_CV_GALV;

        protected override HelpID GetMethodHelpId() => HelpID.HLPID_0418;

        /// <summary>
        /// The first failing step decides the result. Here deviceInfo may be null, and then only
        /// the access-mode check counts.
        /// </summary>
        public static bool IsSupportedMethod(DeviceInfo? deviceInfo, AccessMode accessMode)
        {
            var canRunReturn = IsSupportedTech(accessMode); //MethodSet
            if (canRunReturn == MethodCanRunResult.MCR_Oke)
                if (deviceInfo is not null)
                    canRunReturn = GetCanRunDeviceInfo(deviceInfo); //CanRunDeviceInfo
            return canRunReturn == MethodCanRunResult.MCR_Oke;
        }
        /// <summary>
        /// NOTHING is rejected before GetCanRunAccessMode_MethodType applies the cyclic voltammetry
        /// access rules.
        /// </summary>
        protected new static MethodCanRunResult IsSupportedTech(AccessMode accessMode)
        {
            if (accessMode == AccessMode.PRIMARY)
                return MethodCanRunResult.MCR_NotRunAccessMode;
            return CyclicVoltammetryMethod.GetCanRunAccessMode_MethodType(accessMode);
        }
        /// <summary>
        /// A QuadChannelDemoStat gets MCR_NotRunDevice; every other device is judged by the cyclic
        /// voltammetry device check.
        /// </summary>
        protected static MethodCanRunResult GetCanRunDeviceInfo(DeviceInfo deviceInfo)
        {
            if (deviceInfo.DeviceType is DeviceType.QuadChannelDemoStat)
                return MethodCanRunResult.MCR_NotRunDevice;
            return CyclicVoltammetryMethod.IsSupportedTech(deviceInfo);
        }

        protected override List<ParameterID> GetMethodParametersIds() => new() // Get all parameter names from CVGM
        {
            ParameterID.PID_Mode,
            ParameterID.PID_CurrentStart,
            ParameterID.PID_VertexCurrent1,
            ParameterID.PID_VertexCurrent2,
            ParameterID.PID_CurrentStep,
            ParameterID.PID_NumberOfScans,
            ParameterID.PID_ScanRateCurrent,
            ParameterID.PID_Alpha,
            ParameterID.PID_EquilibrationTime,
            ParameterID.PID_CurrentRange,
            ParameterID.PID_PotentialRange,
            ParameterID.PID_CurrentFollowerFilter,
            ParameterID.PID_DetectorConfig,
            ParameterID.PID_CalibrationMode,
            ParameterID.PID_AnalogInputs,         // AnalogInput
            ParameterID.PID_BiPotentioStat,
            ParameterID.PID_PotentialAtWe2,
            ParameterID.PID_PreTreatmentCurrent,
            ParameterID.PID_AnalogOut2,           // AnalogOutput
            ParameterID.PID_ITest,
            ParameterID.PID_PdacFilter,
            ParameterID.PID_Modules,
        };

        // 0: 'DataGraphAvg_CurrentAndPot_versus_Ewe' & 1: 'DataGraph_I_versus_E'
        protected override int GetStartingDataDisplayGraphIndex => 1;
    }
}
