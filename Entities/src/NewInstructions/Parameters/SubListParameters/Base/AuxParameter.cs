/*
 * Builds the peripheral settings group for a method: a sub-list shown only at advanced access and
 * off by default. It bundles the trigger, purging, stirrer, RDE speed, drop and digital polarity
 * options. Every child is active, shown in the grid and starts at false or zero. Numeric children
 * carry their own limits: purging period and new drops at start both range from 0 to 10000. RDE
 * speed ranges from 0 to just above 100 and is displayed with the format 0.##.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.IntParameters;

namespace Entities.NewInstructions.Parameters.SubListParameters.Base;

internal class AuxParameter : GarteniaSubListParameter
{
    public AuxParameter()
    {
        Name = "AUX";
        DisplayName = "Peripheral settings";
        ParameterID = ParameterID.PID_Aux;
        // HLPID_2500 is shared by the group and its two trigger flags, while the remaining
        // children point at their own help entries.
        HelpID = HelpID.HLPID_2500;

        IsActiveParameter = true;
        ShowInGrid = true;
        AccessMode = Enums.AccessMode.ADVANCED;
        Value = false;
        // Places the group in the peripheral section of the options and modules settings.
        ParameterGroup = ParameterGroup.OptionsAndModulesPeripheral;

        // The children are built inline from the generic bool, int and float parameter types
        // rather than from dedicated classes. Their names, IDs, help entries and bounds are
        // therefore set only here.
        Parameters =
        [
            new GarteniaBoolParameter
            {
                // Name is the short label and DisplayName the text shown in the grid. The two
                // differ for the analog trigger, trigger each point and digital polarity flags.
                Name = "Wait for An trigger", DisplayName = "Wait for analog trigger", ParameterID = ParameterID.PID_Aux_WaitForAnalogTrigger,
                HelpID = HelpID.HLPID_2500, IsActiveParameter = true, ShowInGrid = true, Value = false
            },
            new GarteniaBoolParameter
            {
                Name = "Apply An trigger", DisplayName = "Apply analog trigger", ParameterID = ParameterID.PID_Aux_ApplyAnalogTrigger,
                HelpID = HelpID.HLPID_2500, IsActiveParameter = true, ShowInGrid = true, Value = false
            },
            new GarteniaIntParameter
            {
                Name = "Purging period", DisplayName = "Purging period", ParameterID = ParameterID.PID_Aux_PurgingPeriod, HelpID = HelpID.HLPID_2510,
                IsActiveParameter = true, ShowInGrid = true, UnitText = "s", LowerBound = 0, UpperBound = 10000, Value = 0
            },
            new GarteniaBoolParameter
            {
                Name = "Stirrer pretreatment", DisplayName = "Stirrer pretreatment", ParameterID = ParameterID.PID_Aux_StirrerPretreatment,
                HelpID = HelpID.HLPID_2520, IsActiveParameter = true, ShowInGrid = true, Value = false
            },
            new GarteniaFloatParameter
            {
                Name = "RDE speed", DisplayName = "RDE speed", ParameterID = ParameterID.PID_Aux_RdeSpeed, HelpID = HelpID.HLPID_2530,
                IsActiveParameter = true, ShowInGrid = true, NumberFormat = "0.##", LowerBound = 0, UpperBound = 100.00001f, Value = 0.0f
            },
            new GarteniaIntParameter
            {
                Name = "New drops at start", DisplayName = "New drops at start", ParameterID = ParameterID.PID_Aux_NewDropsAtStart,
                HelpID = HelpID.HLPID_2535, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0,
                UpperBound = 10000, Value = 0
            },
            new GarteniaBoolParameter
            {
                Name = "Trigger each pnt", DisplayName = "Trigger each point", ParameterID = ParameterID.PID_Aux_TriggerEachPoint,
                HelpID = HelpID.HLPID_2536, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false
            },
            new GarteniaBoolParameter
            {
                Name = "InvertDig polarity", DisplayName = "Invert digital polarity", ParameterID = ParameterID.PID_Aux_InvertDigPolarity,
                HelpID = HelpID.HLPID_2537, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false
            }
        ];
    }
}
