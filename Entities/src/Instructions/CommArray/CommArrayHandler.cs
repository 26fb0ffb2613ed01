/*
 * Assembles the full command list for a procedure. It walks, in order, the procedure's own
 * instruction set, each level's set and payload set, and the method's set. It then wraps the
 * result with two starting entries and a closing entry. For each set, GetCommArray filters
 * parameters by access mode and activity, resolves their entries through the dynamic-parameter
 * resolver and through the items looked up for the parameter's ID, and groups them by priority.
 * The item lookup is built once in the constructor and only read afterwards.
 */
using System.Collections.Frozen;
using System.Runtime.InteropServices;
using Entities.Instructions.CommArray.CommArrays;
using Entities.Instructions.CommArray.CommArrayItems;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.Instructions.LevelObjects.LevelWrappers;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DynamicParameters;

namespace Entities.Instructions.CommArray
{
    /// <summary>
    /// CommArrayHandler contains the logic for the commArray creation.
    /// </summary>
    public class CommArrayHandler
    {
        #region Private Fields

        /// <summary>
        /// Maps each parameter ID to the items that turn it into entries. A parameter whose ID is
        /// not a key here contributes nothing from this lookup.
        /// </summary>
        private readonly FrozenDictionary<ParameterID, List<CommArrayItem>> _commArrayItems;

        #endregion Private Fields

        #region Constructors
        /// <summary>
        /// Takes the lookup from a freshly built CommArrayDictionary; being frozen, it can only be
        /// read afterwards.
        /// </summary>
        public CommArrayHandler()
        {
            CommArrayDictionary commArrayDictionary = new();
            _commArrayItems = commArrayDictionary.CommArrays;
        }
        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Result order is procedure-level entries, then levels 1 to LevelCount with each level's
        /// own set ahead of its payload set, then the method's entries, all wrapped by
        /// AddStartingAndClosingEntries. Each section is grouped by priority on its own, so
        /// priorities never move entries from one section into another.
        /// </summary>
        public List<CommArrayEntry> CreateCommArray(Procedure procedure)
        {
            List<CommArrayEntry> commArray = [];

            // The procedure's own set is resolved with the default level 1.
            if (procedure.InstructionSet != null)
            {
                commArray.AddRange(GetCommArray(procedure, procedure.InstructionSet));
            }
            if (procedure is MultiProcedure procedureWithLevels)
            {
                // Levels are 1-based and include LevelCount itself; a level for which GetLevel
                // returns null is skipped and adds no entries. Example: LevelCount 3 visits levels
                // 1, 2 and 3.
                for (int i = 1; i <= procedure.LevelCount; i++)
                {
                    var level = procedureWithLevels.GetLevel(i);
                    if (level != null)
                    {
                        if (level.InstructionSet != null)
                        {
                            commArray.AddRange(GetCommArray(procedure, level.InstructionSet, i));
                        }
                        // Payload entries for a level are resolved with the same level number and
                        // placed after that level's own set.
                        if (level.Payload != null && level.Payload.InstructionSet != null)
                        {
                            commArray.AddRange(GetCommArray(procedure, level.Payload.InstructionSet, i));
                        }
                    }
                }
            }

            // Method entries also resolve with level 1, since no level is passed.
            if (procedure is MethodProcedure methodProcedure)
            {
                Method? method = methodProcedure.GetMethod();
                if (method != null)
                {
                    commArray.AddRange(GetCommArray(procedure, method));
                }
            }

            // Add commArray count and close entry

            commArray = AddStartingAndClosingEntries(commArray);

            return commArray;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Turns one parameter set into entries, collected into four priority buckets and joined in
        /// the order First, Second, Third, then None. The level is passed on to each item's
        /// Resolve. The instruction set itself is used only for its parameters and for dynamic
        /// resolution.
        /// </summary>
        private List<CommArrayEntry> GetCommArray(Procedure procedure, IGarteniaParameterSet instructionset, int level = 1)
        {
            List<CommArrayEntry> firstCommArray = [];
            List<CommArrayEntry> secondCommArray = [];
            List<CommArrayEntry> thirdCommArray = [];
            List<CommArrayEntry> undefinedCommArray = [];

            // Loop over all parameters of the current instructionset

            foreach (GarteniaParameter? parameter in instructionset.Parameters ?? [])
            {
                // A parameter is skipped when its access mode is above the procedure's by enum
                // order or when it is inactive. A null Parameters collection yields an empty
                // result.
                if (parameter.AccessMode <= procedure.AccessMode && parameter.IsActiveParameter)
                {
                    // Add commArray values for dynamic parameters, because they are not stored in the commArray dictionary

                    if (parameter is GarteniaDynamicParameter garteniaDynamicParameter)
                    {
                        // Dynamic entries are resolved from the set itself, without the level. If
                        // the same parameter also has dictionary items below, both sets of entries
                        // are added.
                        List<CommArrayEntry> dynamicParameterCommArray = CommArrayDictionaryDynamicList.Resolve(garteniaDynamicParameter, instructionset);

                        // A priority outside these four cases adds nothing.
                        switch (parameter.CommArrayPriority)
                        {
                            case CommArrayPriority.None:
                                {
                                    undefinedCommArray.AddRange(dynamicParameterCommArray);
                                    break;
                                }
                            case CommArrayPriority.First:
                                {
                                    firstCommArray.AddRange(dynamicParameterCommArray);
                                    break;
                                }
                            case CommArrayPriority.Second:
                                {
                                    secondCommArray.AddRange(dynamicParameterCommArray);
                                    break;
                                }
                            case CommArrayPriority.Third:
                                {
                                    thirdCommArray.AddRange(dynamicParameterCommArray);
                                    break;
                                }
                        }
                    }

                    // Get parameterInfo

                    if (_commArrayItems.TryGetValue(parameter.ParameterID, out var commArrayItems) && commArrayItems != null)
                    {
                        // Every item for the ID is resolved in list order. An item that returns
                        // null contributes nothing.
                        foreach (CommArrayItem commArrayItem in commArrayItems)
                        {
                            var commArrayEntriesList = commArrayItem.Resolve(procedure, level);

                            if (commArrayEntriesList != null)
                            {
                                // Uses the same bucket rule as for dynamic entries: a priority
                                // outside these cases drops the entries.
                                switch (parameter.CommArrayPriority)
                                {
                                    case CommArrayPriority.None:
                                        {
                                            undefinedCommArray.AddRange(commArrayEntriesList);
                                            break;
                                        }
                                    case CommArrayPriority.First:
                                        {
                                            firstCommArray.AddRange(commArrayEntriesList);
                                            break;
                                        }
                                    case CommArrayPriority.Second:
                                        {
                                            secondCommArray.AddRange(commArrayEntriesList);
                                            break;
                                        }
                                    case CommArrayPriority.Third:
                                        {
                                            thirdCommArray.AddRange(commArrayEntriesList);
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
            }

            // Parameter order is kept within each bucket. Example: parameters A (Second), B (None)
            // and C (First) give C's entries, then A's, then B's.
            List<CommArrayEntry> combinedCommArray = [];

            combinedCommArray.AddRange(firstCommArray);
            combinedCommArray.AddRange(secondCommArray);
            combinedCommArray.AddRange(thirdCommArray);
            combinedCommArray.AddRange(undefinedCommArray);

            return combinedCommArray;
        }

        /// <summary>
        /// The final list holds the count entry, a second CID_CommArrayCount entry with value 0,
        /// the body unchanged, and then the close entry, so it always has three more entries than
        /// the body.
        /// </summary>
        private static List<CommArrayEntry> AddStartingAndClosingEntries(List<CommArrayEntry> commArray)
        {
            // Example: 5 body entries give Value 7 and a final list of 8 entries; an empty body
            // gives Value 2 and 3 entries. In an unchecked context the ushort cast wraps once the
            // sum passes 65535.
            var commArrayLengthEntry = new CommArrayEntry
            {
                lo1 = CommArrayID.CID_CommArrayCount,
                hi1 = 0x00,
                Value = (ushort)(commArray.Count + 2)
            };

            var resetErrorEntry = new CommArrayEntry
            {
                lo1 = CommArrayID.CID_CommArrayCount,
                hi1 = 0x00,
                Value = 0
            };

            var closeCommArrayEntry = new CommArrayEntry
            {
                lo1 = CommArrayID.CID_Close,
                hi1 = 0x00,
                Value = 0
            };

            #region Result

            List<CommArrayEntry> vrb = [commArrayLengthEntry, resetErrorEntry];
            // SetCount extends the list to its final length in one step and keeps the two entries
            // already at indices 0 and 1. Every new slot is written below before the list is
            // returned.
            CollectionsMarshal.SetCount(vrb, 3 + commArray.Count);
            Span<CommArrayEntry> vrbSpan = CollectionsMarshal.AsSpan(vrb);

            int i = 2; // Start after the two starting entries

            Span<CommArrayEntry> commArraySpan = CollectionsMarshal.AsSpan(commArray);
            // Copies the body into indices 2 through 2+n-1. The slice is exactly the body's
            // length, so CopyTo cannot overrun.
            commArraySpan.CopyTo(vrbSpan[i..(i + commArraySpan.Length)]);
            i += commArraySpan.Length;

            // After the copy, i equals 2+n, the last slot of the 3+n list, so the close entry
            // always ends the list.
            vrbSpan[i] = closeCommArrayEntry;

            #endregion Result

            return vrb;
        }

        #endregion Private methods
    }
}
