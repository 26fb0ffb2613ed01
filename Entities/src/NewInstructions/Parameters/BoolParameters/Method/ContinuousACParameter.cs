/*
 * Defines the Continuous AC method option, an advanced setting in the EIS and AC group that starts
 * off and sends its command entry whether on or off. Its row is shown and used only when the
 * connected device reports AC hardware support.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Method
{
    internal class ContinuousACParameter : GarteniaBoolParameter
    {
        public ContinuousACParameter()
        {
            Name = "Continuous AC";
            DisplayName = Name;
            ParameterID = ParameterID.PID_ContinuousAC;
            commArrayID = CommArrayID.CID_ContinuousAC;
            HelpID = HelpID.HLPID_2226;
            IsActiveParameter = true;
            ShowInGrid = true;
            UnitText = "";
            AccessMode = Enums.AccessMode.ADVANCED;
            Value = false;
            ParameterGroup = ParameterGroup.EISAndAC;
        }
        public override void SetActivenessVisibility(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method
                && method.DeviceInfo is not null)
            {
                // Visibility and activeness are set together from one device flag. With no Method
                // or no DeviceInfo, the constructor's visible and active state is kept.
                ShowInGrid = IsActiveParameter = method.DeviceInfo.AcHwSupported;
            }
        }
        public override object DeepCopy() => new ContinuousACParameter
        {
            Value = Value,
            DisplayName = DisplayName,
            ShowInGrid = ShowInGrid,
            IsActiveParameter = IsActiveParameter,
        };
    }
}
