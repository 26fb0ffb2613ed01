/*
 * Holds a batch sequence as a dictionary of numbered lines. Each line is an IGarteniaParameterSet
 * keyed by its 1-based position, and _currentValue tracks the line count. ChangeLevel builds the
 * concrete line type from a display name or compact name and wires its change event toward
 * RedrawGrid. LoadProperties relies on ChangeLevel to rebuild lines from saved settings, while
 * GatherProperties flattens them back under an "Actionlist" prefix. The line-handling methods
 * renumber keys and each line's Level together, which VerifyBatch and its Find helpers need
 * because they index lines by number.
 */
using Entities.Devices.Info;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Batch;
using Entities.NewInstructions.Helpers;

namespace Entities.NewInstructions.Parameters.DynamicParameters.Batch;

public class BatchParameter : GarteniaDynamicParameter
{
    #region Fields

    /// <summary>
    /// ChangeLevel matches these by index (0 Empty through 6 Edit Method), so reordering the list
    /// changes which line type each entry creates.
    /// </summary>
    public static readonly List<string> BatchLevelOptions = ["Empty", "Define Method", "Execute Method", "Loop", "Loop End", "Direct Command", "Edit Method"];

    public EventHandler<EventArgs>? RedrawGrid;

    /// <summary>
    /// Maps each line number to its parameter set; every method that adds, removes or moves lines
    /// keeps the key and the set's Level equal.
    /// </summary>
    private readonly Dictionary<int, IGarteniaParameterSet> _levels = [];

    #endregion
   
    #region ObsoleteParameters

    public DeviceInfo DeviceInfo { get; set; }
    public bool ChronoSequencing { get; set; }

    #endregion
    
    #region Constructors

    public BatchParameter()
    {
        AccessMode = Enums.AccessMode.ADVANCED;
        Name = "Batch";
        DisplayName = Name;
        IsActiveParameter = true;
        ShowInGrid = false;
        _currentValue = 5;

        LowerBound = 1;
        UpperBound = 255;

        for (var i = 1; i <= _currentValue; i++)
            _levels.Add(i, new Empty{Level = i});
    }
    
    #endregion

    #region Properties

    /// <summary>
    /// Hides the base Value as an int line count, and writes are clamped to 1..255, so 300 stores
    /// 255 and 0 stores 1. Internal methods write _currentValue directly and bypass the clamp.
    /// </summary>
    public new int Value
    {
        get => (int)_currentValue;
        set => _currentValue = Math.Clamp(value, LowerBound, UpperBound);
    }

    #endregion

    #region Methods

    public override void SetActivenessVisibility(Entities.NewInstructions.Interface.IGarteniaGeneral parameters)
    {
        foreach (var parameter in _levels.Values)
            parameter.SetActivenessVisibility(parameters);
    }

    public override Dictionary<string, string> GatherProperties(string? prefix = null, string? suffix = null)
    {
        var result = new Dictionary<string, string>();

        prefix = "Actionlist";

        result.TryAdd(prefix, _levels.Count.ToString());
        foreach (var parameter in _levels.Values)
        {
            result.TryAdd($"{prefix}.Line[{parameter.Level}]", parameter.Name);
            var levelPrefix = $"{prefix}.Properties[{parameter.Level}]";
            result.TryAdd(levelPrefix, parameter.Description);
            result.Merge(parameter.GatherProperties(levelPrefix));
        }

        result.TryAdd("ChronoSequencing", ChronoSequencing ? "true" : "false");

        return result;
    }

    public override List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string? prefix = null, string? suffix = null)
    {
        var invalidParameterValues = new List<InvalidParameterValue>();
        
        prefix = "Actionlist";

        // When the count key is missing or not an integer, the existing lines keep their types and
        // only their settings are reloaded below.
        if (properties.TryGetValue(prefix, out var count))
        {
            if (int.TryParse(count, out var intCount))
            {
                _currentValue = intCount;
                for (var i = 1; i <= _currentValue; i++)
                {
                    // Replaces line i with the type named in the saved text; a missing line key
                    // leaves line i unchanged.
                    if (properties.TryGetValue($"{prefix}.Line[{i}]", out var actionlist))
                        ChangeLevel(actionlist, i);
                }

                foreach (var key in _levels.Keys.Where(k => k > intCount).ToList())
                    _levels.Remove(key);
            }
        }

        // Runs after the types are rebuilt so each new line reads its own settings under the
        // same "Actionlist.Properties[level]" prefix GatherProperties wrote them with.
        foreach (var (_, value) in _levels)
            invalidParameterValues.AddRange(value.LoadProperties(properties, $"{prefix}.Properties[{value.Level}]"));
        
        return invalidParameterValues;
    }

    /// <summary>
    /// Returns (false, message) for the first enabled line that breaks a pairing rule, else true,
    /// and ignores disabled lines. Execute and Edit lines need an enabled Define Method at or
    /// before them. Each Loop claims the first LoopEnd beyond the one claimed before it, and each
    /// LoopEnd claims the first Loop after the last one closed. For example, Loop 2, Loop 3,
    /// LoopEnd 4, LoopEnd 5 pairs 2 with 4 and 3 with 5.
    /// </summary>
    public (bool, string) VerifyBatch()
    {
        // currentCloseLoop is the Loop last matched by a LoopEnd, and loopEnd is the LoopEnd last
        // matched by a Loop; -1 means none yet.
        var currentCloseLoop = -1;
        var loopEnd = -1;

        foreach (var (key, value) in _levels)
        {
            if (value.Enabled)
            {
                //Check if Execute has Define
                if (value is ExecuteMethod && FindDefineMethod(1, key) == -1) return (false, "Execute Method must be preceded by Define Method");

                if (value is EditMethod && FindDefineMethod(1, key) == -1) return (false, "Edit Method must be preceded by Define Method");

                if (value is Loop)
                {
                    var result = FindLoopEnd(key, _levels.Count, loopEnd);
                    if (result == -1)
                        return (false, "Unmatched Loop");

                    loopEnd = result;
                }

                if (value is LoopEnd)
                {
                    var result = FindLoop(Math.Max(currentCloseLoop + 1, 1), key);
                    if (result == -1)
                        return (false, "Unmatched Loop");

                    currentCloseLoop = result;
                }
            }
        }

        return (true, "No errors detected");
    }

    /// <summary>
    /// Range is inclusive. Indexing assumes every key in it exists, otherwise the dictionary
    /// indexer throws KeyNotFoundException.
    /// </summary>
    private int FindDefineMethod(int startIndex, int endIndex)
    {
        for (var i = startIndex; i <= endIndex; i++)
        {
            if (_levels[i].Enabled && _levels[i] is DefineMethod)
            {
                return i;
            }
        }
        
        return -1;
    }

    /// <summary>
    /// Range is inclusive, and a LoopEnd at or before loopEnd is skipped because an earlier Loop
    /// already claimed it.
    /// </summary>
    private int FindLoopEnd(int startIndex, int endIndex, int loopEnd)
    {
        for (var i = startIndex; i <= endIndex; i++)
        {
            if (_levels[i].Enabled && _levels[i] is LoopEnd && i > loopEnd)
            {
                return i;
            }
        }
        
        return -1;
    }
    
    /// <summary>
    /// endIndex is exclusive here, since that position holds the LoopEnd being matched.
    /// </summary>
    private int FindLoop(int startIndex, int endIndex)
    {
        for (var i = startIndex; i < endIndex; i++)
        {
            if (_levels[i].Enabled && _levels[i] is Loop)
            {
                return i;
            }
        }
        
        return -1;
    }


    private int GetMaxKey() => _levels.Count > 0 ? _levels.Keys.Max() : -1;

    public override IGarteniaParameterSet GetLevelContent(int level) => _levels[level];

    /// <summary>
    /// Replaces the parameterset at the specified level, with the one defined by the newType parameter.
    /// </summary>
    /// <param name="newType">The type (actionlist) of the parameterset to create.</param>
    /// <param name="level">The level at which the parameterset is placed.</param>
    public void ChangeLevel(string newType, int level)
    {
        // The placeholder ensures the level exists even when newType matches no option; an
        // existing line is then left unchanged.
        if (!_levels.ContainsKey(level))
            _levels.Add(level, new Empty {Level = level});

        if (newType == BatchLevelOptions[0])
            _levels[level] = new Empty {Level = level};
        else if (newType == BatchLevelOptions[1] || newType == "DefineMethod")
        {
            // In the actionlist, the DefineMethod is noted as DefineCurve. However, to be nice/consistent with the other functionalities, we use DefineMethod
            var defineMethod = new DefineMethod {Level = level};
            // Only a set that has a method is bound to this batch's activeness rules and
            // refreshed.
            if (defineMethod.Method != null)
            {
                defineMethod.SetActivenessVisibility(this);
                defineMethod.UpdateParameter(defineMethod);
            }

            defineMethod.ParameterChanged += OnRedrawGrid;
            
            _levels[level] = defineMethod;
        }
        else if (newType == BatchLevelOptions[2] || newType == "ExecuteMethod")
        {
            var executeMethod = new ExecuteMethod {Level = level};
            // Subscribes the handlers RedrawGrid holds at this moment, so the ExecuteMethod is the
            // sender and handlers added to RedrawGrid later are not reached from this line.
            executeMethod.ParameterChanged += RedrawGrid;
            
            _levels[level] = executeMethod;
        }
        else if (newType == BatchLevelOptions[3])
        {
            var loop = new Loop {Level = level};
            loop.ParameterChanged += OnRedrawGrid;
            
            _levels[level] = loop;
        }
        else if (newType == BatchLevelOptions[4] || newType == "LoopEnd")
            _levels[level] = new LoopEnd {Level = level};
        else if (newType == BatchLevelOptions[5] || newType == "DirectCommand")
        {
            var directCommand = new DirectCommand {Level = level};
            directCommand.ParameterChanged += OnRedrawGrid;
            
            _levels[level] = directCommand;
        }
        else if (newType == BatchLevelOptions[6] || newType == "EditMethod")
        {
            var editMethod = new EditMethod {Level = level};
            editMethod.ParameterChanged += OnRedrawGrid;
            
            _levels[level] = editMethod;
        }
    }

    private void OnRedrawGrid(object? sender, EventArgs e)
    {
        RedrawGrid?.Invoke(this, e);
    }

    #region Line Handling

    /// <inheritdoc />
    public override void AddLine()
    {
        _currentValue += 1;
        var maxKey = GetMaxKey();
        _levels.TryAdd(maxKey + 1, new Empty {Level = maxKey + 1});
    }
    
    /// <inheritdoc />
    public override void DeleteLine(int level)
    {
        _currentValue -= 1;

        if (_levels.ContainsKey(level))
        {
            var maxKey = GetMaxKey();
            
            _levels.Remove(level);

            // Shifts each later line down one slot: deleting 2 from 1..5 moves 3, 4, 5 to 2, 3, 4
            // and updates their Level. TryAdd succeeds because slot i was just emptied.
            for (var i = level; i < maxKey; i++)
            {
                _levels.TryAdd(i, _levels[i + 1]);
                _levels[i].Level = i;
                _levels.Remove(i + 1);
            }
        }
    } 
    
    /// <inheritdoc />
    public override void InsertLine(int level)
    {
        _currentValue += 1;

        if (_levels.ContainsKey(level))
        {
            var maxKey = GetMaxKey();

            if (maxKey < 0)
                return;
            
            // Shifts from the top down so each target key is already free. Inserting at 2 into
            // 1..4 moves 4→5, 3→4 and 2→3, then puts an Empty at 2.
            for (var i = maxKey; i >= level; i--)
            {
                _levels.TryAdd(i + 1, _levels[i]);
                _levels[i + 1].Level = i + 1;
                _levels.Remove(i);
            }
                
            _levels.TryAdd(level, new Empty{Level = level});
        }
    }

    /// <inheritdoc />
    public override void MoveLineUp(int level)
    {
        Move(level, level - 1);
    }

    /// <inheritdoc />
    public override void MoveLineDown(int level)
    {
        Move(level, level + 1);
    }

    /// <summary>
    /// Moves the level to the targetlevel. 
    /// </summary>
    /// <param name="level">The level to move.</param>
    /// <param name="targetLevel">The level to move the parameterset to.</param>
    private void Move(int level, int targetLevel)
    {
        if (_levels.TryGetValue(level, out var levelContent1) && _levels.TryGetValue(targetLevel, out var levelContent2))
        {
            _levels.Remove(level);
            _levels.Remove(targetLevel);
            
            _levels.TryAdd(level, levelContent2);
            _levels.TryAdd(targetLevel, levelContent1);
            
            levelContent1.Level = targetLevel;
            levelContent2.Level = level;
        }
    }

    /// <inheritdoc />
    public override void Clear()
    {
        _levels.Clear();
        _levels[1] = new Empty{Level = 1};
        _currentValue = 1;
    }

    #endregion

    #endregion
}
