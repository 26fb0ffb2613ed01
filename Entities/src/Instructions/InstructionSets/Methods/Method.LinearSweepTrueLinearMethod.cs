/*
 * Defines the true-linear variant of the potentiostatic linear sweep: a device check that is
 * stricter than the inherited one, and the fixed list of parameter IDs the method exposes.
 * IsSupportedMethod first tests the device's linear-scan flag, then the device type, and only then
 * falls through to LinearSweepMethod.IsSupportedTech, so the first check that fails decides the
 * result. GetMethodParametersIds fills a pre-sized list through a span rather than adding items
 * one by one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Entities.Instructions.Enums;
using Entities.Instructions.ParameterHandlers;
using Entities.Devices.Info;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.ParameterSets;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.Interface;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.Devices.Enums.DeviceProperties;
using Entities.Enums;

namespace Entities.Instructions.InstructionSets.Methods
{
    public partial class Method
    {
        public new partial class LinearSweepTrueLinearMethod : LinearSweepMethod
        {
            /// <summary>
            /// Hides the inherited device check with new, so this version runs only when it is
            /// called through this type. Example: a DemoStatPro with linear scan activated returns
            /// MCR_NotRunDevice, and the same model without it returns MCR_NotRunLinScan, because
            /// the flag is tested first.
            /// </summary>
            protected new static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                if (deviceInfo.LinearScanActivated)
                {
                    switch (deviceInfo.DeviceType)
                    {
                        // These four device types are refused even with linear scan activated, and
                        // the base technique check is never reached for them.
                        case DeviceType.DemoStat:
                            return MethodCanRunResult.MCR_NotRunDevice;
                        case DeviceType.DemoStatPro:
                            return MethodCanRunResult.MCR_NotRunDevice;
                        case DeviceType.QuadChannelDemoStat:
                            return MethodCanRunResult.MCR_NotRunDevice;
                        case DeviceType.PocketStatDC:
                            return MethodCanRunResult.MCR_NotRunDevice;
                        default:
                            // Every other device type gets whatever the linear sweep technique
                            // check returns, including MCR_Oke.
                            return LinearSweepMethod.IsSupportedTech(deviceInfo);
                    }
                }
                else
                {
                    return MethodCanRunResult.MCR_NotRunLinScan;
                }
            }

            /// <summary>
            /// The capacity, the SetCount value and the number of assignments below must agree. An
            /// index past 23 throws, and a slot left unassigned stays default(ParameterID) in the
            /// returned list.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                List<ParameterID> parameterIDs = new List<ParameterID>(24);
                // SetCount makes Count 24 without adding items, so the span below covers all 24
                // slots at once.
                CollectionsMarshal.SetCount(parameterIDs, 24);
                // The span views the list's backing array, so writes through it land directly in
                // the returned list; it is only valid while the list is not resized.
                Span<ParameterID> parameterIDsSpan = CollectionsMarshal.AsSpan(parameterIDs);

                parameterIDsSpan[0] = ParameterID.PID_Mode;
                parameterIDsSpan[1] = ParameterID.PID_StartPotential;
                parameterIDsSpan[2] = ParameterID.PID_EndPotential;
                parameterIDsSpan[3] = ParameterID.PID_PotentialStep;
                parameterIDsSpan[4] = ParameterID.PID_ScanRatePotential;
                parameterIDsSpan[5] = ParameterID.PID_EquilibrationTime;
                parameterIDsSpan[6] = ParameterID.PID_CurrentRange;
                parameterIDsSpan[7] = ParameterID.PID_AutoCurrentRange;
                parameterIDsSpan[8] = ParameterID.PID_CurrentFollowerFilter;
                parameterIDsSpan[9] = ParameterID.PID_ConnectTo;
                parameterIDsSpan[10] = ParameterID.PID_DummyCell;
                parameterIDsSpan[11] = ParameterID.PID_DetectorConfig;
                parameterIDsSpan[12] = ParameterID.PID_CalibrationMode;
                parameterIDsSpan[13] = ParameterID.PID_AnalogInputs;
                parameterIDsSpan[14] = ParameterID.PID_ApplywrtOcp;
                parameterIDsSpan[15] = ParameterID.PID_IrFeedback;
                parameterIDsSpan[16] = ParameterID.PID_BiPotentioStat;
                parameterIDsSpan[17] = ParameterID.PID_PotentialAfterMeasement;
                parameterIDsSpan[18] = ParameterID.PID_PreTreatmentPotential;
                parameterIDsSpan[19] = ParameterID.PID_AnalogOut2;
                parameterIDsSpan[20] = ParameterID.PID_ITest;
                parameterIDsSpan[21] = ParameterID.PID_RecordBoth;
                parameterIDsSpan[22] = ParameterID.PID_PdacFilter;
                parameterIDsSpan[23] = ParameterID.PID_Modules;

                return parameterIDs;
            }
        }
    }
}
