/*
 * Defines the galvanostatic linear sweep, which its constructor marks as galvanostatic and which
 * reports the MT_LS_GALV technique. The public IsSupportedMethod decides whether it can run by
 * checking the access mode first and the device second. Each check adds its own refusal before
 * deferring to the inherited IsSupportedTech overloads. GetMethodParametersIds returns 21
 * parameter IDs built in a pre-sized list, and the data display starts at graph index 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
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
        public new class LinearSweepGalvanostaticMethod : LinearSweepMethod
        {
            public LinearSweepGalvanostaticMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
              : base(parameterHandler, baseParameters)
            {
                // Set after the base constructor has run, so code executing inside the base
                // constructor still sees the flag's earlier value.
                IsGalvanostaticMethod = true;
            }

            /// <summary>
            /// Static, so the technique can be read without building an instance; the value never
            /// changes.
            /// </summary>
            public static ParameterEnums.MethodTechnique MethodTechniqueValue
            {
                get
                {
                    return ParameterEnums.MethodTechnique.MT_LS_GALV;
                }
            }
            /// <summary>
            /// Returns the same topic for every access mode, unlike the chronoamperometry and
            /// chronopotentiometry methods.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0409;
            }

            /// <summary>
            /// The device is only examined when the access check returned MCR_Oke and deviceInfo is
            /// not null; with a null deviceInfo the access mode alone decides. Example: BASIC
            /// returns false without looking at the device. A non-BASIC mode that the inherited
            /// check accepts, paired with a QuadChannelDemoStat, still returns false.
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
                // BASIC is refused here before the inherited access check is consulted.
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }
                else
                {
                    return IsSupportedTech(accessMode);
                }
            }

            /// <summary>
            /// Unlike the true-linear variant, this check does not look at the linear-scan flag.
            /// Only QuadChannelDemoStat is refused before the inherited device check.
            /// </summary>
            protected new static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                if (deviceInfo.DeviceType == Entities.Devices.Enums.DeviceProperties.DeviceType.QuadChannelDemoStat)
                {
                    return MethodCanRunResult.MCR_NotRunDevice;
                }
                else
                {
                    return IsSupportedTech(deviceInfo);
                }
            }

            /// <summary>
            /// Same pre-sized list pattern as the other methods: 21 in the constructor, 21 in
            /// SetCount and the last index plus one must stay equal. The set uses current start,
            /// end, step and scan rate in place of potential values, and adds thresholds, alpha and
            /// potential range.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                List<ParameterID> parameterIDs = new List<ParameterID>(21);
                CollectionsMarshal.SetCount(parameterIDs, 21);
                Span<ParameterID> parameterIDsSpan = CollectionsMarshal.AsSpan(parameterIDs);

                parameterIDsSpan[0] = ParameterID.PID_Mode;                             //this is actually derrived primarily from the method, but is needed as well
                parameterIDsSpan[1] = ParameterID.PID_CurrentStart;
                parameterIDsSpan[2] = ParameterID.PID_CurrentEnd;
                parameterIDsSpan[3] = ParameterID.PID_Thresholds;
                parameterIDsSpan[4] = ParameterID.PID_CurrentStep;
                parameterIDsSpan[5] = ParameterID.PID_ScanRateCurrent;
                parameterIDsSpan[6] = ParameterID.PID_Alpha;
                parameterIDsSpan[7] = ParameterID.PID_EquilibrationTime;
                parameterIDsSpan[8] = ParameterID.PID_CurrentRange;
                parameterIDsSpan[9] = ParameterID.PID_PotentialRange;
                parameterIDsSpan[10] = ParameterID.PID_CurrentFollowerFilter;
                parameterIDsSpan[11] = ParameterID.PID_DetectorConfig;
                parameterIDsSpan[12] = ParameterID.PID_CalibrationMode;
                parameterIDsSpan[13] = ParameterID.PID_AnalogInputs;
                parameterIDsSpan[14] = ParameterID.PID_BiPotentioStat;
                parameterIDsSpan[15] = ParameterID.PID_PotentialAtWe2;
                parameterIDsSpan[16] = ParameterID.PID_PreTreatmentCurrent;
                parameterIDsSpan[17] = ParameterID.PID_AnalogOut2;
                parameterIDsSpan[18] = ParameterID.PID_ITest;
                parameterIDsSpan[19] = ParameterID.PID_PdacFilter;
                parameterIDsSpan[20] = ParameterID.PID_Modules;

                return parameterIDs;
            }

            /// <summary>
            /// Display begins at graph index 1, whereas the transient methods begin at 0.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex
            {
                get
                {
                    return 1;
                }
            }
        }
    }
}
