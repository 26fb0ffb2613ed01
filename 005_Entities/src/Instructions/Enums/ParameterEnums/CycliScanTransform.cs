/*
 * Lists the numbered data transforms a CycliScan step can apply and converts them to device bytes.
 * Each Description pairs a number with a short label. CSTF_Select encodes as 0 and every CSTF_nn
 * member as the number nn, so the code, the number in the member name and the leading number of
 * the Description text all agree. EnumToByte is the only logic; the labels are display text.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    ///Transforms used for CycliScan
    /// </summary>
    public enum CycliScanTransform
    {
        /// <summary>
        /// CSTF_Select is the only member without a number and is the enum's default value, so an
        /// unset field encodes as 0.
        /// </summary>
        [Description("Select")]
        CSTF_Select,

        /// <summary>
        /// Numbering starts at 01 directly after CSTF_Select, so each member's position in the list
        /// equals its code.
        /// </summary>
        [Description("01 Gamry Z.append")]
        CSTF_01,

        [Description("02 Junction Wsign")]
        CSTF_02,

        [Description("03 Junction Wopposite")]
        CSTF_03,

        [Description("04 Bipotent W1,W2")]
        CSTF_04,

        [Description("05 Bipotent W2,W1")]
        CSTF_05,

        [Description("06 Bipotent R1,R2")]
        CSTF_06,

        [Description("07 Bipotent R2,R1")]
        CSTF_07,

        [Description("08  Linear Ascend")]
        CSTF_08,

        [Description("09 Pulse Packet")]
        CSTF_09,

        [Description("10 Pulse Packet RC")]
        CSTF_10,

        /// <summary>
        /// CSTF_11 through CSTF_30 are labelled Pulse P01 to P20, so the pulse index in the label
        /// is the code minus 10. For example, CSTF_15 shows P05 and encodes as 15.
        /// </summary>
        [Description("11  Pulse P01")]
        CSTF_11,

        [Description("12  Pulse P02")]
        CSTF_12,

        [Description("13  Pulse P03")]
        CSTF_13,

        [Description("14  Pulse P04")]
        CSTF_14,

        [Description("15  Pulse P05")]
        CSTF_15,

        [Description("16  Pulse P06")]
        CSTF_16,

        [Description("17  Pulse P07")]
        CSTF_17,

        [Description("18  Pulse P08")]
        CSTF_18,

        [Description("19  Pulse P09")]
        CSTF_19,

        [Description("20  Pulse P10")]
        CSTF_20,

        [Description("21  Pulse P11")]
        CSTF_21,

        [Description("22  Pulse P12")]
        CSTF_22,

        [Description("23  Pulse P13")]
        CSTF_23,

        [Description("24  Pulse P14")]
        CSTF_24,

        [Description("25  Pulse P15")]
        CSTF_25,

        [Description("26  Pulse P16")]
        CSTF_26,

        [Description("27  Pulse P17")]
        CSTF_27,

        [Description("28  Pulse P18")]
        CSTF_28,

        [Description("29  Pulse P19")]
        CSTF_29,

        [Description("30  Pulse P20")]
        CSTF_30,

        [Description("31  Pulse differences")]
        CSTF_31,

        [Description("32  Pulse Normalization")]
        CSTF_32,

        [Description("33  MMA Calculation")]
        CSTF_33,

        [Description("34  TCZ - RC")]
        CSTF_34
    }

    /// <summary>
    /// Extension for <see cref="CycliScanTransform"/>
    /// </summary>
    public static class CycliScanTransformExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="CycliScanTransform"/> enum type
        /// </summary>
        /// <param name="methodCycliScanTransform"></param>
        /// <returns></returns>
        public static byte EnumToByte(this CycliScanTransform methodCycliScanTransform)
        {
            // Every case returns the number carried in the member name; for example, CSTF_27 gives
            // 27. A transform added without its own case would encode as 0, the same as
            // CSTF_Select.
            switch (methodCycliScanTransform)
            {
                case CycliScanTransform.CSTF_Select: return 0;
                case CycliScanTransform.CSTF_01: return 1;
                case CycliScanTransform.CSTF_02: return 2;
                case CycliScanTransform.CSTF_03: return 3;
                case CycliScanTransform.CSTF_04: return 4;
                case CycliScanTransform.CSTF_05: return 5;
                case CycliScanTransform.CSTF_06: return 6;
                case CycliScanTransform.CSTF_07: return 7;
                case CycliScanTransform.CSTF_08: return 8;
                case CycliScanTransform.CSTF_09: return 9;
                case CycliScanTransform.CSTF_10: return 10;
                case CycliScanTransform.CSTF_11: return 11;
                case CycliScanTransform.CSTF_12: return 12;
                case CycliScanTransform.CSTF_13: return 13;
                case CycliScanTransform.CSTF_14: return 14;
                case CycliScanTransform.CSTF_15: return 15;
                case CycliScanTransform.CSTF_16: return 16;
                case CycliScanTransform.CSTF_17: return 17;
                case CycliScanTransform.CSTF_18: return 18;
                case CycliScanTransform.CSTF_19: return 19;
                case CycliScanTransform.CSTF_20: return 20;
                case CycliScanTransform.CSTF_21: return 21;
                case CycliScanTransform.CSTF_22: return 22;
                case CycliScanTransform.CSTF_23: return 23;
                case CycliScanTransform.CSTF_24: return 24;
                case CycliScanTransform.CSTF_25: return 25;
                case CycliScanTransform.CSTF_26: return 26;
                case CycliScanTransform.CSTF_27: return 27;
                case CycliScanTransform.CSTF_28: return 28;
                case CycliScanTransform.CSTF_29: return 29;
                case CycliScanTransform.CSTF_30: return 30;
                case CycliScanTransform.CSTF_31: return 31;
                case CycliScanTransform.CSTF_32: return 32;
                case CycliScanTransform.CSTF_33: return 33;
                case CycliScanTransform.CSTF_34: return 34;
                // Values outside the enum, such as an integer cast to CycliScanTransform, are sent
                // as 0.
                default:
                    return 0;
            }
        }
    }
}
