/*
 * Describes normal pulse voltammetry: identifiers for the technique and its help topic, a run
 * check that tests access mode before device, the parameter IDs it exposes, and graph choices from
 * DataGraphOptionsSet_I_E. Both protected check overloads delegate unchanged to the shared
 * IsSupportedTech, so any device or access rule comes from there. The graph methods pass the
 * chosen display, the transform and the bipotentiostat flag through to the options set, so that
 * set decides what is drawn.
 */
using Entities.Enums;
using Entities.Devices.Info;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.ParameterHandlers;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Data;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.NewInstructions.Parameters;


namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        public class ElectroAnalysisNormalPulseVoltammetryMethod : ElectroAnalysisMethod
        {
            public ElectroAnalysisNormalPulseVoltammetryMethod(ParameterHandler parameterHandler,
             List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }

            public static MethodTechnique MethodTechniqueValue
            {
                get { return MethodTechnique.MT_EA_NORMALPULSEVOLTAMMETRY; }
            }

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0456;
            }

            /// <summary>
            /// Access mode is tested first, and a failure there returns false without touching the
            /// device. A null deviceInfo is treated as no device to check, so only the access
            /// result counts.
            /// </summary>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                MethodCanRunResult methodCanRunResult = IsSupportedMethod(accessMode);
                if (methodCanRunResult == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    methodCanRunResult = IsSupportedMethod(deviceInfo);
                }
                return methodCanRunResult == MethodCanRunResult.MCR_Oke;
            }

            protected static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                return IsSupportedTech(accessMode);
            }

            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                return IsSupportedTech(deviceInfo);
            }


            /// <summary>
            /// Returns a new list on every call. It carries PID_WE04, PID_We32AllChannels,
            /// PID_We32Offsets and PID_MeasureAllWe, which no other technique in this group lists,
            /// as well as PID_IrFeedback.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>
                {
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_EndPotential,
                    ParameterID.PID_PulseTime,
                    ParameterID.PID_PotentialStep,
                    ParameterID.PID_ScanRatePotential,
                    ParameterID.PID_EquilibrationTime,
                    ParameterID.PID_CurrentRange,
                    ParameterID.PID_AutoCurrentRange,
                    ParameterID.PID_CurrentFollowerFilter,
                    ParameterID.PID_ConnectTo,
                    ParameterID.PID_DummyCell,
                    ParameterID.PID_DetectorConfig,
                    ParameterID.PID_CalibrationMode,
                    ParameterID.PID_IrFeedback,
                    ParameterID.PID_PotentialAfterMeasement,
                    ParameterID.PID_PreTreatmentPotential,
                    ParameterID.PID_WE04,
                    ParameterID.PID_We32AllChannels,
                    ParameterID.PID_We32Offsets,
                    ParameterID.PID_MeasureAllWe,
                    ParameterID.PID_AnalogOut2,
            ParameterID.PID_ITest
                };
            }

            protected override int GetStartingDataDisplayGraphIndex => 0; 

            /// <summary>
            /// Takes its displays from GetDataGraphDisplays_IE, the same list the voltammetric
            /// pulse builder uses, so changing that list affects both techniques.
            /// </summary>
            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_I_E.GetDataGraphDisplays_IE(); 
            }


            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_I_E.GetDataGraphTransforms();
            }
            /// <summary>
            /// The bipotentiostat flag is read at call time, so the result follows the current
            /// setting.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_I_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
            }
        }
    }
}
