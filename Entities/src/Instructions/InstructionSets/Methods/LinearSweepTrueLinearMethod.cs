/*
 * Describes the true-linear sweep: its technique value, help page and run checks, with plot
 * options taken from LinearSweepMethod. IsSupportedMethod refuses local access mode before the
 * shared linear-sweep check. It runs the device check only after MCR_Oke and with a non-null
 * device.
 */
using System.Collections.Generic;
using Entities.Devices;
using Entities.Devices.Enums;
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters;

#nullable enable
namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        public partial class LinearSweepTrueLinearMethod : LinearSweepMethod
        {
            public LinearSweepTrueLinearMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_LS_TRUELIN;

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0407;
            }

            /// <summary>
            /// A null deviceInfo skips the device check, leaving the access mode to decide. Any
            /// result but MCR_Oke gives false.
            /// </summary>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                //Test access mode
                var isSupportedResult = IsSupportedMethod(accessMode);
                //Test device
                if (isSupportedResult == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                    isSupportedResult = IsSupportedMethod(deviceInfo);
                return isSupportedResult == MethodCanRunResult.MCR_Oke;
            }

            protected static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                // Local mode is turned away here, so the shared check only sees the other modes.
                if (accessMode == AccessMode.BASIC)
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                return IsSupportedTech(accessMode);
            }
        }
    }
}
