/*
 * Builds the instrument command entries for a stepped list of levels, either currents
 * (ResolveLevelsI) or potentials (ResolveLevelsE). Both methods start with one count entry. Unless
 * the levels come from a profile, they then append, for each level, a float value entry and a
 * timing entry made by the CommArrayDictionaryDynamicList helpers. Levels are numbered from 1 in
 * the order the Levels collection yields them. Each level's time is turned into a whole count of
 * process intervals by CalculateTimeValue before it is encoded.
 */
using Entities.Instructions.CommArray.CommArrayValues.Helpers;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.SubListParameters;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.CommArray.CommArrays.DynamicList;

internal static class CommArrayEntriesLevels
{
    /// <summary>
    /// Returns the count entry followed by each level's current value entries under CID_152 and its
    /// time entries under CID_47/CID_48. A level lacking either parameter throws, so a partial list
    /// is never returned.
    /// </summary>
    public static List<CommArrayEntry> ResolveLevelsI(GarteniaDynamicParameter dynamicListParameter, IGarteniaParameterSet method)
    {
        // The first entry always carries the dynamic parameter's Value cast to ushort, and it is
        // returned even when no per-level entries follow.
        List<CommArrayEntry> levels =
        [
            new CommArrayEntry() { lo1 = CommArrayID.CID_45, hi1 = 0, Value = (ushort)dynamicListParameter.Value }
        ];

        // Exit if current record values do not need to be updated
        if (method.GetParameter(ParameterID.PID_LevelsFromProfile) is GarteniaSubListParameter parameter && parameter.Value)
        {
            return levels;
        }

        // Levels are numbered from 1, and the same number is passed to the value and time entries
        // of a level, so both entries of that level share it.
        byte index = 1;

        foreach (var parameterList in dynamicListParameter.Levels.Values)
        {
            // Add current value and curr range
            if (parameterList.Find(x => x.ParameterID == ParameterID.PID_CurrentLevels_Current) is GarteniaFloatParameter currentParameter)
            {
                levels.AddRange(CommArrayDictionaryDynamicList.CreateCommArrayEntryFloatValue
                (
                    commArrayID: CommArrayID.CID_152,
                    id2: index,
                    value: currentParameter.Value
                ));
            }
            else
            {
                throw new ArgumentOutOfRangeException($"Could not find {ParameterID.PID_CurrentLevels_Current} for index: {index}");
            }

            // Add time to enter level
            if (parameterList.Find(x => x.ParameterID == ParameterID.PID_CurrentLevels_Time) is GarteniaFloatParameter timeParameter)
            {
                levels.AddRange(CommArrayDictionaryDynamicList.CreateCommArrayEntryTime
                (
                    commArrayID1: CommArrayID.CID_47,
                    commArrayID2: CommArrayID.CID_48,
                    id2: index,
                    value: CalculateTimeValue(timeParameter.Value, method, dynamicListParameter.ParameterID)
                ));
            }
            else
            {
                throw new ArgumentOutOfRangeException($"Could not find {ParameterID.PID_CurrentLevels_Time} for index: {index}");
            }
            // Incremented only after both entries of a level are added, so the nth level always
            // gets index n.
            index++;
        }

        return levels;
    }

    /// <summary>
    /// Follows the same sequence as ResolveLevelsI but reads the potential level parameters; the
    /// value entries reuse CID_152 and the time entries reuse CID_47/CID_48.
    /// </summary>
    public static List<CommArrayEntry> ResolveLevelsE(GarteniaDynamicParameter dynamicListParameter, IGarteniaParameterSet method)
    {
        List<CommArrayEntry> levels =
        [
            new CommArrayEntry() { lo1 = CommArrayID.CID_45, hi1 = 0, Value = (ushort)dynamicListParameter.Value }
        ];

        // Exit if current record values do not need to be updated
        if (method.GetParameter(ParameterID.PID_LevelsFromProfile) is GarteniaSubListParameter parameter && parameter.Value)
        {
            return levels;
        }

        byte index = 1;

        foreach (var parameterList in dynamicListParameter.Levels.Values)
        {
            // Add potential value
            if (parameterList.Find(x => x.ParameterID == ParameterID.PID_PotentialLevels_Potential) is GarteniaFloatParameter potentialParameter)
            {
                levels.AddRange(CommArrayDictionaryDynamicList.CreateCommArrayEntryFloatValue
                (
                    commArrayID: CommArrayID.CID_152,
                    id2: index,
                    value: potentialParameter.Value
                ));
            }
            else
            {
                throw new ArgumentOutOfRangeException($"Could not find {ParameterID.PID_PotentialLevels_Potential} for index: {index}");
            }

            // Add time to enter level
            if (parameterList.Find(x => x.ParameterID == ParameterID.PID_PotentialLevels_Time) is GarteniaFloatParameter timeParameter)
            {
                levels.AddRange(CommArrayDictionaryDynamicList.CreateCommArrayEntryTime
                (
                    commArrayID1: CommArrayID.CID_47,
                    commArrayID2: CommArrayID.CID_48,
                    id2: index,
                    value: CalculateTimeValue(timeParameter.Value, method, dynamicListParameter.ParameterID)
                ));
            }
            else
            {
                throw new ArgumentOutOfRangeException($"Could not find {ParameterID.PID_PotentialLevels_Time} for index: {index}");
            }
            index++;
        }

        return levels;
    }

    /// <summary>
    /// Converts a level time into a count of process intervals, rounded to the nearest whole count
    /// and kept between 1 and int.MaxValue. For example, 500 with an interval of 0.1 gives 5000,
    /// while 0, or any time under half an interval, rounds to 0 and is raised to 1.
    /// </summary>
    private static int CalculateTimeValue(float value, IGarteniaParameterSet instructionSet, ParameterID parameterID)
    {
        float interval = ProcessHelpers.GetProcessInterval_intertime(instructionSet, parameterID);
        // Capping the input at 2e9 first, and clamping the quotient before the int cast, keeps the
        // cast from overflowing when the interval is very small.
        double num = Math.Min(value, 2000000000.0);
        if (num / (double)interval > 2.147483647E+09)
        {
            num = 2.147483647E+09;
        }
        else
        {
            num = Math.Round(num / (double)interval);
        }
        return Math.Max(1, (int)num);
    }
}
