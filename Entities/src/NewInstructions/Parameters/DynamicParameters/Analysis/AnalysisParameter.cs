/*
 * Keeps an ordered list of analysis lines (tables, graphs and equivalent circuits) in Levels,
 * keyed by position from 0, while the inherited _currentValue counts them up to UpperBound. All
 * add methods go through AddLine, which either appends at the next key or pushes existing entries
 * up to open a slot. DeleteLine pulls higher entries down after a removal, and both rewrite each
 * moved set's Level so it matches its key. Saving writes the count and each line's type name.
 * Loading clears everything and rebuilds the lines in key order before each set reads its own
 * properties, so ConfigDatabaseDirectory must be set first whenever equivalent circuits may be
 * loaded.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Helpers;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;

namespace Entities.NewInstructions.Parameters.DynamicParameters.Analysis
{
    /// <summary>
    /// An additional pane not present in the regular ScriptParameters Pane.
    /// Is to be displayed differently compared to other parameters.
    /// </summary>
    public class AnalysisParameter : GarteniaDynamicParameter
    {
        /// <summary>
        /// Gathers the levels defined into the analysis pane.
        /// </summary>
        /// <remarks>
        /// <para>Int represents their actual level</para>
        /// <para>	Key	An Int representing their level.</para>
        /// <para>	Value	Some kind of implementation of IGarteniaParameterSet.</para>
        /// </remarks>
        public readonly Dictionary<int, IGarteniaParameterSet> Levels = new();

        /// <summary>
        /// Passed to every EquivalentCircuit that LoadProperties creates, because the saved type
        /// name is the only other input it has when rebuilding one.
        /// </summary>
        public string ConfigDatabaseDirectory { get; set; }

        /// <summary>
        /// Default constructor for AnalysisParameter. 
        /// </summary>
        public AnalysisParameter()
        {
            AccessMode = AccessMode.ADVANCED;

            Name = "Analysis";

            DisplayName = Name;

            IsActiveParameter = true;

            ShowInGrid = false;

            // Starts at zero because Levels starts empty; the two are kept in step by AddLine,
            // DeleteLine and Clear.
            _currentValue = 0;

            // The upper bound of 10 is also the most lines AddLine will accept, because it stops
            // adding once _currentValue reaches UpperBound.
            LowerBound = 0;
            UpperBound = 10;
        }

        /// <summary>
        /// Wraps the field _currentValue, clamped to the bounds.
        /// </summary>
        public new int Value
        {
            get => _currentValue;
            // Setting 12 stores 10 and setting -1 stores 0. This changes only the count, not the
            // entries in Levels.
            set => _currentValue = Math.Clamp(value, LowerBound, UpperBound);
        }

        /// <summary>
        /// Adds a table to the specified dictionary index, or the maximum +1 of it when not set.
        /// </summary>
        /// <param name="level">The level to assign the table param to.</param>
        public void AddTable(int? level = null)
        {
            AddLine(level, new Table());
        }

        /// <summary>
        /// Adds a graph to the specified dictionary index, or the maximum +1 of it when not set.
        /// </summary>
        /// <param name="level">The level to assign the graph param to.</param>
        public void AddGraph(int? level = null)
        {
            AddLine(level, new Graph());
        }

        /// <summary>
        /// Defines a new Equivalent circuit in the form of a string
        /// Sets next level into that pane
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="level">Overrides the next level to stack the Equivalent circuit into.</param>
        public void AddEquivalentCircuit(string directory, int? level = null)
        {
            AddLine(level, new EquivalentCircuit(directory));
        }

        /// <summary>
        /// Deletes a line from the pane based on the level id.
        /// </summary>
        /// <remarks>
        /// Note: we also have to align the dictionary after removal.
        /// </remarks>
        /// <param name="level">The level to remove from Analysis Messages</param>
        public override void DeleteLine(int level)
        {
            _currentValue -= 1;

            // Also remove from the graph elements
            if (Levels.ContainsKey(level))
            {
                // The maximum is read before removal so the loop knows how far the higher keys
                // reach; every key from level+1 up to it is read, so those keys must all be
                // present.
                var maxLevels = GetMaxKey();
                Levels.Remove(level);
                for (var i = level; i < maxLevels; i++)
                {
                    // Key i has just been freed (by the Remove above or by the previous pass), so
                    // TryAdd places the entry there. For keys 0..4 with level 1 removed, 2 to 4
                    // move down to 1 to 3.
                    Levels.TryAdd(i, Levels[i + 1]);
                    Levels[i].Level = i; // Ensure the level of the parameter is also aligned
                    Levels.Remove(i + 1);
                }
            }
        }

        /// <summary>
        /// Resets the dictionary and the count together so a later AddLine starts again at key 0.
        /// </summary>
        public override void Clear()
        {
            Levels.Clear();
            _currentValue = 0;
        }

        /// <summary>
        /// Add a ParameterSet by known key.
        /// </summary>
        /// <param name="index">A level of the parameter</param>
        /// <param name="set">The parameter to be added.</param>
        private void AddLine(int? index, GarteniaParameterSet set)
        {
            // At the limit of 10 lines the call returns without adding anything and without any
            // error.
            if (_currentValue != UpperBound)
            {
                _currentValue += 1;

                int currIndex;

                if (!index.HasValue)
                {
                    // With keys 0, 1 and 2 present, GetMaxKey returns 2 and the new set goes to 3;
                    // with no keys it returns -1, so the first set goes to 0.
                    currIndex = GetMaxKey() + 1;
                }
                else
                {
                    currIndex = index.Value;
                }

                set.Level = currIndex;

                // If the level is already present, then reshuffle and redirect the indexes before inserting.
                if (Levels.ContainsKey(currIndex))
                {
                    var maxLevels = GetMaxKey();
                    if (maxLevels >= 0)
                    {
                        // Shifting from the top down always moves an entry into a free key. For
                        // keys 0..3 and an insert at 1, 3 goes to 4, then 2 to 3, then 1 to 2,
                        // which frees key 1.
                        for (var i = maxLevels; i >= currIndex; i--)
                        {
                            Levels.TryAdd(i + 1, Levels[i]);
                            Levels[i + 1].Level = i + 1;
                            Levels.Remove(i);
                        }

                        // currIndex is now free, so the new set takes that position and the former
                        // occupants sit one key higher.
                        Levels.TryAdd(currIndex, set);
                    }
                }
                else
                {
                    // A key not in use is taken as given, and no other entry moves.
                    Levels.TryAdd(currIndex, set);
                }
            }
        }

        /// <summary>
        /// Retrieves the maximum key of the levels.
        /// </summary>
        /// <returns>The maximum value of the dictionary keys, else -1</returns>
        private int GetMaxKey()
            => Levels.Count > 0 ? Levels.Keys.Max() : -1;


        /// <summary>
        /// Method to evaluate whether an equivalent circuit is present inside the dictionary.
        /// </summary>
        /// <returns>A boolean to tell us whether the level parameters contains an Equivalent Circuit</returns>
        public bool ContainsEquivalentCircuit()
        {
            // Returns at the first EquivalentCircuit it finds; an empty Levels gives false.
            foreach (var value in Levels)
            {
                if (value.Value is EquivalentCircuit)
                {
                    return true;
                }
            }
            
            return false;
        }

        #region Serialization

        public override Dictionary<string, string> GatherProperties(string? prefix = null, string? suffix = null)
        {
            var res = new Dictionary<string, string>();

            // The count is stored under the bare Name so LoadProperties can tell how many lines to
            // rebuild.
            res.Add(Name, Value.ToString());

            foreach (var set in Levels)
            {
                // Stores the class name, for example "Graph" under "Analysis[2].Type", which
                // LoadProperties maps back to a constructor.
                res[$"{Name}[{set.Key}].Type"] = set.Value.GetType().Name.ToString();
                res.Merge(set.Value.GatherProperties($"{Name}.Properties[{set.Key}]", suffix));
            }

            return res;
        }

        public override List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties,
            string? prefix = null, string? suffix = null)
        {
            // Clearing first makes every AddX call below append at max+1, so the rebuilt keys run
            // 0, 1, 2 ... in loop order and Levels[i] refers to the line just added.
            Clear();

            // A missing key throws KeyNotFoundException and a non-numeric value throws
            // FormatException, so a malformed list aborts loading.
            var total = int.Parse(properties[Name ?? ""]);

            // Manage output
            for (var i = 0; i < total; i++)
            {
                // Any type name other than "Table" or "Graph" creates an EquivalentCircuit.
                switch (properties[$"{Name}[{i}].Type"])
                {
                    case "Table":
                        AddTable();
                        break;
                    case "Graph":
                        AddGraph();
                        break;
                    default:
                        AddEquivalentCircuit(ConfigDatabaseDirectory);
                        break;
                }

                // Load extension properties
                Levels[i].LoadProperties(properties, $"{Name}.Properties[{i}]", suffix);
            }

            // Always returns an empty list, so this method reports no invalid values.
            return new List<InvalidParameterValue>();
        }

        public override object DeepCopy()
        {
            // Value goes through the clamping setter, so the copied count stays within 0..10.
            var newicp = new AnalysisParameter()
            {
                ConfigDatabaseDirectory = this.ConfigDatabaseDirectory,
                Value = this.Value,
            };

            foreach (var kvp in this.Levels)
            {
                // An entry whose copy does not implement IGarteniaParameterSet is left out. Kept
                // entries keep their original keys.
                if (kvp.Value.DeepCopy() is IGarteniaParameterSet copy)
                {
                    newicp.Levels.Add(kvp.Key, copy);
                }
            }

            return newicp;
        }

        #endregion
    }
}
