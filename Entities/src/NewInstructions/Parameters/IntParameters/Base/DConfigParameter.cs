/*
 * Keeps a 16-bit configuration word in a BitArray, where each DConfig position is one hardware
 * flag, and exposes it as an integer through Value. SetValueDConfig reads the current method's
 * parameters into the flags. CreateCommunicationArray calls it before packing the word into a
 * single entry, so the bits sent match the method at that moment. GatherProperties and
 * LoadProperties save and restore the word as decimal text under one key, and the access mode
 * lives in the two top bits.
 */
using System.Collections;
using Entities.Enums;
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.NewInstructions.Parameters.SubListParameters;
using Entities.NewInstructions.ParameterSets;
namespace Entities.NewInstructions.Parameters.IntParameters.Base;

public class DConfigParameter : GarteniaIntParameter
{
    /// <summary>
    /// Bit i of Config is DConfig position i; it starts as sixteen cleared bits, and assigning
    /// Value replaces it with a new array built from that integer's bits.
    /// </summary>
    public BitArray Config = new(length: 16, defaultValue: false);
    private int _lowerBound = int.MinValue;
    private int _upperBound = int.MaxValue;

    public DConfigParameter()
    {
        Name = "Dconfig";
        ParameterID = ParameterID.PID_DConfig;
        IsActiveParameter = true;
        ShowInGrid = false;
        UnitText = "";
        // LowerBound is set first: the upper bound is still int.MaxValue at this point, so 0
        // passes the check.
        LowerBound = 0;
        UpperBound = int.MaxValue;

        AccessMode = AccessMode.PRIMARY;
        CommArrayPriority = CommArrayPriority.First;
    }

    public DConfigParameter(GarteniaParameter p)
        : base(p) { }

    public int LowerBound
    {
        get => _lowerBound;
        set
        {
            // A lower bound is accepted only if it does not exceed the current upper bound;
            // otherwise a NotSupportedException is thrown and nothing changes. The clamp acts on
            // the inherited stored value, not on the Config bits that Value reads.
            if (_upperBound >= value)
            {
                _lowerBound = value;
                if (_currentValue != null)
                    _currentValue = Math.Clamp((int)_currentValue, _lowerBound, _upperBound);
            }
            else
                throw new NotSupportedException(
                    message: _lowerBound > _upperBound
                        ? "Lowerbound cannot be higher than upperbound"
                        : "Invalid value"
                );
        }
    }

    public int UpperBound
    {
        get => _upperBound;
        set
        {
            // Mirror of LowerBound: rejected when below the current lower bound, and re-clamps the
            // inherited stored value when accepted.
            if (value >= _lowerBound)
            {
                _upperBound = value;
                if (_currentValue != null)
                    _currentValue = Math.Clamp((int)_currentValue, _lowerBound, _upperBound);
            }
            else
                throw new NotSupportedException(
                    message: _lowerBound > _upperBound
                        ? "Upperbound cannot be lower than lowerbound"
                        : "Invalid value"
                );
        }
    }

    /// <summary>
    /// Hides the inherited Value so that reads and writes go straight to the Config bits; the
    /// bounds above are not applied here.
    /// </summary>
    public new int Value
    {
        get { return GetConfigInt(); }
        set { SetConfigInt(value); }
    }

    /// <summary>
    /// BASIC clears bits 14 and 15, ADVANCED sets only 14, SERVICE sets only 15, and PRIMARY sets
    /// both; any other access mode leaves the bits as they are.
    /// </summary>
    public void SetAccessModeDConfig(AccessMode accessMode)
    {
        if (accessMode == AccessMode.BASIC)
        {
            SetConfigBit(DConfig.AccMode1, value: false);
            SetConfigBit(DConfig.AccMode2, value: false);
        }
        else if (accessMode == AccessMode.ADVANCED)
        {
            SetConfigBit(DConfig.AccMode1, value: true);
            SetConfigBit(DConfig.AccMode2, value: false);
        }
        else if (accessMode == AccessMode.SERVICE)
        {
            SetConfigBit(DConfig.AccMode1, value: false);
            SetConfigBit(DConfig.AccMode2, value: true);
        }
        else if (accessMode == AccessMode.PRIMARY)
        {
            SetConfigBit(DConfig.AccMode1, value: true);
            SetConfigBit(DConfig.AccMode2, value: true);
        }
    }

    public AccessMode GetAccessModeDConfig()
    {
        var accessMode1 = GetConfigBit(DConfig.AccMode1);
        var accessMode2 = GetConfigBit(DConfig.AccMode2);
        // Inverse of SetAccessModeDConfig; with both bits set, for example a word of 49152, the
        // mode reads as PRIMARY.
        return (accessMode1, accessMode2) switch
        {
            (false, false) => AccessMode.BASIC,
            (true, false) => AccessMode.ADVANCED,
            (false, true) => AccessMode.SERVICE,
            _ => AccessMode.PRIMARY,
        };
    }

    /// <summary>
    /// Each flag is written only when its parameter is found on the method; a flag whose parameter
    /// is missing keeps its earlier state.
    /// </summary>
    public void SetValueDConfig(Instructions.InstructionSets.Methods.Method method)
    {
        SetConfigBit(DConfig.Gstat, method.IsGalvanostaticMethod);
        //check mode
        if (method.GetParameter(ParameterID.PID_Mode, searchByName: false) is MethodModeParameter { } mode)
        {
            // A PRIMARY-access method always clears SpeedMode, whatever the mode parameter says.
            if (method.AccessMode == AccessMode.PRIMARY)
                SetConfigBit(DConfig.SpeedMode, value: false);
            else
                SetConfigBit(DConfig.SpeedMode, mode.SpeedMode);
        }

        if (
            method.GetParameter(ParameterID.PID_BiPotentioStat, searchByName: false) is GarteniaSubListParameter
            { } biStatGalv
        )
            SetConfigBit(DConfig.BiStat, biStatGalv.Value);
        // Any selection other than the first entry sets BiStatScan.
        if (
            method.GetParameter(ParameterID.PID_BiPotentioStat_Mode, searchByName: false) is GarteniaOrdinalParameter
            { } biStatModeGalv
        )
            SetConfigBit(DConfig.BiStatScan, biStatModeGalv.SelectedIndex != 0);
        if (
            method.GetParameter(ParameterID.PID_IrFeedback, searchByName: false) is GarteniaSubListParameter
            { } irCompGalv
        )
            SetConfigBit(DConfig.IRfeedback, irCompGalv.Value);

        // The working-electrode sources are tried in this order, and only the first active one is
        // used; the 32-channel option sets WE alone and leaves WEAll unchanged.
        if (
            method.GetParameter(ParameterID.PID_WE04, searchByName: false) is GarteniaBoolParameter { IsActiveParameter: true } isWE04
        )
        {
            SetConfigBit(DConfig.WE, isWE04.Value);
            SetConfigBit(DConfig.WEAll, isWE04.Value);
        }
        else if (
            method.GetParameter(ParameterID.PID_MeasureAllWe, searchByName: false) is GarteniaBoolParameter { IsActiveParameter: true} isMeasureAllWe
        )
        {
            SetConfigBit(DConfig.WE, isMeasureAllWe.Value);
            SetConfigBit(DConfig.WEAll, isMeasureAllWe.Value);
        }
        else if(
            method.GetParameter(ParameterID.PID_We32AllChannels, searchByName: false) is GarteniaBoolParameter { IsActiveParameter: true} isWE32
            )
        {
            SetConfigBit(DConfig.WE, isWE32.Value);
        }


        // Unlike the WE sources, the module flags are copied whether or not their parameters are
        // active.
        if (
            method.GetParameter(ParameterID.PID_Modules_Pda, searchByName: false) is GarteniaBoolParameter isModulesPDA
        )
            SetConfigBit(DConfig.ModulesPDA, isModulesPDA.Value);
        if (
            method.GetParameter(ParameterID.PID_Modules_Sync, searchByName: false) is GarteniaBoolParameter isModulesSync
        )
            SetConfigBit(DConfig.ModulesSync, isModulesSync.Value);
    }

    public override Dictionary<string, string> GatherProperties(
        string? prefix = null,
        string? suffix = null
    )
    {
        // Saves the whole word as decimal text; for example, Gstat plus AccMode2 gives 1 + 32768 =
        // "32769".
        return new Dictionary<string, string> { { GetKey(prefix, suffix), Value.ToString() ?? string.Empty } };
    }

    public override List<InvalidParameterValue> LoadProperties(
        Dictionary<string, string> properties,
        string? prefix = null,
        string? suffix = null
    )
    {
        {
            // A missing key leaves Config unchanged. Text that int.Parse rejects throws out of
            // this method instead of being reported, so the returned list is always empty.
            if (properties.TryGetValue(GetKey(prefix, suffix), out var value))
                Value = int.Parse(value);
        }
        return new List<InvalidParameterValue>();
    }

    public List<CommArrayEntry> CreateCommunicationArray(IGarteniaParameterSet method)
    {
        // Flags are refreshed first when a Method is passed; for any other parameter set, the
        // stored bits are sent as they are.
        if (method is Instructions.InstructionSets.Methods.Method m)
            SetValueDConfig(m);
        // The ushort cast keeps the low 16 bits, which hold every DConfig position.
        var communicationArray = new CommArrayEntry
        {
            lo1 = CommArrayID.CID_MethodConfig,
            hi1 = 0,
            Value = (ushort)Value,
        };
        return [communicationArray];
    }

    public override object DeepCopy()
    {
        return new DConfigParameter(p: this) { LowerBound = _lowerBound, UpperBound = _upperBound };
    }

    private int GetConfigInt()
    {
        // CopyTo packs bit 0 into the least significant bit, so with Gstat and WE set the result
        // is 1 + 256 = 257.
        var array = new int[1];
        Config.CopyTo(array, index: 0);
        return array[0];
    }

    private void SetConfigInt(int? value)
    {
        // A null value becomes a word of zero.
        Config = new BitArray([value.GetValueOrDefault()]);
    }

    private void SetConfigBit(DConfig index, bool value)
    {
        Config.Set(Convert.ToInt32(value: index), value);
    }

    private bool GetConfigBit(DConfig index)
    {
        return Config.Get(Convert.ToInt32(value: index));
    }

    /// <summary>
    /// Bit positions in the configuration word. FsMode, FloatPoint, HiResDac, FreeNotUsed and
    /// NoAveraging are changed only through Value in this class.
    /// </summary>
    private enum DConfig
    {
        Gstat = 0,
        SpeedMode = 1,
        FsMode = 2,
        FloatPoint = 3,
        WEAll = 4,
        BiStat = 5,
        BiStatScan = 6,
        ModulesPDA = 7,
        WE = 8,
        HiResDac = 9,
        FreeNotUsed = 10,
        ModulesSync = 11,
        IRfeedback = 12,
        NoAveraging = 13,
        AccMode1 = 14,
        AccMode2 = 15,
    }
}
