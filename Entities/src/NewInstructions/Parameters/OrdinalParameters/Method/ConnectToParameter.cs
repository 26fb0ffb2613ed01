/*
 * Holds the cell connection choice and adapts both its options and its visibility to the method's
 * device. UpdateParameter swaps in the connections the device allows for galvanostatic or
 * non-galvanostatic use and keeps the current value. SetActivenessVisibility shows the parameter
 * only when the hardware supports it. Both methods do nothing unless they receive a Method with a
 * DeviceInfo.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.OrdinalParameters;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Method;

public class ConnectToParameter : GarteniaOrdinalParameter
{
    private static readonly List<Enum> _allEnums = new(6)
    {
        ConnectTo.CT_CELL4EL,
        ConnectTo.CT_CELL2EL,
        ConnectTo.CT_DUMMY1,
        ConnectTo.CT_DUMMY2,
        ConnectTo.CT_DUMMY3,
        ConnectTo.CT_DUMMY4,
    };

    /// <summary>
    /// Sets the full identity, grid, help and command-array metadata, starting on the first option.
    /// The copy constructor sets none of these itself and leaves them to the base copy.
    /// </summary>
    public ConnectToParameter() : base(_allEnums)
    {
        Name = "Connect to";
        ParameterID = ParameterID.PID_ConnectTo;
        HelpID = HelpID.HLPID_2301;
        IsActiveParameter = true;
        ShowInGrid = true;
        AccessMode = AccessMode.ADVANCED;
        UnitText = "";
        SelectedIndex = 0;
        ParameterGroup = ParameterGroup.OptionsAndModulesGeneral;
        commArrayID = CommArrayID.CID_ConnectTo;
        OrdinalList = _allEnums;
        EnumType = typeof(ConnectTo);
    }

    /// <summary>
    /// Copy constructor
    /// </summary>
    public ConnectToParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        // A null list becomes an empty one, so OrdinalList never holds null after copying.
        OrdinalList = ordinalList ?? [];
        EnumType = typeof(ConnectTo);
    }

    /// <summary>
    /// The value is saved before the list changes and assigned again afterwards. The new list
    /// depends on IsGalvanostaticMethod, so this needs to run again when that setting changes.
    /// </summary>
    public override void UpdateParameter(IGarteniaGeneral parameters)
    {
        if (parameters is Entities.Instructions.InstructionSets.Methods.Method method && method.DeviceInfo is not null)
        {
            Enum value = Value;
            OrdinalList = method.DeviceInfo.GetMethodConnectTo(method.IsGalvanostaticMethod);
            Value = value;
        }
    }


    public override void SetActivenessVisibility(IGarteniaGeneral parameters)
    {
        if (parameters is Entities.Instructions.InstructionSets.Methods.Method method && method.DeviceInfo is not null)
        {
            // One flag drives both the grid visibility and the active state, so an unsupported
            // device hides and deactivates the parameter together.
            ShowInGrid = IsActiveParameter = method.DeviceInfo.ConnectToHwSupported;
        }
    }

    public override byte GetCommArrayValue(Enum SelectedValue)
    {
        return ((ConnectTo)SelectedValue).EnumToByte();
    }

    /// <summary>
    /// ShowInGrid and IsActiveParameter are set on the copy so that the device-dependent visibility
    /// from SetActivenessVisibility carries over.
    /// </summary>
    public override object DeepCopy() => new ConnectToParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex,
        ShowInGrid = this.ShowInGrid,
        IsActiveParameter = this.IsActiveParameter
    };
}
