/*
 * Describes the true-linear cyclic voltammetry technique and its stricter capability rules.
 * OpenMode is refused before the CV family access check. A device must have linear scanning
 * activated and must not be one of four listed device types before the family device check is
 * consulted.
 */
using Entities.Devices.Info;
using Entities.Devices.Enums.DeviceProperties;
using Entities.Enums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.Instructions.Enums;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters;

using Entities.Instructions.Enums.ParameterEnums;

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        /// <summary>
        /// Class that represents the Cyclic Voltammetry True Linear method.
        /// </summary>
        /// 

        public partial class CyclicVoltammetryTrueLinearMethod : CyclicVoltammetryMethod
        {
            #region Constructors

            /// <summary>
            /// Adds nothing to the CV base constructor.
            /// </summary>
            public CyclicVoltammetryTrueLinearMethod(ParameterHandler parameterHandler,
                List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {
            }

            #endregion Constructors

            /// <summary>
            /// Static technique identifier, readable without an instance.
            /// </summary>
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_CV_TRUELIN;
            /// <summary>
            /// Fixed help topic for every access mode.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0416;
            }

            #region Static private functions

            /// <summary>
            /// Example: a DemoStatPro with LinearScanActivated true gives MCR_NotRunDevice, and any
            /// device without it gives MCR_NotRunLinScan; either way the result is false. A null
            /// device skips both checks.
            /// </summary>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = IsSupportedTech(accessMode);
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    // Reached only with a non-null device, which GetCanRunDeviceInfo dereferences
                    // without checking.
                    result = GetCanRunDeviceInfo(deviceInfo);
                }

                return result == MethodCanRunResult.MCR_Oke;
            }

            /// <summary>
            /// OpenMode is refused before the family access check, matching the current-averaging
            /// variant.
            /// </summary>
            protected static MethodCanRunResult IsSupportedTech(AccessMode accessMode)
            {
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }

                return GetCanRunAccessMode_MethodType(accessMode);
            }

            /// <summary>
            /// Linear scanning is checked before device type, so a listed device type without it
            /// reports MCR_NotRunLinScan, not MCR_NotRunDevice.
            /// </summary>
            protected static MethodCanRunResult GetCanRunDeviceInfo(DeviceInfo deviceInfo)
            {
                // Only a value of exactly true passes; anything else falls through to
                // MCR_NotRunLinScan.
                if (deviceInfo.LinearScanActivated == true)
                {
                    // These four types are refused even with linear scanning active, and all share
                    // the same result.
                    switch (deviceInfo.DeviceType)
                    {
                        case DeviceType.DemoStat:
                            return MethodCanRunResult.MCR_NotRunDevice;
                        case DeviceType.DemoStatPro:
                            return MethodCanRunResult.MCR_NotRunDevice;
                        case DeviceType.QuadChannelDemoStat:
                            return MethodCanRunResult.MCR_NotRunDevice;
                        case DeviceType.PocketStatDC:
                            return MethodCanRunResult.MCR_NotRunDevice;
                        default:
                            // Remaining types are judged by CyclicVoltammetryMethod's device
                            // check.
                            return IsSupportedTech(deviceInfo);
                    }
                }

                return MethodCanRunResult.MCR_NotRunLinScan;
            }

            #endregion Static private functions
        }
    }
}
