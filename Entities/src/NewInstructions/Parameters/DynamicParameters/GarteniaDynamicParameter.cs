/*
 * Keeps a numbered set of rows, each a deep copy of the DefaultDynamicParameters template, in
 * Levels under keys 1..n, with the row count held as the parameter's value. Setting Value clamps
 * it to the bounds and adds or trims rows at the end until the count matches. AddLine, DeleteLine
 * and InsertLine renumber keys so they stay contiguous, and the move methods swap neighbouring
 * rows. Every change that alters rows relabels each child as Name[row]. GatherProperties and
 * LoadProperties flatten the count and every row's children into one key-value map, using the row
 * number as each child's suffix.
 */
using Entities.NewInstructions.Helpers;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.NewInstructions.ParameterSets;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;
using System;
using System.Collections.Generic;
using System.Linq;
using Entities.NewInstructions.ParameterSets.Batch;
using System.Windows.Forms;

namespace Entities.NewInstructions.Parameters.DynamicParameters
{
    /// <summary>
    /// Rows are keyed from 1 upward with no gaps; the Add, Delete and Insert paths below rely on
    /// that when they compute the highest key.
    /// </summary>
    public class GarteniaDynamicParameter : GarteniaParameter
    {
        public List<GarteniaParameter> DefaultDynamicParameters { get; init; } = [];
        public Dictionary<int, List<GarteniaParameter>> Levels { get; private set; } = [];
        public Type FormType { get; set; }

        /// <summary>
        /// Inclusive limits for the row count; the default range is 0 to int.MaxValue.
        /// </summary>
        private int _lowerBound;
        private int _upperBound = int.MaxValue;
        
        public GarteniaDynamicParameter()
        {
            _currentValue = 0;
            AdjustDynamicList();
        }

        public GarteniaDynamicParameter(List<GarteniaParameter> defaultDynamicList)
        {
            _currentValue = 0;
            DefaultDynamicParameters = defaultDynamicList;
            AdjustDynamicList();
        }
        
        /// <summary>
        /// Builds a copy from p, taking the given row dictionary as is and then growing or trimming
        /// it to p's count.
        /// </summary>
        public GarteniaDynamicParameter(Dictionary<int, List<GarteniaParameter>> values, GarteniaDynamicParameter p) : base(p)
        {
            _currentValue = p.Value;
            Levels = values;
            DefaultDynamicParameters = p.DefaultDynamicParameters;
            FormType = p.FormType;
            AdjustDynamicList();
        }

        /// <summary>
        /// Returns an Empty set here; derived types can override to supply a row's content.
        /// </summary>
        public virtual IGarteniaParameterSet GetLevelContent(int level)
        {
            return new Empty();
        }

        public virtual void AddLine()
        {
            _currentValue += 1;
            AddNewLine();
            UpdateDisplayNames();
        }

        /// <summary>
        /// Appends a fresh template copy after the highest key, or as key 1 when there are no rows.
        /// </summary>
        private void AddNewLine()
        {
            int index = 1;
            if (Levels.Count > 0)
            {
                index = Levels.Keys.Max() + 1;
            }

            Levels.Add(index, GetCopyOfDefaultList());
        }

        public virtual void DeleteLine(int level)
        {
            _currentValue -= 1;
            TryDeleteLineAt(level);
            UpdateDisplayNames();
        }
        
        /// <summary>
        /// Removes the row and shifts every later row down one key, so keys 1,2,3 become 1,2 after
        /// deleting 2: row 3 moves to key 2. Unknown levels are ignored.
        /// </summary>
        private void TryDeleteLineAt(int level)
        {
            if (Levels.ContainsKey(level))
            {
                // The highest key is read before the removal so the shift loop still reaches the
                // last row.
                var max = Levels.Count > 0 ? Levels.Keys.Max() : -1;
                Levels.Remove(level);
                for (int i = level; i < max; i++)
                {
                    Levels.TryAdd(i, Levels[i + 1]);
                    Levels.Remove(i + 1);
                }
            }
        }

        public virtual void InsertLine(int level)
        {
            _currentValue += 1;
            // Rows are shifted only when the target level exists.
            if (Levels.ContainsKey(level))
            {
                int? index = Levels.Count > 0 ? Levels.Keys.Max() : -1;
                if (index is >= 0)
                {
                    // Walks from the highest key down so no row is overwritten: inserting at 2 in
                    // 1,2,3 moves 3 to 4, then 2 to 3, then fills 2 with a new template copy.
                    for (int i = index.Value; i >= level; i--)
                    {
                        Levels.TryAdd(i + 1, Levels[i]);
                        Levels.Remove(i);
                    }

                    Levels.TryAdd(level, GetCopyOfDefaultList());
                }
            }

            UpdateDisplayNames();
        }

        public virtual void MoveLineUp(int level)
        {
            Move(level, level - 1);
        }
        
        public virtual void MoveLineDown(int level)
        {
            Move(level, level + 1);
        }
        
        /// <summary>
        /// Swaps two rows only when both keys exist, so moving the first row up or the last row
        /// down does nothing.
        /// </summary>
        private void Move(int level, int targetLevel)
        {
            if (Levels.TryGetValue(level, out List<GarteniaParameter>? sourceValue) &&
                Levels.TryGetValue(targetLevel, out List<GarteniaParameter>? targetValue))
            {
                // Both keys are removed first because TryAdd will not overwrite an existing key.
                Levels.Remove(level);
                Levels.Remove(targetLevel);
                Levels.TryAdd(level, targetValue);
                Levels.TryAdd(targetLevel, sourceValue);
            }
        }

        /// <summary>
        /// Empties the rows directly, without going through the Value setter, so no change event is
        /// raised.
        /// </summary>
        public virtual void Clear()
        {
            _currentValue = 0;
            Levels.Clear();
        }

        public new int Value
        {
            get
            {
                return (int)_currentValue;
            }
            set
            {
                int oldValue = _currentValue;
                // The count is clamped before the rows are resized, so a request of 10 with an
                // upper bound of 4 yields four rows.
                _currentValue = Math.Clamp(value, _lowerBound, _upperBound);
                AdjustDynamicList();
                UpdateDisplayNames();
                // NewValue carries the value that was requested, before clamping.
                OnDefaultValueChanged(new ValueChangedEventArgs(){NewValue= value, OldValue = oldValue});
            }
        }

        public int LowerBound
        {
            get => _lowerBound;
            set
            {
                // A lower bound is accepted only up to the current upper bound; the count is
                // re-clamped, and the rows follow on the next Value assignment.
                if (_upperBound >= value)
                {
                    _lowerBound = value;
                    if (_currentValue != null)
                    {
                        _currentValue = Math.Clamp((int)_currentValue!, _lowerBound, _upperBound);
                    }
                }
                else
                {
                    throw new NotSupportedException(value > _upperBound? "Lower bound cannot be higher than upper bound": "Invalid value");
                }
            }
        }
        public int UpperBound
        {
            get => _upperBound;
            set
            {
                // An upper bound is accepted only when it is at least the lower bound; the count
                // is re-clamped but Levels is not resized here.
                if (value >= _lowerBound)
                {
                    _upperBound = value;
                    if (_currentValue != null)
                    {
                        _currentValue = Math.Clamp((int)_currentValue!, _lowerBound, _upperBound);
                    }
                }
                else
                {
                    throw new NotSupportedException(_lowerBound > value? "Upper bound cannot be lower than lower bound": "Invalid value");
                }
            }
        }
        
        /// <summary>
        /// Trims rows from the highest key, or appends template copies, until the number of rows
        /// equals Value. For example, with Value 3 and five rows, keys 5 and 4 are removed.
        /// </summary>
        private void AdjustDynamicList()
        {
            if (Value is >= 0 and <= int.MaxValue)
            {
                //delete lines
                if (Value < Levels.Count)
                {
                    while (Value < Levels.Count)
                    {
                        TryDeleteLineAt(Levels.Keys.Max());
                    }
                }
                else 
                    //add lines
                    if (Value != Levels.Count)
                    {
                        int? linesToAdd = Value - Levels.Count;
                        for (int i = 0; i < linesToAdd; i++)
                        {
                            AddNewLine();
                        }
                    }
            }
        }

        /// <summary>
        /// Each row gets its own deep copies, so editing one row never changes the template or
        /// another row.
        /// </summary>
        private List<GarteniaParameter> GetCopyOfDefaultList()
        {
            var list = new List<GarteniaParameter>();
            foreach (var ivp in DefaultDynamicParameters)
            {
                list.Add((GarteniaParameter) ivp.DeepCopy());
            }

            return list;
        }

        private void UpdateDisplayNames()
        {
            foreach ((int i, var list) in Levels)
            {
                foreach (var ivp in list)
                {
                    // A child named Gain in row 2 becomes Gain[2].
                    ivp.DisplayName = ivp.Name + "[" + i + "]";
                }
            }
        }
        
        /// <summary>
        /// Row contents are deep-copied into a new dictionary so the copy shares no child
        /// parameters with this instance.
        /// </summary>
        public override object DeepCopy()
        {
            var levelPool = new Dictionary<int, List<GarteniaParameter>>();
            foreach ((int i, var list) in Levels)
            {
                levelPool.TryAdd(i, list.Select(x => (GarteniaParameter)x.DeepCopy()).ToList());
            }
            // LowerBound is set before UpperBound. The new instance still has the default
            // int.MaxValue upper bound, so any lower bound passes its check. Setting Value last
            // resizes the rows to the copied count.
            return new GarteniaDynamicParameter(levelPool, this)
            {
                LowerBound = _lowerBound, 
                UpperBound = _upperBound,
                Value = _currentValue,
                FormType = FormType
            };
        }

        /// <summary>
        /// Gives copy, a new instance of a derived type, this instance's bounds, count and deep
        /// copies of its rows, so a derived DeepCopy keeps its type and its own template.
        /// </summary>
        protected object CopyStateTo(GarteniaDynamicParameter copy)
        {
            copy.Levels = Levels.ToDictionary(level => level.Key, level => level.Value.Select(x => (GarteniaParameter)x.DeepCopy()).ToList());
            copy._lowerBound = _lowerBound;
            copy._upperBound = _upperBound;
            copy._currentValue = _currentValue;
            return copy;
        }
        
        /// <summary>
        /// Stores the row count under this parameter's own key, then has each child write its
        /// entries with that key as prefix and its row number as suffix.
        /// </summary>
        public override Dictionary<string, string> GatherProperties(string? prefix = null, string? suffix = null)
        {
            var properties = new Dictionary<string, string>();
            var key = GetKey(prefix, suffix);
            properties.TryAdd(key, Value.ToString());
            foreach ((int i, var list) in Levels)
            {
                foreach (var ivp in list)
                {
                    properties.Merge(
                        ivp.GatherProperties(key, i.ToString())); 
                }
            }
            return properties;
        }

        public override List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string? prefix = null, string? suffix = null)
        {
            var invalidProperties = new List<InvalidParameterValue>();
            var key = GetKey(prefix, suffix);
            if (properties.TryGetValue(key, out string? value))
            {
                // Setting Value first builds the right number of rows, so the loop below has a
                // child for every saved row. A non-numeric count makes int.Parse throw a
                // FormatException, which is not caught here.
                Value = int.Parse(value);
            }
            
            foreach ((int i, var list) in Levels)
            {
                foreach (var ivp in list)
                {
                    try
                    {
                        invalidProperties.AddRange(ivp.LoadProperties(
                            properties, key, i.ToString()));
                    }
                    catch (InvalidValueException e)
                    {
                        invalidProperties.Add(e.InvalidParameterValue);
                    }
                }
            }
            return invalidProperties;
        }
        
        /// <summary>
        /// Shows this parameter in the grid as a button editor row bound to this instance.
        /// </summary>
        public override GarteniaMultiEditorRow GetComponent()
        {
            return new GarteniaButtonEditorRow(this);
        }
        
    }
}
