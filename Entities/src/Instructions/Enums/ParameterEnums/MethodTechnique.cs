/*
 * Lists every measurement technique, grouped by method family through the name prefixes LS, CV,
 * TR, EA, IM and CO. It converts a technique to each form the program needs: the device byte,
 * display text, a storage name for folder structures and a short abbreviation for tables and
 * charts. The byte code restarts at 0 in each family, so it identifies a technique only together
 * with its MethodType. EnumToStringStorage and NameToEnumType form a round trip for stored names.
 * Because linear sweep and cyclic voltammetry techniques share storage names, the reverse lookup
 * needs the MethodType to choose between them. Display text differs from stored names in several
 * places and cannot be fed back into NameToEnumType.
 */
using Entities.Enums;
using System;
using System.ComponentModel;
using System.Linq;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    /// The type of measurement technique used by the method.<br />
    /// Some configurations may be service locked
    /// </summary>
    public enum MethodTechnique
    {
        /// <summary>
        /// Standard Measurring Technique
        /// </summary>
        [Description("Standard")]
        MT_LS_STANDARD,

        /// <summary>
        /// Current averaging technique,
        /// may only be used with the high stability stability setting
        /// </summary>
        [Description("CurrentAveraging")]
        MT_LS_CURRAVG,

        /// <summary>
        /// True Linear technique
        /// </summary>
        [Description("TrueLinear")]
        MT_LS_TRUELIN,

        /// <summary>
        /// Galvanostatic technique
        /// </summary>
        /// <remarks>
        /// MeasConfig needs to be<br />
        /// <see cref="MethodMeasConfig.MMC_07"/> for potential from -20V to 20V<br />
        /// <see cref="MethodMeasConfig.MMC_09"/> for potentials from -5V to 5V
        /// </remarks>
        [Description("Galvanostatic")]
        MT_LS_GALV,

        /// <summary>
        /// MT_CV_STANDARD shares byte code 0, storage name "Standard" and abbreviation "Std" with
        /// MT_LS_STANDARD, and outside BASIC access it also shares the display text. Only the enum
        /// value and the MethodType tell them apart.
        /// </summary>
        [Description("Standard")]
        MT_CV_STANDARD,

        /// <summary>
        /// Mirrors MT_LS_CURRAVG: code 1, stored as "CurrentAveraging" and abbreviated "Iav".
        /// </summary>
        [Description("CurrentAveraging")]
        MT_CV_CURRAVG,

        /// <summary>
        /// Mirrors MT_LS_TRUELIN: code 2, stored as "TrueLinear" and abbreviated "True".
        /// </summary>
        [Description("TrueLinear")]
        MT_CV_TRUELIN,

        /// <summary>
        /// Mirrors MT_LS_GALV: code 3, stored as "Galvanostatic" and abbreviated "Galv", which is
        /// also the abbreviation of MT_CO_GALVANICCORROSION.
        /// </summary>
        [Description("Galvanostatic")]
        MT_CV_GALV,

        /// <summary>
        /// Chrono Amperometry measurement technique
        /// </summary>
        [Description("ChronoAmperometry")]
        MT_TR_CHRONOAMP,

        /// <summary>
        /// Chrono Potentiometry measurement technique
        /// </summary>
        [Description("ChronoPotentiometry")]
        MT_TR_CHRONOPOT,

        /// <summary>
        /// Chrono Mixed Mode measurement technique
        /// </summary>
        [Description("Mixed Mode")]
        MT_TR_MIXEDMODE,

        /// <summary>
        /// Electrochemical Noise measurement technique
        /// </summary>
        [Description("Electrochemical Noise")]
        MT_TR_ELECNOISE,
        
        /// <summary>
        /// CycliScan Technique
        /// </summary>
        [Description("CycliScan")]
        MT_TR_CYCLISCAN,
        
        /// <summary>
        /// Amperometric Detection Technique
        /// </summary>
        [Description("Amperometric Detection")]
        MT_EA_AMPDETECTION,

        /// <summary>
        /// Differential Pulse Technique
        /// </summary>
        [Description("Differential Pulse")]
        MT_EA_DIFFERENTIALPULSE,

        /// <summary>
        /// Square Wave Technique
        /// </summary>
        [Description("Square Wave")]
        MT_EA_SQUAREWAVE,

        /// <summary>
        /// Alternating Current-Voltammetry Measurement Technique
        /// </summary>
        [Description("AC Voltammetry")]
        MT_EA_ACVOLTAMMETRY,

        /// <summary>
        /// Potentiometric Stripping Analysis
        /// </summary>
        [Description("Potentiometric Stripping")]
        MT_EA_POTSTRIPPING,

        /// <summary>
        /// Alternating Current Detection Technique
        /// </summary>
        [Description("AC Detection")]
        MT_EA_ACDETECTION,

        /// <summary>
        /// Normal Pulse Technique
        /// </summary>
        [Description("Normal Pulse Voltammetry")]
        MT_EA_NORMALPULSEVOLTAMMETRY,

        /// <summary>
        /// Voltammetric Pulse Builder
        /// </summary>
        [Description("Voltammetric Pulse Builder")]
        MT_EA_VOLTAMMETRICPULSEBUILDER,

        /// <summary>
        /// AC Voltammetry with Chrono
        /// </summary>
        [Description("AC Voltammetry Chrono")]
        MT_EA_ACVOLTAMMETRY2,

        /// <summary>
        /// Standard Carbon Zimmer Potential stat EIS Technique
        /// </summary>
        [Description("Constant E")]
        MT_IM_CONSTANTE,

        /// <summary>
        /// Standard Carbon Zimmer Current stat EIS Technique
        /// </summary>
        [Description("Constant I")]
        MT_IM_CONSTANTI,

        /// <summary>
        /// Standard Carbon Zimmer Potential Scan stat EIS Technique
        /// </summary>
        [Description("Potential Scan")]
        MT_IM_POTENTIALSCAN,

        /// <summary>
        /// Standard Carbon Zimmer Current Scan stat EIS Technique
        /// </summary>
        [Description("Current Scan")]
        MT_IM_CURRENTSCAN,

        /// <summary>
        /// Eoc Monitor Technique
        /// </summary>
        /// <remarks>
        /// No Good Information found neither in documentation nor on the potentiostat
        /// </remarks>
        [Description("Eoc monitor")]
        MT_CO_EOCMONITOR,

        /// <summary>
        /// Polarization Resistance Technique
        /// </summary>
        [Description("Polarization Resistance")]
        MT_CO_POLARIZATIONRESISTANCE,

        /// <summary>
        /// Tafel Plot Technique
        /// </summary>
        [Description("Tafel Plot")]
        MT_CO_TAFELPLOT,

        /// <summary>
        /// Potentiodynamic Impedance Technique
        /// </summary>
        [Description("Potentiodynamic")]
        MT_CO_POTENTIODYNAMIC,

        /// <summary>
        /// Cyclic Polarization Technique
        /// </summary>
        [Description("Cyclic Polarization")]
        MT_CO_CYCLICPOLARIZATION,

        /// <summary>
        /// Galvanic Corrosion Technique
        /// </summary>
        [Description("Galvanic Corrosion")]
        MT_CO_GALVANICCORROSION,

        /// <summary>
        /// Corrosion Monitor Rate Technique
        /// </summary>
        [Description("Corrosion Rate Monitor")]
        MT_CO_CORROSIONRATEMONITOR
    }

    /// <summary>
    /// Extension for <see cref="MethodTechnique"/>
    /// </summary>
    public static class MethodTechniqueExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="MethodTechnique"/> enum type
        /// </summary>
        /// <param name="methodTechnique"></param>
        /// <returns></returns>
        public static byte EnumToByte(this MethodTechnique methodTechnique)
        {
            // Each family is numbered from 0 in declaration order, so codes repeat across
            // families. For example, MT_LS_TRUELIN, MT_TR_MIXEDMODE, MT_EA_SQUAREWAVE,
            // MT_IM_POTENTIALSCAN and MT_CO_TAFELPLOT all give 2, and the byte alone cannot tell
            // them apart; MethodType's own byte marks the family.
            switch (methodTechnique)
            {
                // MT_LS_STANDARD gives 0, the same value as the default branch.
                case MethodTechnique.MT_LS_STANDARD:
                    return 0;
                case MethodTechnique.MT_LS_CURRAVG:
                    return 1;
                case MethodTechnique.MT_LS_TRUELIN:
                    return 2;
                case MethodTechnique.MT_LS_GALV:
                    return 3;
                // The cyclic voltammetry techniques reuse the linear sweep codes 0 to 3 one for
                // one.
                case MethodTechnique.MT_CV_STANDARD:
                    return 0;
                case MethodTechnique.MT_CV_CURRAVG:
                    return 1;
                case MethodTechnique.MT_CV_TRUELIN:
                    return 2;
                case MethodTechnique.MT_CV_GALV:
                    return 3;
                // Transient techniques run from 0 to 4, with MT_TR_CYCLISCAN last at 4.
                case MethodTechnique.MT_TR_CHRONOAMP:
                    return 0;
                case MethodTechnique.MT_TR_CHRONOPOT:
                    return 1;
                case MethodTechnique.MT_TR_MIXEDMODE:
                    return 2;
                case MethodTechnique.MT_TR_ELECNOISE:
                    return 3;
                case MethodTechnique.MT_TR_CYCLISCAN:
                    return 4;
                // Electroanalysis techniques run from 0 to 8. MT_EA_ACVOLTAMMETRY2 takes 8 as the
                // last member, not 3 like MT_EA_ACVOLTAMMETRY.
                case MethodTechnique.MT_EA_AMPDETECTION:
                    return 0;
                case MethodTechnique.MT_EA_DIFFERENTIALPULSE:
                    return 1;
                case MethodTechnique.MT_EA_SQUAREWAVE:
                    return 2;
                case MethodTechnique.MT_EA_ACVOLTAMMETRY:
                    return 3;
                case MethodTechnique.MT_EA_POTSTRIPPING:
                    return 4;
                case MethodTechnique.MT_EA_ACDETECTION:
                    return 5;
                case MethodTechnique.MT_EA_NORMALPULSEVOLTAMMETRY:
                    return 6;
                case MethodTechnique.MT_EA_VOLTAMMETRICPULSEBUILDER:
                    return 7;
                case MethodTechnique.MT_EA_ACVOLTAMMETRY2:
                    return 8;
                // Impedance techniques take 0 to 3 in declaration order.
                case MethodTechnique.MT_IM_CONSTANTE:
                    return 0;
                case MethodTechnique.MT_IM_CONSTANTI:
                    return 1;
                case MethodTechnique.MT_IM_POTENTIALSCAN:
                    return 2;
                case MethodTechnique.MT_IM_CURRENTSCAN:
                    return 3;
                // Corrosion techniques take 0 to 6, from the EOC monitor to the corrosion rate
                // monitor.
                case MethodTechnique.MT_CO_EOCMONITOR:
                    return 0;
                case MethodTechnique.MT_CO_POLARIZATIONRESISTANCE:
                    return 1;
                case MethodTechnique.MT_CO_TAFELPLOT:
                    return 2;
                case MethodTechnique.MT_CO_POTENTIODYNAMIC:
                    return 3;
                case MethodTechnique.MT_CO_CYCLICPOLARIZATION:
                    return 4;
                case MethodTechnique.MT_CO_GALVANICCORROSION:
                    return 5;
                case MethodTechnique.MT_CO_CORROSIONRATEMONITOR:
                    return 6;
                // An undefined value is sent as 0, which in every family is the code of its first
                // technique.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the chosen methodname as text for the UI
        /// </summary>
        /// <param name="methodTechnique">Selected Technique (Enum)</param>
        /// <param name="accessMode">Accessmode of the UI for looking several mode up</param>
        /// <returns></returns>
        public static string EnumToStringDisplay(this MethodTechnique methodTechnique, AccessMode accessMode = AccessMode.BASIC)
        {
            // Most techniques have one fixed label; only the first technique of the linear sweep,
            // cyclic voltammetry and impedance families changes with accessMode. With the default
            // BASIC mode these show the family name, for example "Linear Sweep" for
            // MT_LS_STANDARD. In any other mode they show the technique name, "Standard" or
            // "Constant E".
            switch (methodTechnique)
            {
                case MethodTechnique.MT_LS_STANDARD:
                    {
                        // Any access mode other than BASIC, not only SERVICE, gets the technique
                        // name "Standard".
                        if (accessMode == AccessMode.BASIC)
                        { return "Linear Sweep"; }
                        return "Standard";
                    }
                // The remaining linear sweep and cyclic voltammetry cases return the same labels
                // for both families, so the label alone does not show the family.
                case MethodTechnique.MT_LS_CURRAVG:
                    return "Current Averaging";
                case MethodTechnique.MT_LS_TRUELIN:
                    return "True Linear";
                case MethodTechnique.MT_LS_GALV:
                    return "Galvanostatic";
                case MethodTechnique.MT_CV_STANDARD:
                    {
                        // As with linear sweep, BASIC shows the family name "Cyclic Voltammetry"
                        // and other modes show "Standard".
                        if (accessMode == AccessMode.BASIC)
                        { return "Cyclic Voltammetry"; }
                        return "Standard";
                    }
                case MethodTechnique.MT_CV_CURRAVG:
                    return "Current Averaging";
                case MethodTechnique.MT_CV_TRUELIN:
                    return "True Linear";
                case MethodTechnique.MT_CV_GALV:
                    return "Galvanostatic";
                case MethodTechnique.MT_TR_CHRONOAMP:
                    return "ChronoAmperometry";
                case MethodTechnique.MT_TR_CHRONOPOT:
                    return "ChronoPotentiometry";
                case MethodTechnique.MT_TR_MIXEDMODE:
                    return "Mixed Mode";
                case MethodTechnique.MT_TR_ELECNOISE:
                    return "Electrochemical Noise";
                // The display label "Cycli Scan" has a space, while the storage name is
                // "CycliScan". Likewise, "Current Averaging" and "True Linear" differ from their
                // stored forms. Display text therefore must not be passed to NameToEnumType, which
                // would return MT_LS_STANDARD for these labels.
                case MethodTechnique.MT_TR_CYCLISCAN:
                    return "Cycli Scan";
                case MethodTechnique.MT_EA_AMPDETECTION:
                    return "Amperometric Detection";
                case MethodTechnique.MT_EA_DIFFERENTIALPULSE:
                    return "Differential Pulse";
                case MethodTechnique.MT_EA_SQUAREWAVE:
                    return "Square Wave";
                case MethodTechnique.MT_EA_ACVOLTAMMETRY:
                    return "AC Voltammetry";
                case MethodTechnique.MT_EA_POTSTRIPPING:
                    return "Potentiometric Stripping";
                case MethodTechnique.MT_EA_ACDETECTION:
                    return "AC Detection";
                case MethodTechnique.MT_EA_NORMALPULSEVOLTAMMETRY:
                    return "Normal Pulse Voltammetry";
                case MethodTechnique.MT_EA_VOLTAMMETRICPULSEBUILDER:
                    return "Voltammetric Pulse Builder";
                case MethodTechnique.MT_EA_ACVOLTAMMETRY2:
                    return "AC Voltammetry Chrono";
                case MethodTechnique.MT_IM_CONSTANTE:
                    {
                        // BASIC mode shows "Impedance" here; other modes show "Constant E", which
                        // equals the stored name.
                        if (accessMode == AccessMode.BASIC)
                        { return "Impedance"; }
                        return "Constant E";
                    }
                case MethodTechnique.MT_IM_CONSTANTI:
                    return "Constant I";
                case MethodTechnique.MT_IM_POTENTIALSCAN:
                    return "Potential Scan";
                case MethodTechnique.MT_IM_CURRENTSCAN:
                    return "Current Scan";
                case MethodTechnique.MT_CO_EOCMONITOR:
                    return "Eoc monitor";
                case MethodTechnique.MT_CO_POLARIZATIONRESISTANCE:
                    return "Polarization Resistance";
                case MethodTechnique.MT_CO_TAFELPLOT:
                    return "Tafel Plot";
                case MethodTechnique.MT_CO_POTENTIODYNAMIC:
                    return "Potentiodynamic";
                case MethodTechnique.MT_CO_CYCLICPOLARIZATION:
                    return "Cyclic Polarization";
                case MethodTechnique.MT_CO_GALVANICCORROSION:
                    return "Galvanic Corrosion";
                case MethodTechnique.MT_CO_CORROSIONRATEMONITOR:
                    return "Corrosion Rate Monitor";
                // Values with no case get a fixed placeholder instead of an exception, unlike
                // EnumToStringStorage.
                default:
                    return "Unknown Method Technique";
            }
        }

        /// <summary>
        /// Returns the enum type as name, for use in folder structures. Should the name ever change, this method needs to be changes too!
        /// </summary>
        /// <param name="methodTechnique">Selected Technique (Enum)</param>
        /// <returns></returns>
        public static string EnumToStringStorage(this MethodTechnique methodTechnique)
        {
            // NameToEnumType reads these names back, so a name changed here must be changed in the
            // matching case there, or it will come back as MT_LS_STANDARD. Some names contain
            // spaces, such as "Mixed Mode", and many equal the display text. The first four linear
            // sweep and cyclic voltammetry names drop the spaces their display labels use.
            switch (methodTechnique)
            {
                // Linear sweep and cyclic voltammetry techniques share these four names, so a
                // stored name alone does not tell the families apart; the MethodType passed to
                // NameToEnumType decides.
                case MethodTechnique.MT_LS_STANDARD:
                    return "Standard";
                case MethodTechnique.MT_LS_CURRAVG:
                    return "CurrentAveraging";
                case MethodTechnique.MT_LS_TRUELIN:
                    return "TrueLinear";
                case MethodTechnique.MT_LS_GALV:
                    return "Galvanostatic";
                case MethodTechnique.MT_CV_STANDARD:
                    return "Standard";
                case MethodTechnique.MT_CV_CURRAVG:
                    return "CurrentAveraging";
                case MethodTechnique.MT_CV_TRUELIN:
                    return "TrueLinear";
                case MethodTechnique.MT_CV_GALV:
                    return "Galvanostatic";
                case MethodTechnique.MT_TR_CHRONOAMP:
                    return "ChronoAmperometry";
                case MethodTechnique.MT_TR_CHRONOPOT:
                    return "ChronoPotentiometry";
                case MethodTechnique.MT_TR_MIXEDMODE:
                    // "Mixed Mode" and "Electrochemical Noise" keep their spaces here, so
                    // NameToEnumType matches them only with those spaces.
                    return "Mixed Mode";
                case MethodTechnique.MT_TR_ELECNOISE:
                    return "Electrochemical Noise";
                case MethodTechnique.MT_TR_CYCLISCAN:
                    return "CycliScan";
                case MethodTechnique.MT_EA_AMPDETECTION:
                    return "Amperometric Detection";
                case MethodTechnique.MT_EA_DIFFERENTIALPULSE:
                    return "Differential Pulse";
                case MethodTechnique.MT_EA_SQUAREWAVE:
                    return "Square Wave";
                case MethodTechnique.MT_EA_ACVOLTAMMETRY:
                    return "AC Voltammetry";
                case MethodTechnique.MT_EA_POTSTRIPPING:
                    return "Potentiometric Stripping";
                case MethodTechnique.MT_EA_ACDETECTION:
                    return "AC Detection";
                case MethodTechnique.MT_EA_NORMALPULSEVOLTAMMETRY:
                    return "Normal Pulse Voltammetry";
                case MethodTechnique.MT_EA_VOLTAMMETRICPULSEBUILDER:
                    return "Voltammetric Pulse Builder";
                case MethodTechnique.MT_EA_ACVOLTAMMETRY2:
                    return "AC Voltammetry Chrono";
                case MethodTechnique.MT_IM_CONSTANTE:
                    return "Constant E";
                case MethodTechnique.MT_IM_CONSTANTI:
                    return "Constant I";
                case MethodTechnique.MT_IM_POTENTIALSCAN:
                    return "Potential Scan";
                case MethodTechnique.MT_IM_CURRENTSCAN:
                    return "Current Scan";
                case MethodTechnique.MT_CO_EOCMONITOR:
                    return "Eoc monitor";
                case MethodTechnique.MT_CO_POLARIZATIONRESISTANCE:
                    return "Polarization Resistance";
                case MethodTechnique.MT_CO_TAFELPLOT:
                    return "Tafel Plot";
                case MethodTechnique.MT_CO_POTENTIODYNAMIC:
                    return "Potentiodynamic";
                case MethodTechnique.MT_CO_CYCLICPOLARIZATION:
                    return "Cyclic Polarization";
                case MethodTechnique.MT_CO_GALVANICCORROSION:
                    return "Galvanic Corrosion";
                case MethodTechnique.MT_CO_CORROSIONRATEMONITOR:
                    return "Corrosion Rate Monitor";
                // An undefined value throws ArgumentOutOfRangeException instead of producing a
                // name, so no storage name is built for an unknown technique.
                default:
                    throw new ArgumentOutOfRangeException($"Could not find string for {methodTechnique}");
            }
        }

        /// <summary>
        /// Returns the corresponding enum type from a string type
        /// </summary>
        /// <param name="methodName">SSelected Technique (string)</param>
        /// <param name="methodType">The Methodtype Linear Sweep/Cyclic Voltammetry determines the return value</param>
        /// <returns></returns>
        public static MethodTechnique NameToEnumType(this string methodName, MethodType methodType)
        {
            // The switch compares the whole string with ordinal, case-sensitive equality, so only
            // the exact names produced by EnumToStringStorage match. A null, differently cased or
            // display-form name falls to the default.
            switch (methodName)
            {
                // For the four shared names, only MethodType.MTP_LS selects the linear sweep
                // member; every other MethodType, including the transient or corrosion types,
                // selects the cyclic voltammetry member. For example, "Galvanostatic" gives
                // MT_LS_GALV with MTP_LS and MT_CV_GALV with MTP_IM.
                case "Standard":
                    return (methodType != MethodType.MTP_LS)
                        ? MethodTechnique.MT_CV_STANDARD : MethodTechnique.MT_LS_STANDARD;
                case "CurrentAveraging":
                    return (methodType != MethodType.MTP_LS)
                        ? MethodTechnique.MT_CV_CURRAVG : MethodTechnique.MT_LS_CURRAVG;
                case "TrueLinear":
                    return (methodType != MethodType.MTP_LS)
                        ? MethodTechnique.MT_CV_TRUELIN : MethodTechnique.MT_LS_TRUELIN;
                case "Galvanostatic":
                    return (methodType != MethodType.MTP_LS)
                        ? MethodTechnique.MT_CV_GALV : MethodTechnique.MT_LS_GALV;
                // The remaining names each identify one technique, so methodType is ignored for
                // them.
                case "ChronoAmperometry":
                    return MethodTechnique.MT_TR_CHRONOAMP;
                case "ChronoPotentiometry":
                    return MethodTechnique.MT_TR_CHRONOPOT;
                case "Mixed Mode":
                    return MethodTechnique.MT_TR_MIXEDMODE;
                case "Electrochemical Noise":
                    return MethodTechnique.MT_TR_ELECNOISE;
                case "CycliScan":
                    return MethodTechnique.MT_TR_CYCLISCAN;
                case "Amperometric Detection":
                    return MethodTechnique.MT_EA_AMPDETECTION;
                case "Differential Pulse":
                    return MethodTechnique.MT_EA_DIFFERENTIALPULSE;
                case "Square Wave":
                    return MethodTechnique.MT_EA_SQUAREWAVE;
                case "AC Voltammetry":
                    return MethodTechnique.MT_EA_ACVOLTAMMETRY;
                case "Potentiometric Stripping":
                    return MethodTechnique.MT_EA_POTSTRIPPING;
                case "AC Detection":
                    return MethodTechnique.MT_EA_ACDETECTION;
                case "Normal Pulse Voltammetry":
                    return MethodTechnique.MT_EA_NORMALPULSEVOLTAMMETRY;
                case "Voltammetric Pulse Builder":
                    return MethodTechnique.MT_EA_VOLTAMMETRICPULSEBUILDER;
                case "AC Voltammetry Chrono":
                    return MethodTechnique.MT_EA_ACVOLTAMMETRY2;
                case "Constant E":
                    return MethodTechnique.MT_IM_CONSTANTE;
                case "Constant I":
                    return MethodTechnique.MT_IM_CONSTANTI;
                case "Potential Scan":
                    return MethodTechnique.MT_IM_POTENTIALSCAN;
                case "Current Scan":
                    return MethodTechnique.MT_IM_CURRENTSCAN;
                case "Eoc monitor":
                    return MethodTechnique.MT_CO_EOCMONITOR;
                case "Polarization Resistance":
                    return MethodTechnique.MT_CO_POLARIZATIONRESISTANCE;
                case "Tafel Plot":
                    return MethodTechnique.MT_CO_TAFELPLOT;
                case "Potentiodynamic":
                    return MethodTechnique.MT_CO_POTENTIODYNAMIC;
                case "Cyclic Polarization":
                    return MethodTechnique.MT_CO_CYCLICPOLARIZATION;
                case "Galvanic Corrosion":
                    return MethodTechnique.MT_CO_GALVANICCORROSION;
                case "Corrosion Rate Monitor":
                    return MethodTechnique.MT_CO_CORROSIONRATEMONITOR;
                // An unrecognised name silently becomes MT_LS_STANDARD without any error, so a
                // caller cannot tell it apart from a genuine "Standard" with MTP_LS.
                default: return MethodTechnique.MT_LS_STANDARD;
            }
        }

        /// <summary>
        /// Converts the MethodTechnique to a string-Abbreviation to tag methods in tables or charts
        /// </summary>
        /// <param name="technique"></param>
        /// <returns></returns>
        public static string EnumToAbbreviation(MethodTechnique technique)
        {
            // Abbreviations are short tags and are not unique. The linear sweep and cyclic
            // voltammetry members share "Std", "Iav", "True" and "Galv", and
            // MT_CO_GALVANICCORROSION also gives "Galv". Combine the tag with MethodType's own
            // abbreviation when it must identify one technique.
            switch (technique)
            {
                case MethodTechnique.MT_LS_STANDARD:
                    return "Std";
                case MethodTechnique.MT_LS_CURRAVG:
                    return "Iav";
                case MethodTechnique.MT_LS_TRUELIN:
                    return "True";
                case MethodTechnique.MT_LS_GALV:
                    return "Galv";
                case MethodTechnique.MT_CV_STANDARD:
                    return "Std";
                case MethodTechnique.MT_CV_CURRAVG:
                    return "Iav";
                case MethodTechnique.MT_CV_TRUELIN:
                    return "True";
                case MethodTechnique.MT_CV_GALV:
                    return "Galv";
                // Transient tags are two- or three-letter short forms, for example "CA" for
                // chronoamperometry and "ECN" for electrochemical noise.
                case MethodTechnique.MT_TR_CHRONOAMP:
                    return "CA";
                case MethodTechnique.MT_TR_CHRONOPOT:
                    return "CP";
                case MethodTechnique.MT_TR_MIXEDMODE:
                    return "MM";
                case MethodTechnique.MT_TR_ELECNOISE:
                    return "ECN";
                case MethodTechnique.MT_EA_AMPDETECTION:
                    return "AD";
                case MethodTechnique.MT_EA_DIFFERENTIALPULSE:
                    return "DPP";
                case MethodTechnique.MT_EA_SQUAREWAVE:
                    return "SQRwv";
                case MethodTechnique.MT_EA_ACVOLTAMMETRY:
                    return "ACV";
                case MethodTechnique.MT_EA_POTSTRIPPING:
                    return "PSA";
                case MethodTechnique.MT_EA_ACDETECTION:
                    return "ACD";
                case MethodTechnique.MT_EA_NORMALPULSEVOLTAMMETRY:
                    return "NPV";
                case MethodTechnique.MT_EA_VOLTAMMETRICPULSEBUILDER:
                    return "VPB";
                case MethodTechnique.MT_EA_ACVOLTAMMETRY2:
                    return "ACVC";
                case MethodTechnique.MT_IM_CONSTANTE:
                    return "Estat";
                case MethodTechnique.MT_IM_CONSTANTI:
                    return "Istat";
                case MethodTechnique.MT_IM_POTENTIALSCAN:
                    return "EScan";
                case MethodTechnique.MT_IM_CURRENTSCAN:
                    return "IScan";
                case MethodTechnique.MT_CO_EOCMONITOR:
                    return "Eoc";
                case MethodTechnique.MT_CO_POLARIZATIONRESISTANCE:
                    return "RP";
                case MethodTechnique.MT_CO_TAFELPLOT:
                    return "Tafel";
                case MethodTechnique.MT_CO_POTENTIODYNAMIC:
                    return "Edyn";
                case MethodTechnique.MT_CO_CYCLICPOLARIZATION:
                    return "Cpol";
                case MethodTechnique.MT_CO_GALVANICCORROSION:
                    return "Galv";
                case MethodTechnique.MT_CO_CORROSIONRATEMONITOR:
                    return "Mon";
                // Any value without a case returns an empty string rather than throwing.
                default: return "";
            }
        }
    }
}
