/*
 * Describes the chrono variant of AC voltammetry: the help identifier, a run check, the parameter
 * IDs it exposes, and graph choices from DataGraphOptionsSet_E_T. Unlike its neighbours, the
 * device stage of the run check does not defer to IsSupportedTech. It accepts only a
 * Gartenia_Vanguard controller and, among those, rejects PocketStatDC. The access stage still
 * delegates to IsSupportedTech and runs first, and the device stage is skipped when no device is
 * known.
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
using Entities.Devices.Enums.DeviceProperties;
using Entities.NewInstructions.Parameters;


namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        public class ElectroAnalysisACVoltammetryChronoMethod : ElectroAnalysisMethod
        {
            public ElectroAnalysisACVoltammetryChronoMethod(ParameterHandler parameterHandler,
             List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0452;
            }

            /// <summary>
            /// Example: a passing access mode with a Vanguard-controlled PocketStatDC returns
            /// false. The same access mode with any other device type on that controller returns
            /// true, and with deviceInfo null it returns true without any device test.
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
            /// <summary>
            /// Order matters only for which test rejects, since both failures give
            /// MCR_NotRunDevice; any non-Vanguard controller is rejected before the device type is
            /// read. deviceInfo must not be null, which the public overload ensures.
            /// </summary>
            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                if (deviceInfo.ControllerType != ControllerType.Gartenia_Vanguard)
                {
                    return MethodCanRunResult.MCR_NotRunDevice;
                }
                if (deviceInfo.DeviceType == DeviceType.PocketStatDC)
                {
                    return MethodCanRunResult.MCR_NotRunDevice;
                }
                return MethodCanRunResult.MCR_Oke;
            }
            /// <summary>
            /// Returns a new list each call. PID_Mode comes first, and two vertex potentials take
            /// the place of an end potential. PID_ApplywrtOcp appears here but PID_AnalogOut2 does
            /// not.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>
                {
                    ParameterID.PID_Mode,
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_VertexPotential1,
                    ParameterID.PID_VertexPotential2,
                    ParameterID.PID_PotentialStep,
                    ParameterID.PID_ScanRatePotential,
                    ParameterID.PID_EquilibrationTime,
                    ParameterID.PID_AutoCurrentRange,
                    ParameterID.PID_Amplitude,
                    ParameterID.PID_Frequency,
                    ParameterID.PID_CurrentRange,
                    ParameterID.PID_FixedGains,
                    ParameterID.PID_CurrentFollowerFilter,
                    ParameterID.PID_Coupling,
                    ParameterID.PID_ConnectTo,
                    ParameterID.PID_DummyCell,
                    ParameterID.PID_DetectorConfig,
                    ParameterID.PID_CalibrationMode,
                    ParameterID.PID_PotentialAfterMeasement,
                    ParameterID.PID_PreTreatmentPotential,
                    ParameterID.PID_ApplywrtOcp,
                    ParameterID.PID_ITest
                };
            }

            /// <summary>
            /// Index 0, as elsewhere in this group.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex => 0;

            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_E_T.GetDataGraphDisplays();
            }


            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_E_T.GetDataGraphTransforms();
            }
            /// <summary>
            /// The display argument is not used: the object depends on the transform and on
            /// BipotentiostatEnabled() at call time.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_E_T.GetDataGraphObject(dataGraphTransform, BipotentiostatEnabled());
            }
        }
    }
}
