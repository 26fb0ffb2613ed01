/*
 * Supplies the parameter IDs for the true-linear cyclic voltammetry technique. This variant is
 * driven by potential: a start potential, two vertex potentials, a potential step, a scan rate and
 * a number of scans.
 */
using System.Collections.Generic;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods.MethodData;

namespace Entities.Instructions.InstructionSets.Methods;

public abstract partial class Method
{
    public partial class CyclicVoltammetryTrueLinearMethod : CyclicVoltammetryMethod
    {
        /// <summary>
        /// A new list is built on every call, so a caller's edits never carry into later calls.
        /// Unlike the galvanostatic variant, this list also offers PID_AutoCurrentRange,
        /// PID_ConnectTo, PID_ApplywrtOcp and PID_IrFeedback.
        /// </summary>
        protected override List<ParameterID> GetMethodParametersIds() => new()
        { // Get all parameter names from CVTLM
            ParameterID.PID_Mode,
            ParameterID.PID_StartPotential,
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
            ParameterID.PID_AnalogInputs,       // AnalogInput
            ParameterID.PID_ApplywrtOcp,
            ParameterID.PID_IrFeedback,
            ParameterID.PID_BiPotentioStat,
            ParameterID.PID_PotentialAfterMeasement,
            ParameterID.PID_PreTreatmentPotential,
            ParameterID.PID_AnalogOut2,         // AnalogOutput
            ParameterID.PID_ITest,
            ParameterID.PID_PdacFilter,
            ParameterID.PID_Modules,
        };
    }
}
