/*
 * Describes the MultiWE32 option as a sub-list of a device count and a HiSens setting. It is shown
 * only when the device has WE32 enabled, and UpdateParameter fills it from the device's WE32
 * state.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.IntParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Base;

namespace Entities.NewInstructions.Parameters.SubListParameters.Base;

internal class MultiWE32Parameter : GarteniaSubListParameter
{
    public MultiWE32Parameter()
    {
        Name = "MultiWE32";
        DisplayName = Name;
        ParameterID = ParameterID.PID_MultiWE32;

        IsActiveParameter = false;
        ShowInGrid = true;
        AccessMode = Enums.AccessMode.BASIC;
        Value = false;
        ParameterGroup = ParameterGroup.OptionsAndModulesMultiWE32;

        Parameters =
        [
            new GarteniaIntParameter
            {
                // Count ranges from 1 to 8 and starts at 1.
                Name = "Count", DisplayName = "Count", ParameterID = ParameterID.PID_MultiWE32_Count, IsActiveParameter = false, ShowInGrid = true, UnitText = "units",
                AccessMode = Enums.AccessMode.BASIC, LowerBound = 1, UpperBound = 8, Value = 1
            },
            new MultiWE32HiSensParameter()
        ];
    }

    public override void SetActivenessVisibility(IGarteniaGeneral parameters)
    {
        // A null DeviceInfo compares unequal to true, which hides the group.
        if (parameters is Instructions.InstructionSets.Methods.Method method)
            ShowInGrid = method.DeviceInfo?.WE32Enabled == true;
    }

    public override void UpdateParameter(IGarteniaGeneral parameters)
    {
        if (parameters is Instructions.InstructionSets.Methods.Method method && method.DeviceInfo is not null)
        {
            Value = method.DeviceInfo.WE32Activated;
            // Count is one more than We32NumberOfDevices, so 0 becomes 1 and 7 becomes 8. The
            // HiSens value is cast straight to the TypeHiSens32 enum, and both lines depend on the
            // constructor's child order.
            Parameters[0].Value = method.DeviceInfo.We32NumberOfDevices + 1;
            ((MultiWE32HiSensParameter)Parameters[1]).Value = (Devices.Enums.DeviceProperties.TypeHiSens32)method.DeviceInfo.We32HiSensValues;
        }
    }
}
