/*
 * Wraps the instrument's stored settings in AC and DC wrappers whose properties read and write
 * fields of the underlying data. The factory wrappers only pass values straight through. The
 * public DC wrapper splits its three 16-bit option words into helper objects with one boolean
 * property per bit, plus multi-bit fields for the WE32 count and the hi-sens type. Changes made
 * through those helpers stay in the helpers until GetDeviceSettingsPublicDataStructDC copies them
 * back, so callers must go through GetConfig to read an up-to-date structure. Derived flags such
 * as ExternalDeviceConnected and the hi-sens current range are computed on every read from the
 * current bits.
 */
using System;
using Entities.Devices.Enums;
using Entities.UtilityClasses;
using static Entities.UtilityClasses.BitFunctions;

namespace Entities.Devices.Settings.PublicVariables;

/// <summary>
/// This class serves as a structure for organizing data within a factory pattern that produces device settings for public variables.
/// </summary>
/// <param name="config">
/// The factory settings structure holding the AC and DC parts.
/// </param>
internal class DeviceSettingsFactory (DeviceSettingsFactoryDataStruct config)
{
    /// <summary>
    /// Holds the factory data given to the constructor; the AC and DC properties below read their
    /// parts from this field on every access.
    /// </summary>
    private DeviceSettingsFactoryDataStruct deviceSettingsFactoryDataStruct = config;

    /// <summary>
    /// Each read builds a new wrapper, so two reads of AC give two separate objects rather than one
    /// shared instance.
    /// </summary>
    public DeviceSettingsFactoryAC AC => new(deviceSettingsFactoryDataStruct.AC);

    public DeviceSettingsFactoryDC DC => new(deviceSettingsFactoryDataStruct.DC);
}
/// <summary>
/// A class used to store and manipulate device settings specifically for public variables related to AC configurations.
/// </summary>
/// <param name="config">
/// Represents the configuration structure containing determined settings for an AC device factory.
/// </param>
internal class DeviceSettingsFactoryAC(DeviceSettingsFactoryDataStructAC config)
{
    /// <summary>
    /// Every property of this wrapper reads or writes this field directly, with no range checks or
    /// bit decoding.
    /// </summary>
    private DeviceSettingsFactoryDataStructAC deviceSettingsFactoryDataStructAC = config;


    /// <summary>
    /// Passes the raw 16-bit AC options word through unchanged; no bit helper is built for it,
    /// unlike the public DC options.
    /// </summary>
    public UInt16 Options
    {
        get => deviceSettingsFactoryDataStructAC.options;
        set => deviceSettingsFactoryDataStructAC.options = value;
    }

    public UInt16 HF_np
    {
        get => deviceSettingsFactoryDataStructAC.hf_np;
        set => deviceSettingsFactoryDataStructAC.hf_np = value;
    }

    public UInt16 LF_np
    {
        get => deviceSettingsFactoryDataStructAC.lf_np;
        set => deviceSettingsFactoryDataStructAC.lf_np = value;
    }

    public UInt16 Synth_np
    {
        get => deviceSettingsFactoryDataStructAC.synth_np;
        set => deviceSettingsFactoryDataStructAC.synth_np = value;
    }
}
/// <summary>
/// Represents a class in the device factory used to configure and manage settings for DC public
/// variables related to a specific device. This class interacts with the configuration structure
/// containing various device-related parameters.
/// </summary>
/// <param name="config">
/// Represents the factory configuration structure for the DC part of the device.
/// </param>
internal class DeviceSettingsFactoryDC(DeviceSettingsFactoryDataStructDC config)
{
    /// <summary>
    /// Holds the DC factory data; all the properties below are plain pass-throughs to its fields.
    /// </summary>
    private DeviceSettingsFactoryDataStructDC deviceSettingsFactoryDataStructDC = config;

    public UInt16 Options
    {
        get => deviceSettingsFactoryDataStructDC.options;
        set => deviceSettingsFactoryDataStructDC.options = value;
    }

    /// <summary>
    /// HWoptions and HWoptions2 are exposed as whole words only; nothing in this class reads or
    /// sets individual bits in them.
    /// </summary>
    public UInt16 HWoptions
    {
        get => deviceSettingsFactoryDataStructDC.hwoptions;
        set => deviceSettingsFactoryDataStructDC.hwoptions = value;
    }

    public UInt16 HWoptions2
    {
        get => deviceSettingsFactoryDataStructDC.hwoptions2;
        set => deviceSettingsFactoryDataStructDC.hwoptions2 = value;
    }

    /// <summary>
    /// MaxRate is the only int here; every other field in this wrapper is a 16-bit unsigned value.
    /// </summary>
    public int MaxRate
    {
        get => deviceSettingsFactoryDataStructDC.maxrate;
        set => deviceSettingsFactoryDataStructDC.maxrate = value;
    }

    public UInt16 Irq_limit
    {
        get => deviceSettingsFactoryDataStructDC.irq_limit;
        set => deviceSettingsFactoryDataStructDC.irq_limit = value;
    }

    public UInt16 Plot_online_max
    {
        get => deviceSettingsFactoryDataStructDC.plot_online_max;
        set => deviceSettingsFactoryDataStructDC.plot_online_max = value;
    }

    public UInt16 T1default
    {
        get => deviceSettingsFactoryDataStructDC.t1default;
        set => deviceSettingsFactoryDataStructDC.t1default = value;
    }
}
/// <summary>
/// Represents the settings structure containing values for enabling or configuring
/// public device settings in a DC application, encompassing configuration parameters
/// specific to device settings and distinct functionalities.
/// </summary>
internal class DeviceSettingsPublic
{
    /// <summary>
    /// Built once in the constructor and never replaced, so callers edit settings through these two
    /// objects and later collect the result with GetConfig.
    /// </summary>
    public readonly DeviceSettingsPublicAC AC;
    public readonly DeviceSettingsPublicDC DC;

    /// <summary>
    /// Initializes an instance of the <see cref="DeviceSettingsPublic"/> class using the specified configuration settings.
    /// </summary>
    /// <param name="config">
    /// An instance of <see cref="DeviceSettingsPublicDataStruct"/> containing the configuration data
    /// used to initialize the public device settings, including AC and DC configurations.
    /// </param>
    public DeviceSettingsPublic(DeviceSettingsPublicDataStruct config)
    {
        // The DC wrapper decodes its option words into helper objects here, so any later change to
        // the config argument's fields does not show up in DC.
        AC = new DeviceSettingsPublicAC(config.AC);
        DC = new DeviceSettingsPublicDC(config.DC);
    }

    /// <summary>
    /// Retrieves the configuration data for public device settings, including both AC and DC structures.
    /// </summary>
    /// <returns>
    /// A <see cref="DeviceSettingsPublicDataStruct"/> instance containing the public device settings
    /// for the AC and DC configurations.
    /// </returns>
    public DeviceSettingsPublicDataStruct GetConfig()
    {
        // Builds a fresh structure on each call; the DC half is rebuilt from the helper objects,
        // so bit changes made since construction are included.
        return new DeviceSettingsPublicDataStruct()
        {
            AC = GetDeviceSettingsPublicDataStructAC(),
            DC = GetDeviceSettingsPublicDataStructDC()
        };
    }

    /// <summary>
    /// Returns the AC wrapper's field as it is, because the AC side keeps no separate helper state
    /// that would need writing back.
    /// </summary>
    private DeviceSettingsPublicDataStructAC GetDeviceSettingsPublicDataStructAC()
    {
        return AC.GetDeviceSettingsPublicDataStructAC();
    }

    /// <summary>
    /// Calls the DC wrapper's getter, which first copies the three option helpers back into its
    /// structure before returning it.
    /// </summary>
    private DeviceSettingsPublicDataStructDC GetDeviceSettingsPublicDataStructDC()
    {
        return DC.GetDeviceSettingsPublicDataStructDC();
    }
}
/// <summary>
/// Represents device public settings for the AC configuration.
/// This class encapsulates the properties and logic required to manage AC-specific settings
/// such as options, maximum repeat values, and maximum gain repeat values.
/// </summary>
/// <param name="config">
/// Contains the initial or updated configuration data structure used to populate AC-specific public device settings.
/// </param>
internal class DeviceSettingsPublicAC (DeviceSettingsPublicDataStructAC config)
{
    /// <summary>
    /// The single store for the AC settings; the properties below and
    /// GetDeviceSettingsPublicDataStructAC all read this same field.
    /// </summary>
    private DeviceSettingsPublicDataStructAC deviceSettingsPublicDataStructAC = config;

    /// <summary>
    /// Retrieves the public device settings data structure for AC configurations.
    /// </summary>
    /// <returns>
    /// A <see cref="DeviceSettingsPublicDataStructAC"/> object containing the AC device-specific
    /// public settings associated with the object instance or configuration.
    /// </returns>
    public DeviceSettingsPublicDataStructAC GetDeviceSettingsPublicDataStructAC()
    {
        // Needs no write-back step, because Options, Max_repeat and Max_gainrepeat write straight
        // into this field.
        return deviceSettingsPublicDataStructAC;
    }

    public UInt16 Options
    {
        get => deviceSettingsPublicDataStructAC.options;
        set => deviceSettingsPublicDataStructAC.options = value;
    }

    public UInt16 Max_repeat
    {
        get => deviceSettingsPublicDataStructAC.max_repeat;
        set => deviceSettingsPublicDataStructAC.max_repeat = value;
    }

    public UInt16 Max_gainrepeat
    {
        get => deviceSettingsPublicDataStructAC.max_gainrepeat;
        set => deviceSettingsPublicDataStructAC.max_gainrepeat = value;
    }
}
/// <summary>
/// Represents an individual device instance with public DC settings management functionality.
/// This class encapsulates user-configurable settings for the device, including options,
/// user options, and extra options for enhanced operation derived from a provided configuration structure.
/// </summary>
internal class DeviceSettingsPublicDC
{
    /// <summary>
    /// The numeric settings below live directly in ds, but its three option words go stale as soon
    /// as a helper object is changed, until GetDeviceSettingsPublicDataStructDC runs.
    /// </summary>
    private DeviceSettingsPublicDataStructDC ds;
    /// <summary>
    /// The three helpers are public fields, so callers can replace them outright; the getter below
    /// reads whichever objects are assigned at the time it runs.
    /// </summary>
    public DeviceSettingsPublicDCOptions DcOptions;
    public DeviceSettingsPublicDCUserOptions DcUserOptions;
    public DeviceSettingsPublicDCExtraOptions DcExtraOptions;

    public DeviceSettingsPublicDC(DeviceSettingsPublicDataStructDC deviceSettingsPublicDataStructDC)
    {
        ds = deviceSettingsPublicDataStructDC;
        // Each helper keeps its own copy of one 16-bit word; flipping a bit through a helper does
        // not touch ds.options.
        DcOptions = new DeviceSettingsPublicDCOptions(ds.options);
        DcUserOptions = new DeviceSettingsPublicDCUserOptions(ds.userOptions);
        DcExtraOptions = new DeviceSettingsPublicDCExtraOptions(ds.extraOptions);
    }

    /// <summary>
    /// This is the only place the helper words go back into ds, so callers must use it, or
    /// DeviceSettingsPublic.GetConfig, to see option changes.
    /// </summary>
    public DeviceSettingsPublicDataStructDC GetDeviceSettingsPublicDataStructDC()
    {
        ds.options = DcOptions.GetOptions();
        ds.userOptions = DcUserOptions.GetUserOptions();
        ds.extraOptions = DcExtraOptions.GetExtraOptions();
        return ds;
    }

    /// <summary>
    /// These numeric properties write ds directly, unlike the option bits, so they need no
    /// write-back step.
    /// </summary>
    public UInt16 ICEclamp
    {
        get => ds.ICEclamp;
        set => ds.ICEclamp = value;
    }

    public UInt16 Iunl
    {
        get => ds.Iunl;
        set => ds.Iunl = value;
    }

    public UInt16 Emaxclamp
    {
        get => ds.Emaxclamp;
        set => ds.Emaxclamp = value;
    }

    public UInt16 ECEmax
    {
        get => ds.ECEmax;
        set => ds.ECEmax = value;
    }

    public UInt16 IWEmax
    {
        get => ds.IWEmax;
        set => ds.IWEmax = value;
    }

    public UInt16 Ext1max
    {
        get => ds.Ext1max;
        set => ds.Ext1max = value;
    }

    public UInt16 AlarmDisconnect
    {
        get => ds.alarmdisconnect;
        set => ds.alarmdisconnect = value;
    }

    /// <summary>
    /// True when either the WE32 bit (bit 9 of options) or the WE4 bit (bit 8 of extra options) is
    /// set; for example options 0x0200 with extra options 0 gives true.
    /// </summary>
    public bool ExternalDeviceConnected
    {
        get =>  DcOptions.Options_WE32 || DcExtraOptions.ExtraOptions_We04Enabled;
    }

    public bool We32Enabled
    {
        get => DcOptions.Options_WE32;
    }

    public bool We32HiSensConnected
    {
        get => GetWe32HiSens();
    }

    /// <summary>
    /// Reports hi-sens only when the WE32 option bit is set; with WE32 off, hi-sens bits left in
    /// extra options are ignored and false is returned.
    /// </summary>
    private bool GetWe32HiSens()
    {
        if (We32Enabled)
        {
            return DcExtraOptions.ExtraOptions_HiSens32Enabled;
        }

        return false;
    }

    /// <summary>
    /// Unlike We32HiSensConnected, this does not check the WE32 bit; it always returns a range, and
    /// falls back to the 1nA range when no hi-sens type is set.
    /// </summary>
    public CurrentRange We32HiSensCurrentRange
    {
        get
        {
            return DcExtraOptions.GetExtraOptions_HiSens32CurrentRange();
        }
        
    }
}
/// <summary>
/// Represents the extra options for the DC settings of a device, encapsulating a bit-flag configuration.
/// </summary>
internal class DeviceSettingsPublicDCExtraOptions
{
    /// <summary>
    /// The raw extra-options word; its accessors change only the bits they name, and the bits
    /// between those fields are kept as they are.
    /// </summary>
    private UInt16 ExtraOptions;

    /// <summary>
    /// Represents advanced configuration options for a DC device used in public application environments.
    /// Contains extra settings that are specific to user-level configurations in the publicly exposed device framework.
    /// </summary>
    public DeviceSettingsPublicDCExtraOptions(UInt16 userOptions)
    {
        ExtraOptions = userOptions;
    }

    public UInt16 GetExtraOptions()
    {
        return ExtraOptions;
    }

    /// <summary>
    /// Bit positions in the extra-options word: bits 0 to 2 hold a 3-bit WE32 count, bits 4 and 5 a
    /// 2-bit hi-sens code, and bit 8 the WE4 flag.
    /// </summary>
    private enum Bits_ExtraOptions
    {
        eop_WE32_0 = 0,
        eop_WE32_1 = 1,
        eop_WE32_2 = 2,
        eop_HiSens32_0 = 4,
        eop_HiSens32_1 = 5,
        eop_WE4 = 8,
    }

    /// <summary>
    /// Reads or writes only bit 8; SetBit returns a new word, which is why the result is assigned
    /// back to ExtraOptions.
    /// </summary>
    public Boolean ExtraOptions_We04Enabled {
        get => GetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_WE4);
        set => ExtraOptions = BitFunctions.SetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_WE4, value);
    }
    
    
    /// <summary>
    /// Packs a count of 0 to 7 into bits 0 to 2; the getter and setter move bits one by one instead
    /// of shifting and masking.
    /// </summary>
    public UInt16 ExtraOptions_NumberOfConnectedWe32 {
        get => GetExtraOptions_NumberOfConnectedWe32();
        set => SetExtraOptions_NumberOfConnectedWe32(value);
    }
    
    /// <summary>
    /// Copies bits 0 to 2 of ExtraOptions into bits 0 to 2 of a zeroed result; for example
    /// ExtraOptions 0x0105 has bits 0 and 2 set, which gives 5, and the WE4 bit 8 is left out.
    /// </summary>
    private UInt16 GetExtraOptions_NumberOfConnectedWe32()
    {
        UInt16 numberOfSensorsConnected = 0;

        var Bit1 = BitFunctions.GetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_WE32_0);
        var Bit2 = BitFunctions.GetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_WE32_1);
        var Bit3 = BitFunctions.GetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_WE32_2);

        numberOfSensorsConnected = BitFunctions.SetBit(numberOfSensorsConnected, 0, Bit1);
        numberOfSensorsConnected = BitFunctions.SetBit(numberOfSensorsConnected, 1, Bit2);
        numberOfSensorsConnected = BitFunctions.SetBit(numberOfSensorsConnected, 2, Bit3);

        return numberOfSensorsConnected;
    }

    /// <summary>
    /// Only the low three bits of value are stored, so larger values wrap silently: 9 (binary 1001)
    /// stores 1, and 8 stores 0.
    /// </summary>
    private void SetExtraOptions_NumberOfConnectedWe32(UInt16 value)
    {
        var Bit1 = BitFunctions.GetBit(value, 0);
        var Bit2 = BitFunctions.GetBit(value, 1);
        var Bit3 = BitFunctions.GetBit(value, 2);

        // The three bits are written one at a time, so bits 3 and up of ExtraOptions stay as they
        // were.
        ExtraOptions = BitFunctions.SetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_WE32_0, Bit1);
        ExtraOptions = BitFunctions.SetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_WE32_1, Bit2);
        ExtraOptions = BitFunctions.SetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_WE32_2, Bit3);
    }

    /// <summary>
    /// Decodes the two hi-sens bits into a type and reports true when that type's integer value is
    /// non-zero.
    /// </summary>
    public Boolean ExtraOptions_HiSens32Enabled
    {
        get => (int)GetExtraOptions_We32HiSensType() != 0;
    }
    
    public UInt16 ExtraOptions_HiSens32Values
    {
        get => GetExtraOptions_HiSens32Values();
        set => SetExtraOptions_HiSens32Values(value);
    }

    /// <summary>
    /// Moves bits 4 and 5 down to bits 0 and 1, giving a code from 0 to 3; for example ExtraOptions
    /// 0x0020 (only bit 5 set) gives 2.
    /// </summary>
    private UInt16 GetExtraOptions_HiSens32Values()
    {
        UInt16 HiSens32Values = 0;

        var Bit1 = BitFunctions.GetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_HiSens32_0);
        var Bit2 = BitFunctions.GetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_HiSens32_1);

        HiSens32Values = BitFunctions.SetBit(HiSens32Values, 0, Bit1);
        HiSens32Values = BitFunctions.SetBit(HiSens32Values, 1, Bit2);

        return HiSens32Values;
    }

    /// <summary>
    /// Stores only bits 0 and 1 of value into bits 4 and 5, so 6 (binary 110) stores 2, and every
    /// other extra-option bit is kept.
    /// </summary>
    void SetExtraOptions_HiSens32Values(UInt16 value)
    {
        var Bit1 = BitFunctions.GetBit(value, 0);
        var Bit2 = BitFunctions.GetBit(value, 1);

        ExtraOptions = BitFunctions.SetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_HiSens32_0, Bit1);
        ExtraOptions = BitFunctions.SetBit(ExtraOptions, (byte)Bits_ExtraOptions.eop_HiSens32_1, Bit2);
    }

    /// <summary>
    /// Maps the 2-bit code to a type: 1 to 1nA, 2 to 100pA and 3 to 10pA; code 0 is the only code
    /// that reaches the default branch.
    /// </summary>
    public Entities.Devices.Enums.DeviceProperties.TypeHiSens32 GetExtraOptions_We32HiSensType()
    {
        switch (ExtraOptions_HiSens32Values)
        {
            case 1:
                return DeviceProperties.TypeHiSens32.TypeHiSens32_1nA;
            case 2:
                return DeviceProperties.TypeHiSens32.TypeHiSens32_100pA;
            case 3:
                return DeviceProperties.TypeHiSens32.TypeHiSens32_10pA;
             default:
                return DeviceProperties.TypeHiSens32.TypeHiSens32_None;
        }
    }

    /// <summary>
    /// Turns the decoded type into a current range; for example code 2 gives TypeHiSens32_100pA and
    /// then CR_D_100pA.
    /// </summary>
    public CurrentRange GetExtraOptions_HiSens32CurrentRange()
    {
        switch (GetExtraOptions_We32HiSensType())
        {
            case Entities.Devices.Enums.DeviceProperties.TypeHiSens32.TypeHiSens32_1nA:
                return CurrentRange.CR_D_1nA;
            case Entities.Devices.Enums.DeviceProperties.TypeHiSens32.TypeHiSens32_100pA:
                return CurrentRange.CR_D_100pA;
            case Entities.Devices.Enums.DeviceProperties.TypeHiSens32.TypeHiSens32_10pA:
                return CurrentRange.CR_D_10pA;
            // Reached when the code is 0, so a device with no hi-sens type still reports the 1nA
            // range; callers check ExtraOptions_HiSens32Enabled to tell these cases apart.
            default:
                return CurrentRange.CR_D_1nA;
        }
    }

}
/// <summary>
/// Represents the device configuration options specific to DC settings.
/// </summary>
internal class DeviceSettingsPublicDCOptions
{
    /// <summary>
    /// A bit-field variable used to store various binary option values
    /// related to device configuration settings.
    /// </summary>
    private UInt16 Options;

    /// <summary>
    /// Represents a configurational options class, used for storing and managing various toggles
    /// and settings related to device operation. This class provides properties to enable or
    /// disable specific behaviors or features, such as power mode, audio settings, and filtering options.
    /// </summary>
    public DeviceSettingsPublicDCOptions(UInt16 options)
    {
        // Keeps its own copy of the word; DeviceSettingsPublicDC reads it back through GetOptions
        // when it rebuilds its structure.
        Options = options;
    }

    public UInt16 GetOptions()
    {
        return Options;
    }

    /// <summary>
    /// All 16 bit positions are assigned, so every bit of the options word has an accessor below;
    /// for example the value 0x0200 means only opt_WE32 (bit 9) is set.
    /// </summary>
    private enum Bits_Options
    {
        opt_Env60hz = 0, //60/50hz
        opt_AudioOff = 1, //whistle off
        opt_ExtBiPot = 2, //ext' bipot
        opt_EDoubler = 3,
        opt_CompactStatPlus = 4, //stat++ & rejection (was stat+)
        opt_ACInput = 5, //a.c. mains
        opt_XR20V = 6, //20v
        opt_Booster = 7, //booster on
        opt_BoosterKind = 8, //booster (was qpot1 x10)  /on=new}
        opt_WE32 = 9, //WE32
        opt_Type2 = 10, //WE/TYPE II selector
        opt_Compact8V = 11, //8V
        opt_E50 = 12, //E50
        opt_FastScan = 13, //no longer used
        opt_BoosterType2 = 14, //2x booster (both params identical)
        opt_QuickScan = 15, //all bits unused after QS removed
    }

    /// <summary>
    /// Every property in this class follows the same pattern: the getter tests one bit, and the
    /// setter rebuilds the word with only that bit changed.
    /// </summary>
    public Boolean Options_Env60hz
    {
        get => GetBit(Options, (byte)Bits_Options.opt_Env60hz);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_Env60hz, value);
    }

    [Obsolete("Does not work on all devices")]
    public Boolean Options_AudioOff
    {
        get => GetBit(Options, (byte)Bits_Options.opt_AudioOff);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_AudioOff, value);
    }

    public Boolean Options_ExtBiPot
    {
        get => GetBit(Options, (byte)Bits_Options.opt_ExtBiPot);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_ExtBiPot, value);
    }

    public Boolean Options_EDoubler
    {
        get => GetBit(Options, (byte)Bits_Options.opt_EDoubler);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_EDoubler, value);
    }

    public Boolean Options_CompactStatPlus
    {
        get => GetBit(Options, (byte)Bits_Options.opt_CompactStatPlus);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_CompactStatPlus, value);
    }

    public Boolean Options_ACInput
    {
        get => GetBit(Options, (byte)Bits_Options.opt_ACInput);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_ACInput, value);
    }

    public Boolean Options_XR20V
    {
        get => GetBit(Options, (byte)Bits_Options.opt_XR20V);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_XR20V, value);
    }

    public Boolean Options_Booster
    {
        get => GetBit(Options, (byte)Bits_Options.opt_Booster);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_Booster, value);
    }

    public Boolean Options_BoosterKind
    {
        get => GetBit(Options, (byte)Bits_Options.opt_BoosterKind);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_BoosterKind, value);
    }

    /// <summary>
    /// Bit 9; DeviceSettingsPublicDC uses it for We32Enabled, for ExternalDeviceConnected, and to
    /// decide whether the hi-sens bits count at all.
    /// </summary>
    public Boolean Options_WE32
    {
        get => GetBit(Options, (byte)Bits_Options.opt_WE32);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_WE32, value);
    }

    public Boolean Options_Type2
    {
        get => GetBit(Options, (byte)Bits_Options.opt_Type2);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_Type2, value);
    }

    public Boolean Options_Compact8V
    {
        get => GetBit(Options, (byte)Bits_Options.opt_Compact8V);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_Compact8V, value);
    }

    public Boolean Options_E50
    {
        get => GetBit(Options, (byte)Bits_Options.opt_E50);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_E50, value);
    }

    /// <summary>
    /// Marked obsolete but still maps bit 13, so reading and writing it keeps that bit
    /// round-tripping through the stored word.
    /// </summary>
    [Obsolete("No longer supported")]
    public Boolean Options_FastScan
    {
        get => GetBit(Options, (byte)Bits_Options.opt_FastScan);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_FastScan, value);
    }

    public Boolean Options_BoosterType2
    {
        get => GetBit(Options, (byte)Bits_Options.opt_BoosterType2);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_BoosterType2, value);
    }

    [Obsolete("No longer supported")]
    public Boolean Options_QuickScan
    {
        get => GetBit(Options, (byte)Bits_Options.opt_QuickScan);
        set => Options = BitFunctions.SetBit(Options, (byte)Bits_Options.opt_QuickScan, value);
    }
}
/// <summary>
/// Represents a class responsible for handling device-specific public settings for DC
/// configuration, managing user options such as charge updates, measurement modes, and
/// other configurable properties for the device.
/// </summary>
internal class DeviceSettingsPublicDCUserOptions
{
    /// <summary>
    /// Holds the user-options word; only bits 0 to 8 have accessors, and bits 9 to 15 pass through
    /// GetUserOptions unchanged.
    /// </summary>
    private UInt16 UserOptions;

    /// <summary>
    /// Represents options related to the user-specific public settings for a device,
    /// most commonly used in contexts requiring configuration for direct current (DC) applications.
    /// </summary>
    public DeviceSettingsPublicDCUserOptions(UInt16 userOptions)
    {
        UserOptions = userOptions;
    }

    public UInt16 GetUserOptions()
    {
        return UserOptions;
    }

    /// <summary>
    /// Bit positions in the user-options word, one boolean flag per entry and no multi-bit fields.
    /// </summary>
    private enum Bits_UserOptions
    {
        uop_ChargeUpd = 0,
        uop_MEA = 1,
        uop_HighGstat = 2,
        uop_FloatingDef = 3,
        uop_XpHiPower = 4,
        uop_UseTemp = 5,
        uop_StackAnalyser = 6,
        uop_Ext50V = 7,
        uop_StackedConfig = 8,
    }

    /// <summary>
    /// The getter tests bit 0; the setter returns a new word with only that bit changed and stores
    /// it back, the same pattern the other user options follow.
    /// </summary>
    public Boolean UserOptions_ChargeUpdates
    {
        get => GetBit(UserOptions, (byte)Bits_UserOptions.uop_ChargeUpd);
        set => UserOptions = BitFunctions.SetBit(UserOptions, (byte)Bits_UserOptions.uop_ChargeUpd, value);
    }

    public Boolean UserOptions_MEA
    {
        get => GetBit(UserOptions, (byte)Bits_UserOptions.uop_MEA);
        set => UserOptions = BitFunctions.SetBit(UserOptions, (byte)Bits_UserOptions.uop_MEA, value);
    }

    public Boolean UserOptions_HighGstat
    {
        get => GetBit(UserOptions, (byte)Bits_UserOptions.uop_HighGstat);
        set => UserOptions = BitFunctions.SetBit(UserOptions, (byte)Bits_UserOptions.uop_HighGstat, value);
    }

    public Boolean UserOptions_FloatingDef
    {
        get => GetBit(UserOptions, (byte)Bits_UserOptions.uop_FloatingDef);
        set => UserOptions = BitFunctions.SetBit(UserOptions, (byte)Bits_UserOptions.uop_FloatingDef, value);
    }

    public Boolean UserOptions_XpHiPower
    {
        get => GetBit(UserOptions, (byte)Bits_UserOptions.uop_XpHiPower);
        set => UserOptions = BitFunctions.SetBit(UserOptions, (byte)Bits_UserOptions.uop_XpHiPower, value);
    }

    public Boolean UserOptions_UseTemp
    {
        get => GetBit(UserOptions, (byte)Bits_UserOptions.uop_UseTemp);
        set => UserOptions = BitFunctions.SetBit(UserOptions, (byte)Bits_UserOptions.uop_UseTemp, value);
    }

    public Boolean UserOptions_StackAnalyser
    {
        get => GetBit(UserOptions, (byte)Bits_UserOptions.uop_StackAnalyser);
        set => UserOptions = BitFunctions.SetBit(UserOptions, (byte)Bits_UserOptions.uop_StackAnalyser, value);
    }

    public Boolean UserOptions_Ext50V
    {
        get => GetBit(UserOptions, (byte)Bits_UserOptions.uop_Ext50V);
        set => UserOptions = BitFunctions.SetBit(UserOptions, (byte)Bits_UserOptions.uop_Ext50V, value);
    }

    /// <summary>
    /// Bit 8 is the highest user-option bit with an accessor; setting it to true on a zero word
    /// gives 0x0100.
    /// </summary>
    public Boolean UserOptions_StackedConfig
    {
        get => GetBit(UserOptions, (byte)Bits_UserOptions.uop_StackedConfig);
        set => UserOptions = BitFunctions.SetBit(UserOptions, (byte)Bits_UserOptions.uop_StackedConfig, value);
    }
}
