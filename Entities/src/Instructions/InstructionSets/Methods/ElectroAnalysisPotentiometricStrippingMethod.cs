/*
 * Describes potentiometric stripping: a constructor that passes the parameter handler and base
 * parameters up unchanged, fixed technique and help identifiers, a run check that tests the access
 * mode first and the device only if that passes, the parameter IDs the technique exposes, and
 * graph choices taken from DataGraphOptionsSet_dtdE_E. The public IsSupportedMethod is the entry
 * point. The two protected overloads each delegate to the shared IsSupportedTech check, so this
 * technique adds no device or access rule of its own.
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
        public class ElectroAnalysisPotentiometricStrippingMethod : ElectroAnalysisMethod
        {
            public ElectroAnalysisPotentiometricStrippingMethod(ParameterHandler parameterHandler,
             List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }
            public static MethodTechnique MethodTechniqueValue
            {
                get { return MethodTechnique.MT_EA_POTSTRIPPING; }
            }

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0454;
            }

            /// <summary>
            /// Returns true only when both checks give MCR_Oke. With a null deviceInfo the device
            /// check is skipped and the answer rests on access mode alone, and a failing access
            /// check short-circuits the device check.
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
            /// Builds a new list on each call, so a caller can change it without affecting later
            /// calls. Unlike most techniques here it has no potential-after-measurement or auto
            /// current range entry, but it does include current stripping.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return new List<ParameterID>
                {
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_EndPotential,
                    ParameterID.PID_EquilibrationTime,
                    ParameterID.PID_DepositionTime,
                    ParameterID.PID_CurrentStripping,
                    ParameterID.PID_CurrentRange,
                    ParameterID.PID_CurrentFollowerFilter,
                    ParameterID.PID_ConnectTo,
                    ParameterID.PID_DummyCell,
                    ParameterID.PID_DetectorConfig,
                    ParameterID.PID_CalibrationMode,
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
                return DataGraphOptionsSet_dtdE_E.GetDataGraphDisplays();
            }


            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_dtdE_E.GetDataGraphTransforms();
            }
            /// <summary>
            /// The display argument is not passed on: the object depends only on the transform and
            /// on whether the bipotentiostat is enabled at call time.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_dtdE_E.GetDataGraphObject(dataGraphTransform, BipotentiostatEnabled());
            }
        }
    }
}
