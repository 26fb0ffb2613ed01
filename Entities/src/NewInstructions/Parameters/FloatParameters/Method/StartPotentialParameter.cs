/*
 * The start potential in volts, limited to ±20.92267 and sent to the instrument as two entries.
 */
using Entities.Enums;
using Entities.Instructions.CommArray.CommArrayValues.Helpers;
using Entities.Instructions.Enums;
namespace Entities.NewInstructions.Parameters.FloatParameters.Method;

internal class StartPotentialParameter : GarteniaFloatParameter
{
    public StartPotentialParameter()
    {
        Name = "E start";
        DisplayName = "E start";
        ParameterID = ParameterID.PID_StartPotential;
        HelpID = HelpID.HLPID_2030;
        AccessMode = AccessMode.PRIMARY;
        IsActiveParameter = true;
        ShowInGrid = true;
        NumberFormat = "0.0000";
        UnitText = "V";
        // The bounds are set before Value, and each bound passes because the other one is still at
        // its wide default.
        LowerBound = Constants.MIN_POTENTIAL;
        UpperBound = Constants.MAX_POTENTIAL;
        Value = 0;

        ParameterGroup = ParameterGroup.ApplyAndMeasure;
    }

    public override List<CommArrayEntry> CreateCommunicationArray()
    {
        // GetFloatTuple splits the value into two parts. The first goes out under CID_FloatPart,
        // ahead of the second under CID_EStart, and the returned list keeps that order.
        var floatValue = FloatValueHelpers.GetFloatTuple(Value);
        var potentialFloat = new CommArrayEntry
        {
            lo1 = CommArrayID.CID_FloatPart,
            hi1 = 0,
            Value = floatValue.Item1,
        };
        var commEntry = new CommArrayEntry { lo1 = CommArrayID.CID_EStart, hi1 = 0, Value = floatValue.Item2 };
        return [potentialFloat, commEntry];
    }

    public override object DeepCopy()
    {
        return new StartPotentialParameter { Value = Value };
    }
}
