/*
 * Describes AC detection: the technique and help identifiers, a two-stage run check, the parameter
 * IDs it exposes, and graph choices from DataGraphOptionsSet_Rs_T_Cs. The public IsSupportedMethod
 * checks access mode first and consults the device only when that passes and a device is known.
 * The device stage rejects PocketStatDC outright before deferring to the shared IsSupportedTech
 * check, so that device type can never run this technique, whatever IsSupportedTech would say.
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
        public class ElectroAnalysisACDetectionMethod : ElectroAnalysisMethod
        {
            public ElectroAnalysisACDetectionMethod(ParameterHandler parameterHandler,
             List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }

            public static MethodTechnique MethodTechniqueValue
            {
                get { return MethodTechnique.MT_EA_ACDETECTION; }
            }

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0455;
            }

            /// <summary>
            /// Example: an access mode that passes plus a PocketStatDC gives MCR_NotRunDevice and
            /// so false. The same access mode with deviceInfo null gives true, since no device is
            /// checked.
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
            /// Reads deviceInfo.DeviceType directly, so it needs a non-null deviceInfo; the public
            /// overload only calls it when one is present.
            /// </summary>
            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                if(deviceInfo.DeviceType == DeviceType.PocketStatDC)
                {
                    return MethodCanRunResult.MCR_NotRunDevice;
                }
                return IsSupportedTech(deviceInfo);
            }


            /// <summary>
            /// Returns a fresh list each call. The run is framed by start potential, interval time
            /// and run time, with no end potential, plus AC settings such as amplitude, frequency
            /// and coupling.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>
                {
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_IntervalTime,
                    ParameterID.PID_RunTime,
                    ParameterID.PID_EquilibrationTime,
                    ParameterID.PID_Amplitude,
                    ParameterID.PID_Frequency,
                    ParameterID.PID_2ndarmonic,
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
                    ParameterID.PID_AnalogOut2,
                    ParameterID.PID_ITest
                };
            }

            /// <summary>
            /// Starts at index 0, as every technique in this group does.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex => 0;

            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_Rs_T_Cs.GetDataGraphDisplays();
            }


            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_Rs_T_Cs.GetDataGraphTransforms();
            }
            /// <summary>
            /// Both arguments are ignored: every display and transform yields the same object from
            /// DataGraphOptionsSet_Rs_T_Cs, and the bipotentiostat setting is not passed either.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_Rs_T_Cs.GetDataGraphObject();
            }
        }
    }
}
