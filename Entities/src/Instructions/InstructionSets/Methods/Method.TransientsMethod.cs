/*
 * Provides the shared base for the transient techniques: a default help topic, the MTP_TR method
 * type, and the access-mode and device checks that each transient subclass builds on. The public
 * IsSupportedTech runs the access check first and consults the device only when that returned
 * MCR_Oke and a device is given. The access check adds nothing to the method-base check, while the
 * device check refuses QuadChannelDemoStat before deferring.
 */
using System.Collections.Generic;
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
        /// <summary>
        /// Abstract, so only the concrete transient techniques are built; their constructors pass
        /// both arguments through unchanged.
        /// </summary>
        public abstract class TransientsMethod : Method
        {
            protected TransientsMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
               : base(parameterHandler, baseParameters)
            {
            }

            /// <summary>
            /// Subclasses that override this replace the topic entirely.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0430;
            }

            /// <summary>
            /// A null deviceInfo skips the device check, so the result then rests on the access
            /// mode alone.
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

            /// <summary>
            /// BASIC is not refused here; subclasses that must reject it do so before calling this.
            /// </summary>
            protected static MethodCanRunResult IsSupportedTech(AccessMode accessMode)
            {
                return GetIsSupportedAccessMode_MethodBase(accessMode);
            }


            /// <summary>
            /// deviceInfo must not be null here, because the public wrapper only calls this after
            /// its null test.
            /// </summary>
            protected static MethodCanRunResult IsSupportedTech(DeviceInfo deviceInfo)
            {
                if (deviceInfo.DeviceType == DeviceType.QuadChannelDemoStat)
                {
                    return MethodCanRunResult.MCR_NotRunDevice;
                }
                else
                {
                    return GetIsSupportedDeviceInfo_MethodBase(deviceInfo);
                }
            }

            /// <summary>
            /// Shared by every transient subclass, whichever technique it reports.
            /// </summary>
            public static ParameterEnums.MethodType MethodTypeValue
            {
                get { return ParameterEnums.MethodType.MTP_TR; }
            }
        }
    }
}
