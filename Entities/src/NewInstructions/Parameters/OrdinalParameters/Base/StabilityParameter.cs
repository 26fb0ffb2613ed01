/*
 * Defines the stability setting of a measurement method as a single choice among four modes,
 * starting on the first (automatic). When a method is applied, UpdateParameter narrows the choices
 * to those allowed for the method's access mode and tries to keep the current selection.
 * SetActivenessVisibility disables and hides the setting when the device reports no hardware
 * support, and GetCommArrayValue turns the chosen mode into the byte sent to the instrument.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.Exceptions;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Base;

public class StabilityParameter : GarteniaOrdinalParameter
{
    private static readonly List<Enum> _allEnums =
    [
        MethodStability.MS_AUTOMATIC,
        MethodStability.MS_HIGHSPEED,
        MethodStability.MS_STANDARD,
        MethodStability.MS_HIGHSTAB
    ];

    public StabilityParameter() : base(_allEnums)
    {
        Name = "Stability";
        DisplayName = Name;
        ParameterID = ParameterID.PID_Stability;
        commArrayID = CommArrayID.CID_Stability;
        HelpID = HelpID.HLPID_2290;
        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        SelectedIndex = 0;
        ParameterGroup = ParameterGroup.ApplyAndMeasure;
        OrdinalList = _allEnums;
        EnumType = typeof(MethodStability);
    }

    public StabilityParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        // A null list becomes an empty one, so OrdinalList is never null after this constructor.
        OrdinalList = ordinalList ?? new List<Enum>();
        EnumType = typeof(MethodStability);
    }

    public override void UpdateParameter(IGarteniaGeneral parameters)
    {
        if (parameters is Instructions.InstructionSets.Methods.Method method)
        {
            // The selection is captured before the list is replaced so it can be reapplied to the
            // narrowed list; an argument that is not a Method leaves the parameter unchanged.
            var selectedItem = Value;

            OrdinalList = MethodStabilityExtensions.GetStabilityForMethod(method.AccessMode);
            try
            {
                Value = selectedItem;
            }
            catch (InvalidEnumValueException)
            {
                //current value is not available, keep the same visible value to the user
            }
        }
    }

    public override byte GetCommArrayValue(Enum SelectedValue)
    {
        // The cast accepts only MethodStability values; any other enum type throws
        // InvalidCastException.
        return MethodStabilityExtensions.EnumToByte((MethodStability)SelectedValue);
    }

    public override void SetActivenessVisibility(IGarteniaGeneral parameters)
    {
        if (parameters is Instructions.InstructionSets.Methods.Method method && method.DeviceInfo != null)
        {
            // Both flags change only when a Method with DeviceInfo is given, and then both follow
            // StabilityHwSupported.
            IsActiveParameter = method.DeviceInfo?.StabilityHwSupported ?? true;
            ShowInGrid = method.DeviceInfo?.StabilityHwSupported ?? true;
        }
    }
}
