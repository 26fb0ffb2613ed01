/*
 * Abstract base shared by the cyclic voltammetry techniques, supplying their default help topic,
 * their common capability checks and their graph setup. Access-mode and device checks defer to
 * Method's _MethodBase functions. Subclasses layer their own rules on top of
 * GetCanRunAccessMode_MethodType and IsSupportedTech(DeviceInfo). All variants show results with
 * the I_E option set, with displays following the analog-input selection and the graph object
 * following the bipotentiostat state.
 */
using Entities.Devices.Info;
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
        /// Class that represents the Cyclic Voltammetry Method.
        /// </summary>
        /// 
        public abstract class CyclicVoltammetryMethod : Method
        {
            #region Constructors

            /// <summary>
            /// Protected because the class is abstract; it forwards both arguments to Method
            /// unchanged.
            /// </summary>
            protected CyclicVoltammetryMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) :
                base(parameterHandler, baseParameters)
            {
            }

            #endregion Constructors

            /// <summary>
            /// Default help topic for the CV family; subclasses return their own topics.
            /// </summary>
            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0410;
            }

            #region Static private functions

            /// <summary>
            /// Checks the CV family as a whole rather than one technique: MCR_Oke from the
            /// access-mode check, then, if a device is given, from the device check. A null device
            /// leaves the decision to the access mode alone.
            /// </summary>
            public static bool IsSupportedTech(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = GetCanRunAccessMode_MethodType(accessMode);
                // The device is consulted only after the access mode passes, so an access refusal
                // is what gets reported first.
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    result = IsSupportedTech(deviceInfo);
                }

                return result == MethodCanRunResult.MCR_Oke;
            }

            /// <summary>
            /// Subclasses build their technique access checks on this; it passes the mode to
            /// GetIsSupportedAccessMode_MethodBase and returns that result unchanged.
            /// </summary>
            protected static MethodCanRunResult GetCanRunAccessMode_MethodType(AccessMode accessMode)
            {
                return GetIsSupportedAccessMode_MethodBase(accessMode);
            }

            /// <summary>
            /// Device check for the CV family, forwarded to GetIsSupportedDeviceInfo_MethodBase;
            /// subclass device checks fall through to it after their own rules.
            /// </summary>
            protected static MethodCanRunResult IsSupportedTech(DeviceInfo deviceInfo)
            {
                return GetIsSupportedDeviceInfo_MethodBase(deviceInfo);
            }

            #endregion Static private functions

            #region Private_Properties
            /// <summary>
            /// Static family marker, readable without an instance.
            /// </summary>
            public static MethodType MethodTypeValue => MethodType.MTP_CV;
            /// <summary>
            /// The index of the first item in the Data Display Graph list to show after this class has been created.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex => 0;

            /// <summary>
            /// Rebuilt per call, since it depends on AnalogInputSelected().
            /// </summary>
            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_I_E.GetDataGraphDisplays(AnalogInputSelected());
            }

            /// <summary>
            /// Full I_E transform list, shared by every CV variant that does not replace it.
            /// </summary>
            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_I_E.GetDataGraphTransforms();
            }

            #endregion Private_Properties

            #region Override_Methods

            /// <summary>
            /// Passes BipotentiostatEnabled() along with the display and transform, so the graph
            /// reflects the current bipotentiostat setting for every CV variant.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(
                DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
                => DataGraphOptionsSet_I_E
                .GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());

            #endregion Override_Methods
        }

    }
}
