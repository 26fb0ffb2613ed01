/*
 * Defines chronoamperometry, a transient technique that reports MT_TR_CHRONOAMP and is not marked
 * galvanostatic. Its run checks pass straight through to the TransientsMethod checks, so BASIC
 * access is allowed and only the base device exclusion applies. The help topic is chosen from the
 * instance's access mode each time it is asked for. Graph options come from
 * DataGraphOptionsSet_I_T and are recomputed on every call from the current analog-input and
 * bipotentiostat settings, so they follow parameter changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
        public new class TransientsChronoAmperometryMethod : TransientsMethod
        {
            public TransientsChronoAmperometryMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
               : base(parameterHandler, baseParameters)
            {
                // Set after the base constructor, so it overrides any value assigned during base
                // construction.
                SupportsDevanathanModeBistat = false;
            }

            public static ParameterEnums.MethodTechnique MethodTechniqueValue
            {
                get { return ParameterEnums.MethodTechnique.MT_TR_CHRONOAMP; }
            }

            /// <summary>
            /// Read at call time, so a change to the instance's AccessMode changes the topic on the
            /// next call: BASIC gives HLPID_3012 and any other mode gives HLPID_0422.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                if (AccessMode == AccessMode.BASIC)
                {
                    return HelpID.HLPID_3012;
                }

                return HelpID.HLPID_0422;
            }

            /// <summary>
            /// Hides the base member with new. The access check comes first, and the device check
            /// only runs when that returned MCR_Oke and deviceInfo is not null; with a null
            /// deviceInfo the access check alone decides.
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
            /// A straight pass-through, so BASIC is accepted for this technique, unlike mixed mode
            /// and electrochemical noise.
            /// </summary>
            protected static MethodCanRunResult GetCanRunAccessMode(AccessMode accessMode)
            {
                return IsSupportedTech(accessMode);
            }

            /// <summary>
            /// Inherits the QuadChannelDemoStat refusal from TransientsMethod.
            /// </summary>
            protected static MethodCanRunResult GetCanRunDeviceInfo(DeviceInfo deviceInfo)
            {
                return IsSupportedTech(deviceInfo);
            }

            /// <summary>
            /// 33 IDs, the longest list among these methods. Besides potential levels, cycles and
            /// profile options it carries the WE04, We32 and MeasureAllWe entries and
            /// PID_AcOutAtLevel1. The capacity, the SetCount value and the highest index plus one
            /// must all stay 33.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                List<ParameterID> parameterIDs = new List<ParameterID>(33);
                CollectionsMarshal.SetCount(parameterIDs, 33);
                Span<ParameterID> parameterIDsSpan = CollectionsMarshal.AsSpan(parameterIDs);

                parameterIDsSpan[0] = ParameterID.PID_Mode;                //this is aactually derrived primarily from the method, but is needed as well
                parameterIDsSpan[1] = ParameterID.PID_PotentialLevels;
                parameterIDsSpan[2] = ParameterID.PID_LevelsFromProfile;
                parameterIDsSpan[3] = ParameterID.PID_Cycles;
                parameterIDsSpan[4] = ParameterID.PID_CyclesSeparate;
                parameterIDsSpan[5] = ParameterID.PID_LevelsSeparate;
                parameterIDsSpan[6] = ParameterID.PID_IntervalTime;
                parameterIDsSpan[7] = ParameterID.PID_EquilibrationTime;
                parameterIDsSpan[8] = ParameterID.PID_DefinePotentialAc;
                parameterIDsSpan[9] = ParameterID.PID_CurrentRange;
                parameterIDsSpan[10] = ParameterID.PID_AutoCurrentRange;
                parameterIDsSpan[11] = ParameterID.PID_CurrentFollowerFilter;
                parameterIDsSpan[12] = ParameterID.PID_ConnectTo;
                parameterIDsSpan[13] = ParameterID.PID_DummyCell;
                parameterIDsSpan[14] = ParameterID.PID_DetectorConfig;
                parameterIDsSpan[15] = ParameterID.PID_CalibrationMode;
                parameterIDsSpan[16] = ParameterID.PID_AnalogInputs;
                parameterIDsSpan[17] = ParameterID.PID_ApplywrtOcp;
                parameterIDsSpan[18] = ParameterID.PID_IrFeedback;
                parameterIDsSpan[19] = ParameterID.PID_BiPotentioStat;
                parameterIDsSpan[20] = ParameterID.PID_PotentialAfterMeasement;
                parameterIDsSpan[21] = ParameterID.PID_PreTreatmentPotential;
                parameterIDsSpan[22] = ParameterID.PID_DataReduction;
                parameterIDsSpan[23] = ParameterID.PID_AnalogOut2;
                parameterIDsSpan[24] = ParameterID.PID_ITest;
                parameterIDsSpan[25] = ParameterID.PID_RecordBoth;
                parameterIDsSpan[26] = ParameterID.PID_PdacFilter;
                parameterIDsSpan[27] = ParameterID.PID_Modules;
                parameterIDsSpan[28] = ParameterID.PID_WE04;
                parameterIDsSpan[29] = ParameterID.PID_We32AllChannels;
                parameterIDsSpan[30] = ParameterID.PID_We32Offsets;
                parameterIDsSpan[31] = ParameterID.PID_MeasureAllWe;
                parameterIDsSpan[32] = ParameterID.PID_AcOutAtLevel1;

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
            /// Passes the current analog-input selection, so the displays offered can differ once
            /// that parameter changes.
            /// </summary>
            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_I_T.GetDataGraphDisplays(AnalogInputSelected());
            }

            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                // The transforms do not depend on any parameter value.
                return DataGraphOptionsSet_I_T.GetDataGraphTransforms();
            }

            /// <summary>
            /// The bipotentiostat state is read at call time and forwarded with both selections.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_I_T.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
            }
        }
    }
}
