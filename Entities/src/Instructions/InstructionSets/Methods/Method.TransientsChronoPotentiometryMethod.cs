/*
 * Defines chronopotentiometry, the galvanostatic counterpart of chronoamperometry: its constructor
 * marks it galvanostatic and it reports MT_TR_CHRONOPOT. Its access and device checks pass
 * straight through to TransientsMethod, so BASIC access is allowed and only QuadChannelDemoStat is
 * refused. The help topic depends on the access mode at call time. Graph options come from
 * DataGraphOptionsSet_E_T, whose display list takes no arguments, while the graph object is built
 * from the transform and the current bipotentiostat state.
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
        public new class TransientsChronoPotentiometryMethod : TransientsMethod
        {
            public TransientsChronoPotentiometryMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
               : base(parameterHandler, baseParameters)
            {
                // Set after the base constructor has run, so code inside the base constructor sees
                // the flag's earlier value.
                IsGalvanostaticMethod = true;
            }

            public static ParameterEnums.MethodTechnique MethodTechniqueValue
            {
                get { return ParameterEnums.MethodTechnique.MT_TR_CHRONOPOT; }
            }

            /// <summary>
            /// BASIC gives HLPID_3013 and any other mode gives HLPID_0424; the instance's
            /// AccessMode is checked each time.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                if (AccessMode == AccessMode.BASIC)
                {
                    return HelpID.HLPID_3013;
                }

                return HelpID.HLPID_0424;
            }

            /// <summary>
            /// The device is checked only after the access check returns MCR_Oke and only when
            /// deviceInfo is not null.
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
            /// A pass-through, so BASIC is accepted here, as in chronoamperometry.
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
            /// 29 IDs. Compared with chronoamperometry it lists current levels, thresholds, an AC
            /// current definition, potential range, current after measurement and PID_CIAtLevel2.
            /// It drops ConnectTo, DummyCell, ApplywrtOcp, IrFeedback and the WE04, We32 and
            /// MeasureAllWe entries.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                List<ParameterID> parameterIDs = new List<ParameterID>(29);
                CollectionsMarshal.SetCount(parameterIDs, 29);
                Span<ParameterID> parameterIDsSpan = CollectionsMarshal.AsSpan(parameterIDs);

                parameterIDsSpan[0] = ParameterID.PID_Mode;                //this is actually derrived primarily from the method, but is needed as well
                parameterIDsSpan[1] = ParameterID.PID_CurrentLevels;
                parameterIDsSpan[2] = ParameterID.PID_LevelsFromProfile;
                parameterIDsSpan[3] = ParameterID.PID_Cycles;
                parameterIDsSpan[4] = ParameterID.PID_CyclesSeparate;
                parameterIDsSpan[5] = ParameterID.PID_LevelsSeparate;
                parameterIDsSpan[6] = ParameterID.PID_Thresholds;
                parameterIDsSpan[7] = ParameterID.PID_IntervalTime;
                parameterIDsSpan[8] = ParameterID.PID_EquilibrationTime;
                parameterIDsSpan[9] = ParameterID.PID_DefineCurrentAc;
                parameterIDsSpan[10] = ParameterID.PID_CurrentRange;
                parameterIDsSpan[11] = ParameterID.PID_AutoCurrentRange;
                parameterIDsSpan[12] = ParameterID.PID_PotentialRange;
                parameterIDsSpan[13] = ParameterID.PID_CurrentFollowerFilter;
                parameterIDsSpan[14] = ParameterID.PID_DetectorConfig;
                parameterIDsSpan[15] = ParameterID.PID_CalibrationMode;
                parameterIDsSpan[16] = ParameterID.PID_AnalogInputs;
                parameterIDsSpan[17] = ParameterID.PID_BiPotentioStat;
                parameterIDsSpan[18] = ParameterID.PID_PotentialAtWe2;
                parameterIDsSpan[19] = ParameterID.PID_CurrentAfterMeasement;
                parameterIDsSpan[20] = ParameterID.PID_PreTreatmentCurrent;
                parameterIDsSpan[21] = ParameterID.PID_DataReduction;
                parameterIDsSpan[22] = ParameterID.PID_AnalogOut2;
                parameterIDsSpan[23] = ParameterID.PID_ITest;
                parameterIDsSpan[24] = ParameterID.PID_RecordBoth;
                parameterIDsSpan[25] = ParameterID.PID_PdacFilter;
                parameterIDsSpan[26] = ParameterID.PID_Modules;
                parameterIDsSpan[27] = ParameterID.PID_CIAtLevel2;
                parameterIDsSpan[28] = ParameterID.PID_AcOutAtLevel1;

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
            /// Unlike chronoamperometry, the display list does not depend on the analog-input
            /// selection.
            /// </summary>
            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_E_T.GetDataGraphDisplays();
            }

            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_E_T.GetDataGraphTransforms();
            }

            /// <summary>
            /// Only the transform and the bipotentiostat state reach the options set; the display
            /// argument is not passed on, so every display gets the same object for a given
            /// transform.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_E_T.GetDataGraphObject(dataGraphTransform, BipotentiostatEnabled());
            }
        }
    }
}
