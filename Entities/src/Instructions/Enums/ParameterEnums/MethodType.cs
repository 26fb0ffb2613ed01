/*
 * Lists the method families that group the techniques and converts a family to its device byte,
 * display text, storage name and tag. EnumToStringStorage and NameToEnumType form a round trip for
 * names kept in folder structures. MethodTechniqueExtensions.NameToEnumType uses the family to
 * tell linear sweep techniques from cyclic voltammetry ones. Technique bytes restart at 0 in each
 * family, so a technique code names one technique only together with this byte.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    /// Used to select the correct DesignEditor for an instruction
    /// </summary>
    public enum MethodType
    {
        /// <summary>
        /// Linear Sweep 
        /// </summary>
        [Description("LinearSweep")] MTP_LS,

        /// <summary>
        /// Cyclic Voltammetry
        /// </summary>
        [Description("CyclicVoltammetry")] MTP_CV,

        /// <summary>
        /// TRansient
        /// </summary>
        [Description("Transients")] MTP_TR,

        /// <summary>
        /// Electroanalysis
        /// </summary>
        [Description("ElectroAnalysis")] MTP_EA,

        /// <summary>
        /// Impedance
        /// </summary>
        [Description("Impedance")] MTP_IM,

        /// <summary>
        /// Corrosion
        /// </summary>
        [Description("Corrosion")] MTP_CO
    }

    /// <summary>
    /// Extension for <see cref="MethodType"/>
    /// </summary>
    public static class MethodTypeExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="MethodType"/> enum type
        /// </summary>
        /// <param name="methodType"></param>
        /// <returns></returns>
        public static byte EnumToByte(this MethodType methodType)
        {
            // Codes 0 to 5 follow declaration order. An undefined value is sent as 0, the linear
            // sweep code.
            switch (methodType)
            {
                case MethodType.MTP_LS:
                    return 0;
                case MethodType.MTP_CV:
                    return 1;
                case MethodType.MTP_TR:
                    return 2;
                case MethodType.MTP_EA:
                    return 3;
                case MethodType.MTP_IM:
                    return 4;
                case MethodType.MTP_CO:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the chosen methodname as text for the UI
        /// </summary>
        /// <param name="methodType">Selected Technique (Enum)</param>
        /// <returns></returns>
        public static string EnumToStringDisplay(this MethodType methodType)
        {
            // Display labels differ from the Description attributes, which are the storage names:
            // "Electro Analysis" here against the stored "ElectroAnalysis". Use
            // EnumToStringStorage for anything that NameToEnumType will read back.
            switch (methodType)
            {
                case MethodType.MTP_LS: return "Linear Sweep";
                case MethodType.MTP_CV: return "Cyclic Voltammetry";
                case MethodType.MTP_TR: return "Transients";
                case MethodType.MTP_EA: return "Electro Analysis";
                case MethodType.MTP_IM: return "Impedance";
                case MethodType.MTP_CO: return "Corrosion";
                default: return "Unknown Method Type";
            }
        }

        /// <summary>
        /// Returns the enum type as name, for use in folder structures. Should the name ever change, this method needs to be changes too!
        /// </summary>
        /// <param name="methodType">Selected Technique (Enum)</param>
        /// <returns></returns>
        public static string EnumToStringStorage(this MethodType methodType)
        {
            // Stored names have no spaces and must match the cases in NameToEnumType exactly. An
            // undefined value yields "Unknown Method Type", which NameToEnumType maps to MTP_LS.
            switch (methodType)
            {
                case MethodType.MTP_LS: return "LinearSweep";
                case MethodType.MTP_CV: return "CyclicVoltammetry";
                case MethodType.MTP_TR: return "Transients";
                case MethodType.MTP_EA: return "ElectroAnalysis";
                case MethodType.MTP_IM: return "Impedance";
                case MethodType.MTP_CO: return "Corrosion";
                default: return "Unknown Method Type";
            }
        }

        /// <summary>
        /// Returns the corresponding enum type from a string type
        /// </summary>
        /// <param name="name">Selected Technique (string)</param>
        /// <returns></returns>
        public static MethodType NameToEnumType(string name)
        {
            // Matching is exact and case-sensitive, so "Linear Sweep" from EnumToStringDisplay
            // does not match and, like null or any unknown name, falls to the default.
            switch (name)
            {
                case "LinearSweep": return MethodType.MTP_LS;
                case "CyclicVoltammetry": return MethodType.MTP_CV;
                case "Transients": return MethodType.MTP_TR;
                case "ElectroAnalysis": return MethodType.MTP_EA;
                case "Impedance": return MethodType.MTP_IM;
                case "Corrosion": return MethodType.MTP_CO;
                // The fallback MTP_LS cannot be told apart from a genuine "LinearSweep".
                default: return MethodType.MTP_LS;
            }
        }

        /// <summary>
        /// Returns the Three Letter Combination for tagging measurements for easier identification.
        /// </summary>
        /// <param name="methodType"></param>
        /// <returns></returns>
        public static string EnumToAbbreviation(MethodType methodType)
        {
            // Tags are two or three letters, and impedance is tagged "EIS" rather than with a
            // short form of its enum name. An undefined value gives an empty string.
            switch (methodType)
            {
                case MethodType.MTP_LS:
                    return "LSV";
                case MethodType.MTP_CV:
                    return "CV";
                case MethodType.MTP_TR:
                    return "TR";
                case MethodType.MTP_EA:
                    return "EA";
                case MethodType.MTP_IM:
                    return "EIS";
                case MethodType.MTP_CO:
                    return "COR";
                    default: return "";
            }
        }
    }
}
