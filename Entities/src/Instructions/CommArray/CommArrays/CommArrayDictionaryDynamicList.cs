/*
 * Turns dynamic method parameters and single float or time values into lists of CommArrayEntry
 * words. Resolve picks a per-parameter builder from the parameter ID. The two static helpers split
 * one value across one or two entries, each pairing a CommArrayID in lo1 with a byte in hi1.
 */
using Entities.Instructions.CommArray.CommArrayValues.Helpers;
using Entities.Instructions.CommArray.CommArrays.DynamicList;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.CommArray.CommArrays
{
    internal static class CommArrayDictionaryDynamicList
    {
        /// <summary>
        /// Pre-treatment potential and current build their own array, and only the level lists also
        /// read the instruction set. Any other parameter ID yields an empty list, not null.
        /// </summary>
        public static List<CommArrayEntry> Resolve(GarteniaDynamicParameter parameter, IGarteniaParameterSet instructionSet)
        {
            return parameter.ParameterID switch
            {
                ParameterID.PID_PreTreatmentPotential or ParameterID.PID_PreTreatmentCurrent
                    => parameter.CreateCommunicationArray(),

                ParameterID.PID_We32Offsets
                    => CommArrayEntriesWE32Offs.Resolve(parameter),

                ParameterID.PID_PotentialLevels
                    => CommArrayEntriesLevels.ResolveLevelsE(parameter, instructionSet),

                ParameterID.PID_CurrentLevels
                    => CommArrayEntriesLevels.ResolveLevelsI(parameter, instructionSet),

                _ => [],
            };
        }
        public static List<CommArrayEntry> CreateCommArrayEntryFloatValue(CommArrayID commArrayID, byte id2, float value)
        {
            // FloatValueHelpers splits the value into two word parts. The CID_FloatPart entry with
            // hi1 0 always comes before the entry tagged with the caller's IDs.
            var floatTuple = FloatValueHelpers.GetFloatTuple(value);

            return
            [
                new CommArrayEntry
                {
                    lo1 = CommArrayID.CID_FloatPart,
                    hi1 = 0,
                    Value = floatTuple.Item1,
                },
                new CommArrayEntry
                {
                    lo1 = commArrayID,
                    hi1 = id2,
                    Value = floatTuple.Item2,
                },
            ];
        }
        public static List<CommArrayEntry> CreateCommArrayEntryTime(CommArrayID commArrayID1, CommArrayID commArrayID2, byte id2, float value)
        {
            List<CommArrayEntry> commArrayEntries =
            [
                new CommArrayEntry
                {
                    // The low word holds the value modulo 65536; for example, 70000 gives 4464
                    // here and a second entry of 1 below.
                    lo1 = commArrayID1,
                    hi1 = id2,
                    Value = (ushort)(value % 65536),
                },
            ];
            // Values under 65536 fit in the single entry, so the high-word entry under
            // commArrayID2 is added only for larger times.
            if (value >= 65536f)
            {
                commArrayEntries.Add(new CommArrayEntry
                {
                    lo1 = commArrayID2,
                    hi1 = id2,
                    Value = (ushort)Math.Floor(value / 65536f),
                });
            }

            return commArrayEntries;
        }
    }
}
