/*
 * Configures the measurement repeat interval in seconds, from 2 to 65535 with a default of 60. It
 * turns the interval into three device command entries: the value split into low and high 16-bit
 * words, plus a count derived from the method's process duration and scan time.
 */
using Entities.Instructions.CommArray.CommArrayValues.Helpers;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.ParameterSets;

namespace Entities.NewInstructions.Parameters.IntParameters.Method;

internal class RepeatIntervalParameter : GarteniaIntParameter {
    public RepeatIntervalParameter() {
        Name = "Repeat interval";
        DisplayName = "Repeat interval";
        ParameterID = Instructions.Enums.ParameterID.PID_RepeatInterval;
        HelpID = Instructions.Enums.HelpID.HLPID_2024;
        IsActiveParameter = true;
        ShowInGrid = true;
        UnitText = "s";
        LowerBound = 2; //≥2s, according to docs
        UpperBound = Constants.MAX_VALUE_UINT16;
        Value = 60;
        ParameterGroup = ParameterGroup.ApplyAndMeasure;
    }

    public List<CommArrayEntry> CreateCommunicationArray(IGarteniaParameterSet method) {
        // Value never exceeds 65535, so the high-word entry is always 0; for example, 60 gives 60
        // and 0.
        var entry = new CommArrayEntry {
            lo1 = CommArrayID.CID_ApplyWrtOCP,
            hi1 = 1,
            Value = (ushort)(this.Value % 65536)
        };
        var entry2 = new CommArrayEntry {
            lo1 = CommArrayID.CID_ApplyWrtOCP,
            hi1 = 2,
            Value = (ushort)(this.Value / 65536)
        };

        // With duration 10, scan time 20 and value 60, this is 600 / 80 = 7.5, which Math.Round
        // takes to the even 8.
        var repeatInterval = Math.Round((double)(60f * ProcessHelpers.GetProcessDuration(method, ParameterID) / (ProcessHelpers.GetProcessScanTime(method, ParameterID) + this.Value)));
        var communicationArrayEntry = new CommArrayEntry {
            lo1 = CommArrayID.CID_37,
            hi1 = 0,
            Value = (ushort)repeatInterval
        };

        return [entry, entry2, communicationArrayEntry];
    }

    public override object DeepCopy() {
        // Returns constructor defaults with this instance's current value.
        var copy = new RepeatIntervalParameter();
        copy.Value = this.Value;
        return copy;
    }
}
