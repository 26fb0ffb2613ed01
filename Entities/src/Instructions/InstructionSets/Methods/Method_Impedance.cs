/*
 * Defines the impedance family base and its constant-E technique. ImpedanceMethod supplies what
 * every impedance technique shares: a default help topic, a run check, the method type, and graph
 * choices from DataGraphOptionsSet_Impedance. ImpedanceConstantEMethod adds its technique
 * identifier, turns off one capability in its constructor and picks its help topic by access mode.
 * The run check tests access mode first and the device second, and a device must have impedance
 * activated before the general device check is consulted.
 */
using DevExpress.Utils.Filtering;
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters;

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class  Method
    {
        public abstract class ImpedanceMethod : Method
        {
            protected ImpedanceMethod(ParameterHandler parameterHandler,
                List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0460;
            }

            /// <summary>
            /// Returns true only when both stages give MCR_Oke. With deviceInfo null only the
            /// access stage counts, so a device without impedance activated is rejected only when
            /// it is passed in.
            /// </summary>
            public static bool IsSupportedTech(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                MethodCanRunResult methodCanRunResult = IsSupportedTech(accessMode);
                if (methodCanRunResult == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    methodCanRunResult = IsSupportedTech(deviceInfo);
                }
                return methodCanRunResult == MethodCanRunResult.MCR_Oke;
            }

            protected static MethodCanRunResult IsSupportedTech(AccessMode accessMode)
            {
                return GetIsSupportedAccessMode_MethodBase(accessMode);
            }

            /// <summary>
            /// Needs a non-null deviceInfo. A device with ImpedanceActivated false gets
            /// MCR_NotRunImpedance and never reaches GetIsSupportedDeviceInfo_MethodBase, so the
            /// caller sees that reason rather than a general device one.
            /// </summary>
            protected static MethodCanRunResult IsSupportedTech(DeviceInfo deviceInfo)
            {
                if (!deviceInfo.ImpedanceActivated)
                {
                    return MethodCanRunResult.MCR_NotRunImpedance;
                }
                return GetIsSupportedDeviceInfo_MethodBase(deviceInfo);
            }

            public static MethodType MethodTypeValue
            {
                get { return MethodType.MTP_IM; }
            }

            protected override int GetStartingDataDisplayGraphIndex => 0;

            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_Impedance.GetDataGraphDisplays();
            }


            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_Impedance.GetDataGraphTransforms();
            }

            /// <summary>
            /// Only the display picks the object; the transform and bipotentiostat setting play no
            /// part for impedance.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_Impedance.GetDataGraphObject(dataGraphDisplay);
            }
        }

        public partial class ImpedanceConstantEMethod : ImpedanceMethod
        {
            public ImpedanceConstantEMethod(ParameterHandler parameterHandler,
                List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
                // Set in the constructor body, so it takes effect after anything the base
                // constructor does.
                SupportsVertexEndWithReferenceToOpenCellPotential = false;
            }

            public static MethodTechnique MethodTechniqueValue
            {
                get { return MethodTechnique.MT_IM_CONSTANTE; }
            }

            /// <summary>
            /// Simple access mode gets HLPID_3014; every other mode gets HLPID_0462, replacing the
            /// family default of HLPID_0460.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                return AccessMode == AccessMode.BASIC ? HelpID.HLPID_3014 : HelpID.HLPID_0462;
            }
        }
    }
}
