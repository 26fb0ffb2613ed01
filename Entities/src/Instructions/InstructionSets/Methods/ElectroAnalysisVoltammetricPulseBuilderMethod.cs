/*
 * Describes the voltammetric pulse builder: technique and help identifiers, the access-then-device
 * run check, the parameter IDs it exposes, and graph choices from DataGraphOptionsSet_I_E. The run
 * check overloads forward unchanged to IsSupportedTech, so the technique adds no device
 * restriction of its own. Its display, transform and graph-object methods are identical to those
 * of normal pulse voltammetry, so the two techniques show results the same way.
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
        public class ElectroAnalysisVoltammetricPulseBuilderMethod : ElectroAnalysisMethod
        {
            public ElectroAnalysisVoltammetricPulseBuilderMethod(ParameterHandler parameterHandler,
             List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }

            /// <summary>
            /// Static, so it is available without constructing the method.
            /// </summary>
            public static MethodTechnique MethodTechniqueValue
            {
                get { return MethodTechnique.MT_EA_VOLTAMMETRICPULSEBUILDER; }
            }

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0458;
            }

            /// <summary>
            /// Yields true only if the access check returns MCR_Oke and, when a device is given,
            /// the device check does too. A null deviceInfo means the device is not checked.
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
            /// Returns a new list each call. PID_PulseDefinition comes first, and the list has no
            /// pulse time or scan rate entries, unlike normal pulse voltammetry.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>
                {
                    ParameterID.PID_PulseDefinition,                    
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_EndPotential,
                    ParameterID.PID_PotentialStep,
                    ParameterID.PID_EquilibrationTime,
                    ParameterID.PID_CurrentRange,
                    ParameterID.PID_AutoCurrentRange,
                    ParameterID.PID_CurrentFollowerFilter,
                    ParameterID.PID_ConnectTo,
                    ParameterID.PID_DummyCell,
                    ParameterID.PID_DetectorConfig,
                    ParameterID.PID_CalibrationMode,
                    ParameterID.PID_PotentialAfterMeasement,
                    ParameterID.PID_PreTreatmentPotential,
                    ParameterID.PID_AnalogOut2,
                    ParameterID.PID_ITest
                };
            }

            /// <summary>
            /// Index 0 matches the other techniques in this group.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex => 0; 

            /// <summary>
            /// Shares GetDataGraphDisplays_IE with normal pulse voltammetry, so a change to that
            /// list affects both.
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
            /// Passes display, transform and the current BipotentiostatEnabled() result straight
            /// through; this class adds no graph logic.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_I_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
            }
        }
    }
}
