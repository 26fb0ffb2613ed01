/*
 * Defines the electrochemical-noise transient, which reports MT_TR_ELECNOISE and uses help topic
 * HLPID_0428 for every access mode. Its constructor restricts PID_DefinePotentialAc to service
 * access. Running it needs more than BASIC access: GetCanRunAccessMode refuses BASIC before the
 * TransientsMethod check. The public IsSupportedMethod goes on to the device check only when that
 * succeeds and a device is given.
 */
using System.Collections.Generic;
using Entities.Instructions.Enums;
using Entities.Instructions.ParameterHandlers;
using Entities.Devices.Info;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.Devices.Enums.DeviceProperties;
using Entities.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.Interface;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.InstructionSets.Methods
{
    public partial class Method
    {
        public new partial class TransientsChronoElectrochemicalNoiseMethod : TransientsMethod
        {
            public TransientsChronoElectrochemicalNoiseMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
               : base(parameterHandler, baseParameters)
            {
                // Runs after the base constructor has finished, so it applies on top of whatever
                // access level that set, as in mixed mode.
                ChangeAccessModeParameter(ParameterID.PID_DefinePotentialAc, AccessMode.SERVICE);
            }

            /// <summary>
            /// Static, so the technique can be read without building an instance.
            /// </summary>
            public static ParameterEnums.MethodTechnique MethodTechniqueValue
            {
                get { return ParameterEnums.MethodTechnique.MT_TR_ELECNOISE; }
            }

            /// <summary>
            /// Returns the same topic whatever the access mode.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0428;
            }

            /// <summary>
            /// Example: BASIC returns false without the device being examined, and a null
            /// deviceInfo leaves the access check as the only test.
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
            /// BASIC is refused here even though the TransientsMethod access check alone does not
            /// refuse it.
            /// </summary>
            protected static MethodCanRunResult GetCanRunAccessMode(AccessMode accessMode)
            {
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }

                return IsSupportedTech(accessMode);
            }
        }
    }
}
