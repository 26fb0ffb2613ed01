/*
 * Defines the mixed-mode transient, which reports MT_TR_MIXEDMODE. Its parameters are organised in
 * stages and include AC amplitude, frequency and EIS peripheral settings. The constructor moves
 * two of those parameters to service access. Running it needs more than BASIC access:
 * GetCanRunAccessMode refuses BASIC before the TransientsMethod access check, and the public
 * IsSupportedMethod reaches the device check only after that succeeds. Graph options come from
 * DataGraphOptionsSet_I_T_E and take the current analog-input selection into account, but not the
 * bipotentiostat state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Entities.Instructions.Enums;
using Entities.Instructions.ParameterHandlers;
using Entities.Devices.Info;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.Devices.Enums.DeviceProperties;
using Entities.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.Interface;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.InstructionSets.Methods
{
    public partial class Method
    {
        public new class TransientsMixedModeMethod : TransientsMethod
        {

            /// <summary>
            /// Both IDs appear in this method's parameter list, at indexes 8 and 28, and the calls
            /// run only after the base constructor has finished.
            /// </summary>
            public TransientsMixedModeMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
                : base(parameterHandler, baseParameters)
            {
                //eis parameters are going to be exposed in the advanced settings, and these potentially are going to override the parameters in the mmf fgm
                //but we should not expose this to the user in the method form, so overwrite it
                ChangeAccessModeParameter(ParameterID.PID_DefinePotentialAc, AccessMode.SERVICE);
                // The same restriction is applied to the EIS peripheral entry, the last one in the
                // list.
                ChangeAccessModeParameter(ParameterID.PID_EisPeripheral, AccessMode.SERVICE);
            }

            public static ParameterEnums.MethodTechnique MethodTechniqueValue
            {
                get { return ParameterEnums.MethodTechnique.MT_TR_MIXEDMODE; }
            }

            /// <summary>
            /// Returns the same topic whatever the access mode.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0426;
            }

            /// <summary>
            /// A null deviceInfo leaves the decision to the access check. Example: BASIC returns
            /// false at once, and any other mode the inherited access check accepts still returns
            /// false when paired with a QuadChannelDemoStat.
            /// </summary>
            public static new bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                MethodCanRunResult methodCanRunResult = GetCanRunAccessMode(accessMode);
                if (methodCanRunResult == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    methodCanRunResult = GetCanRunDeviceInfo(deviceInfo);
                }

                return methodCanRunResult == MethodCanRunResult.MCR_Oke;
            }

            /// <summary>
            /// BASIC is refused here even though the TransientsMethod check alone would not refuse
            /// it.
            /// </summary>
            protected static MethodCanRunResult GetCanRunAccessMode(AccessMode accessMode)
            {
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }

                return IsSupportedTech(accessMode);
            }

            /// <summary>
            /// A pass-through, so QuadChannelDemoStat is refused by TransientsMethod.
            /// </summary>
            protected static MethodCanRunResult GetCanRunDeviceInfo(DeviceInfo deviceInfo)
            {
                return IsSupportedTech(deviceInfo);
            }

            /// <summary>
            /// 29 IDs, starting with PID_Stages rather than PID_Mode. There are no level, profile
            /// or bipotentiostat entries, while AC amplitude, frequency, continuous AC, mean
            /// current, threshold hold delay and charge accumulation are added. The capacity, the
            /// SetCount value and the highest index plus one must all stay 29.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                List<ParameterID> parameterIDs = new List<ParameterID>(29);
                CollectionsMarshal.SetCount(parameterIDs, 29);
                Span<ParameterID> parameterIDsSpan = CollectionsMarshal.AsSpan(parameterIDs);

                parameterIDsSpan[0] = ParameterID.PID_Stages;
                parameterIDsSpan[1] = ParameterID.PID_Cycles;
                parameterIDsSpan[2] = ParameterID.PID_CyclesSeparate;
                parameterIDsSpan[3] = ParameterID.PID_LevelsSeparate;
                parameterIDsSpan[4] = ParameterID.PID_IntervalTime;
                parameterIDsSpan[5] = ParameterID.PID_EquilibrationTime;
                parameterIDsSpan[6] = ParameterID.PID_Amplitude;
                parameterIDsSpan[7] = ParameterID.PID_Frequency;
                parameterIDsSpan[8] = ParameterID.PID_DefinePotentialAc;
                parameterIDsSpan[9] = ParameterID.PID_ContinuousAC;
                parameterIDsSpan[10] = ParameterID.PID_AcMeanCurrent;
                parameterIDsSpan[11] = ParameterID.PID_ThresholdHoldDelay;
                parameterIDsSpan[12] = ParameterID.PID_CurrentRange;
                parameterIDsSpan[13] = ParameterID.PID_AutoCurrentRange;
                parameterIDsSpan[14] = ParameterID.PID_PotentialRange;
                parameterIDsSpan[15] = ParameterID.PID_CurrentFollowerFilter;
                parameterIDsSpan[16] = ParameterID.PID_DetectorConfig;
                parameterIDsSpan[17] = ParameterID.PID_CalibrationMode;
                parameterIDsSpan[18] = ParameterID.PID_AnalogInputs;
                parameterIDsSpan[19] = ParameterID.PID_AccumulateCharge;
                parameterIDsSpan[20] = ParameterID.PID_PotentialAtWe2;
                parameterIDsSpan[21] = ParameterID.PID_PotentialAfterMeasement;
                parameterIDsSpan[22] = ParameterID.PID_DataReduction;
                parameterIDsSpan[23] = ParameterID.PID_AnalogOut2;
                parameterIDsSpan[24] = ParameterID.PID_ITest;
                parameterIDsSpan[25] = ParameterID.PID_RecordBoth;
                parameterIDsSpan[26] = ParameterID.PID_PdacFilter;
                parameterIDsSpan[27] = ParameterID.PID_Modules;
                // Last entry; the constructor restricts it to service access.
                parameterIDsSpan[28] = ParameterID.PID_EisPeripheral;

                return parameterIDs;
            }

            /// <summary>
            /// The graph display starts at the first graph, as in the other transient methods.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex
            {
                get
                {
                    return 0;
                }
            }

            /// <summary>
            /// The display list follows the analog-input selection at call time.
            /// </summary>
            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_I_T_E.GetDataGraphDisplays(AnalogInputSelected());
            }

            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_I_T_E.GetDataGraphTransforms();
            }

            /// <summary>
            /// No bipotentiostat state is passed, and the parameter list has no PID_BiPotentioStat
            /// entry either.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_I_T_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform);
            }
        }
    }
}
