/*
 * Holds what all linear-sweep methods share: the default help page, the run checks and the plot
 * options. Subclasses call the protected IsSupportedTech overloads from their own checks, and
 * these defer to the access-mode and device helpers of Method. All plot choices come from
 * DataGraphOptionsSet_I_E. The displays offered depend on whether an analog input is selected, and
 * the plot object built for a display and transform depends on whether the bipotentiostat is
 * enabled.
 */
using System.Collections.Generic;
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.NewInstructions.Parameters;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.ParameterHandlers;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;

#nullable enable

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        public abstract class LinearSweepMethod : Method
        {
            protected LinearSweepMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }
            protected override HelpID GetMethodHelpId()
            {
                // Fallback help page; each subclass shown overrides it.
                return HelpID.HLPID_0401;
            }

            /// <summary>
            /// Returns true only when the access-mode check and, given a device, the device check
            /// both give MCR_Oke. With a null deviceInfo the access mode alone decides.
            /// </summary>
            public static bool IsSupportedTech(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                //Test access mode
                var isSupportedResult = IsSupportedTech(accessMode);
                //Test device
                if (isSupportedResult == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                    isSupportedResult = IsSupportedTech(deviceInfo);
                return isSupportedResult == MethodCanRunResult.MCR_Oke;
            }
            protected static MethodCanRunResult IsSupportedTech(AccessMode accessMode)
            {
                return GetIsSupportedAccessMode_MethodBase(accessMode);
            }

            protected static MethodCanRunResult IsSupportedTech(DeviceInfo deviceInfo)
            {
                return GetIsSupportedDeviceInfo_MethodBase(deviceInfo);
            }
            /// <summary>
            /// Static type tag shared by every linear-sweep subclass.
            /// </summary>
            public static MethodType MethodTypeValue => MethodType.MTP_LS;


            /// <summary>
            /// Index 0 selects the first display in the list returned by
            /// GetSupportedDataGraphDisplays.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex => 0;

            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_I_E.GetDataGraphDisplays(AnalogInputSelected());            
            }

            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_I_E.GetDataGraphTransforms();
            }

            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_I_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
            }
        }
    }
}
