/*
 * Converts a list of per-channel potential offsets into command entries. It writes one count
 * entry, then one entry per offset with hi1 numbered from 1, each holding a 16-bit code derived
 * from the potential. A level without a potential parameter throws before anything is returned.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.Parameters.FloatParameters;

namespace Entities.Instructions.CommArray.CommArrays.DynamicList;

internal static class CommArrayEntriesWE32Offs
{
    public static List<CommArrayEntry> Resolve(GarteniaDynamicParameter dynamicListParameter)
    {
        List<CommArrayEntry> levels = new()
        {
            new CommArrayEntry { lo1 = CommArrayID.CID_WE32OffsCount, hi1 = 0, Value = (ushort)dynamicListParameter.Value }
        };

        byte i = 1;
        foreach (var parameterList in dynamicListParameter.Levels.Values)
        {
            if (parameterList.Find(x => x.ParameterID == ParameterID.PID_We32Offsets_Potential) is not GarteniaFloatParameter potentialOffsetProperty)
            {
                throw new ArgumentOutOfRangeException($"Could not find {ParameterID.PID_We32Offsets_Potential} for index: {i}");
            }

            levels.Add(new CommArrayEntry
            {
                lo1 = CommArrayID.CID_WE32OffsValue,
                hi1 = i,
                Value = (ushort)CalculateWE32OffsValue(potentialOffsetProperty.Value)
            });

            i++;
        }

        return levels;
    }

    /// <summary>
    /// Maps a potential linearly, so 2.048 gives 0, 0 gives 32768 and 1.024 gives 16384; the int
    /// cast truncates toward zero.
    /// </summary>
    private static int CalculateWE32OffsValue(float value)
    {
        return (int)(((2.048 - value) * 32768 / 2.048));
    }
}
