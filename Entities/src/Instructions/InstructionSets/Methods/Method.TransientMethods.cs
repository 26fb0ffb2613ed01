/*
 * Two transient measurement methods are nested inside the abstract Method class. The noise method
 * answers "can this run here" by rejecting a fixed set of device types and otherwise asking the
 * transient technique check. It also declares the parameter IDs it exposes and passes every graph
 * display, transform and graph-object lookup to the shared current/time/potential option set. The
 * cyclic-scan method supplies a constructor and a static technique value. Its public support check
 * runs an access-mode gate first and a device gate second, then reduces the combined result to a
 * bool.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.ParameterSets;
using System;
using System.Collections.Generic;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;

namespace Entities.Instructions.InstructionSets.Methods
{
    /// <summary>
    /// Defines the <see cref="Method" />.
    ///
    /// The method class in the code here is a combination from the old and new classes.
    ///
    /// The general methods are the old methods that are still for beckwards compatibility and for the not full implemented methods.
    /// After ready with refactor also to the old methods the entitys in this file will be reworked
    ///
    /// The old methods
    ///
    ///
    /// The new method structure
    /// |----------------------|   |-------------------------------|   |---------------------|
    /// | StaticsAvoidMethod   |   | IGarteniaParameterSet            |   | GarteniaParameter      |
    /// |                      | < |                               | < |                     |
    /// | Method               |   | ParameterHandler<T>           |   | ParameterHandler<T> |
    /// |                      |   |                               |   |                     |
    /// | ConcreteMethod       |   | ConcreteMethodParameterHolder |   | ConcreteParameter   |
    /// |----------------------| < |-------------------------------|   |---------------------|
    /// |----------------------| < |-------------------------------|   |---------------------|
    /// |----------------------| < |-------------------------------|   |---------------------|
    ///
    /// The structure of Method is has the methods from the method implementation are the methods from the old method
    /// all the let Method parameter or use Method are the old methods
    /// </summary>
    public abstract partial class Method : ICloneable, IGarteniaParameterSet, IGarteniaGeneral
    {
        #region Transient Methods

        #region TransientsChronoElectrochemicalNoiseMethod

        public partial class TransientsChronoElectrochemicalNoiseMethod : TransientsMethod
        {
            #region Overrides of ParameterSet

            /// <summary>
            /// Determines whether this method can run on the given device.
            /// </summary>
            /// <returns>The <see cref="MethodCanRunResult" /> for the device.</returns>
            protected static new MethodCanRunResult GetCanRunDeviceInfo(DeviceInfo deviceInfo)
            {
                // Being static and marked new, this hides the base member rather than overriding
                // it, so which version runs depends on the type named at the call site. The six
                // device types listed below are rejected outright, before any technique-level
                // check.
                switch (deviceInfo.DeviceType)
                {
                    case DeviceType.DemoStat:
                        return MethodCanRunResult.MCR_NotRunDevice;
                    case DeviceType.DemoStatPro:
                        return MethodCanRunResult.MCR_NotRunDevice;
                    case DeviceType.ZenraNixD1000:
                        return MethodCanRunResult.MCR_NotRunDevice;
                    case DeviceType.ZenraNixD3000:
                        return MethodCanRunResult.MCR_NotRunDevice;
                    case DeviceType.OctoStat200DC:
                        return MethodCanRunResult.MCR_NotRunDevice;
                    case DeviceType.PocketStatDC:
                        return MethodCanRunResult.MCR_NotRunDevice;
                    default:
                        // Every device type not listed above falls through to the transient
                        // technique check, and its result is returned unchanged.
                        return TransientsMethod.IsSupportedTech(deviceInfo);
                };
            }

            /// <summary>
            /// Gets the method parameters ids.
            /// </summary>
            /// <returns>The collection with in this method supported <see cref="ParameterID" /> s.</returns>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                // The collection expression builds a fresh list on every call, so a caller can
                // change the returned list without affecting later calls. Each ID appears once,
                // and only these IDs belong to this method's parameter set.
                return
                [
                    ParameterID.PID_IntervalTime,
                    ParameterID.PID_RunTime,
                    ParameterID.PID_EquilibrationTime,
                    ParameterID.PID_DefinePotentialAc,
                    ParameterID.PID_CurrentRange,
                    ParameterID.PID_AutoCurrentRange,
                    ParameterID.PID_PotentialRange,
                    ParameterID.PID_RemoveDcInitial,
                    ParameterID.PID_SignalAveraging,
                    ParameterID.PID_CurrentFollowerFilter,
                    ParameterID.PID_DummyCell,
                    ParameterID.PID_DetectorConfig,
                    ParameterID.PID_CalibrationMode,
                    ParameterID.PID_AnalogInputs,
                    ParameterID.PID_PotentialAtWe2,
                    ParameterID.PID_DataReduction,
                    ParameterID.PID_AnalogOut2,
                    ParameterID.PID_ITest,
                    ParameterID.PID_RecordBoth,
                    ParameterID.PID_PdacFilter,
                    ParameterID.PID_Modules,
                    ParameterID.PID_WE04
                ];
            }

            #endregion

            #region Overrides of DataGraphOptionsSet<DataGraphDisplay,DataGraphTransform>

            /// <summary>
            /// Gets the starting data display graph index.
            /// </summary>
            /// <value>The starting data display graph index.</value>
            protected override int GetStartingDataDisplayGraphIndex => 0;

            /// <summary>
            /// Gets the supported data display graphs.
            /// </summary>
            /// <returns></returns>
            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                // The display list depends on the current analog-input selection, which is read at
                // call time. Changing that parameter therefore changes which displays the next
                // call offers.
                return DataGraphOptionsSet_I_T_E.GetDataGraphDisplays(AnalogInputSelected());
            }


            /// <summary>
            /// Gets the supported data display transforms.
            /// </summary>
            /// <returns></returns>
            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                // Unlike the displays, the transforms do not depend on any parameter state, so
                // every call gets the same shared set.
                return DataGraphOptionsSet_I_T_E.GetDataGraphTransforms();
            }


            /// <summary>
            /// Gets the data graph object.
            /// </summary>
            /// <param name="dataGraphDisplay">The data graph display.</param>
            /// <param name="dataGraphTransform">The data graph transform.</param>
            /// <returns>DataGraphObject?</returns>
            public override DataGraphOptionsSet.DataGraphObject? GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                // The pairing is resolved entirely by the shared option set, and the nullable
                // return type allows a display/transform pair to have no graph object.
                return DataGraphOptionsSet_I_T_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform);
            }

            #endregion
        }
        #endregion

        #region
        /// <summary>
        /// Unlike the noise method, this class declares its own constructor and static technique
        /// value, and it checks support through its own IsSupportedMethod overloads instead of
        /// GetCanRunDeviceInfo.
        /// </summary>
        public class TransientsCycliScanMethod : TransientsMethod
        {
            /// <summary>
            /// Both arguments are forwarded unchanged to TransientsMethod, and the class adds no
            /// state of its own.
            /// </summary>
            public TransientsCycliScanMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(parameterHandler, baseParameters)
            {

            }

            /// <summary>
            /// Gets the Method technique value.
            /// </summary>
            /// <value>The method technique value.</value>
            public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_TR_CYCLISCAN;

            /// <summary>
            /// The whole CycliScan program is one dialog parameter (BCcontrol) holding the
            /// CycliScan sub-list.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                return [ParameterID.PID_CS_CycliScan];
            }

            // Current and potential against time, as for the other transients that record both.
            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays() => DataGraphOptionsSet_I_T_E.GetDataGraphDisplays(AnalogInputSelected());
            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms() => DataGraphOptionsSet_I_T_E.GetDataGraphTransforms();
            public override DataGraphOptionsSet.DataGraphObject? GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform) =>
                DataGraphOptionsSet_I_T_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform);

            #region Suported

            /// <summary>
            /// Determines whether this instance is supported method.
            /// Checks if the given method Technique can be run with the given DeviceInfo and Access mode.
            /// </summary>
            /// <param name="deviceInfo">The device information.</param>
            /// <param name="accessMode">The access mode.</param>
            /// <returns></returns>
            public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                // The access-mode gate always runs first. The device gate runs only when access
                // passes and deviceInfo is non-null, so a valid access mode with a null deviceInfo
                // returns true without any device check.
                var result = IsSupportedMethod(accessMode);
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    result = IsSupportedMethod(deviceInfo);
                }

                // The detailed result collapses to a bool. For example, AM_NONE yields
                // MCR_NotRunAccessMode and becomes false whatever the device, so the caller cannot
                // tell which gate failed.
                return result == MethodCanRunResult.MCR_Oke;
            }

            protected static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                // AM_NONE is rejected here before the technique is consulted, so the technique's
                // own access check never sees it.
                if (accessMode == AccessMode.PRIMARY)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }

                // Any other access mode gets the technique's access-mode result, returned
                // unchanged.
                return IsSupportedTech(accessMode);
            }

            protected static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                // deviceInfo is dereferenced without a null test, so callers must pass a non-null
                // value. The public overload above guarantees this. Only the two demo device types
                // are excluded here, fewer than the six excluded by the noise method.
                switch (deviceInfo.DeviceType)
                {
                    case DeviceType.DemoStat:
                        return MethodCanRunResult.MCR_NotRunDevice;
                    case DeviceType.DemoStatPro:
                        return MethodCanRunResult.MCR_NotRunDevice;
                    default:
                        // All remaining device types defer to the technique-level device check, so
                        // its answer is what decides support for real instruments.
                        return IsSupportedTech(deviceInfo);
                };

            }
            #endregion
        }
        #endregion
        #endregion
    }
}
