/*
 * Lists the numbered data transforms a CycliScan step can apply and converts them to device bytes.
 * Each Description states how the value changes with the count Cnt. CSTF_Select encodes as 0 and
 * every CSTF_nn member as the number nn, so the code and the number in the member name agree.
 * EnumToByte is the only logic; the labels are display text.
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
        [Description("select")]
        CSTF_Select,

        /// <summary>
        /// Numbering starts at 01 directly after CSTF_Select, so each member's position in the list
        /// equals its code.
        /// </summary>
        [Description("Ap=Ap(a*Cnt+b)")]
        CSTF_01,

        [Description("Ao =Ao(a*Cnt+b)")]
        CSTF_02,

        [Description("Cn = Qx")]
        CSTF_03,

        [Description("ti ti_0(a*Cnt+b)")]
        CSTF_04,

        [Description("I > I_0(a*Cnt+b)")]
        CSTF_05,

        [Description("I < I_0(a*Cnt+b)")]
        CSTF_06,

        [Description("E > E_0(a*Cnt+b)")]
        CSTF_07,

        [Description("E < E_0(a*Cnt+b)")]
        CSTF_08,

        [Description("Zabs < AZabs_0(a*Cnt+b)")]
        CSTF_09,

        [Description("An1 > An1_0(a*Cnt+b)")]
        CSTF_10,

        /// <summary>
        /// CSTF_01 to CSTF_22 scale their quantity by (a*Cnt+b), CSTF_03 aside, and CSTF_23 to
        /// CSTF_43 add a*Cnt instead. For example, CSTF_16 scales the An2 > threshold and encodes
        /// as 16.
        /// </summary>
        [Description("An1 < An1+0(a*Cnt+b)")]
        CSTF_11,

        [Description("| dE/dt|> |dE/dt|_0(a*Cnt+b)")]
        CSTF_12,

        [Description("| dE/dt|< |dE/dt|_0(a*Cnt+b)")]
        CSTF_13,

        [Description("| dI/dt|> |dI/dt|_0(a*Cnt+b)")]
        CSTF_14,

        [Description("| dI/dt|< |dI/dt|_0(a*Cnt+b)")]
        CSTF_15,

        [Description("An2 > An2_0(a*Cnt+b)")]
        CSTF_16,

        [Description("An2 < An2_0(a*Cnt+b)")]
        CSTF_17,

        [Description("Temp > Temp_0(a*Cnt+b)")]
        CSTF_18,

        [Description("Q > Q_0(a*Cnt+b)")]
        CSTF_19,

        [Description("Q < Q_0(a*Cnt+b)")]
        CSTF_20,

        [Description("du < du_0(a*Cnt+b)")]
        CSTF_21,

        [Description("Zabs > AZabs_0(a*Cnt+b)")]
        CSTF_22,

        [Description("Ap =Ap+(a*Cnt)")]
        CSTF_23,

        [Description("Ao =Ao+(a*Cnt)")]
        CSTF_24,

        [Description("ti ti_0+(a*Cnt)")]
        CSTF_25,

        [Description("I > I_0+(a*Cnt)")]
        CSTF_26,

        [Description("I < I_0+(a*Cnt)")]
        CSTF_27,

        [Description("E > E_0+(a*Cnt)")]
        CSTF_28,

        [Description("E < E_0+(a*Cnt)")]
        CSTF_29,

        [Description("Zabs < AZabs_0+(a*Cnt)")]
        CSTF_30,

        [Description("An1 > An1_0+(a*Cnt)")]
        CSTF_31,

        [Description("An1 < An1+0+(a*Cnt)")]
        CSTF_32,

        [Description("| dE/dt|> |dE/dt|_0+(a*Cnt)")]
        CSTF_33,

        [Description("| dE/dt|< |dE/dt|_0+(a*Cnt)")]
        CSTF_34,

        [Description("| dI/dt|> |dI/dt|_0+(a*Cnt)")]
        CSTF_35,

        [Description("| dI/dt|< |dI/dt|_0+(a*Cnt)")]
        CSTF_36,

        [Description("An2 > An2_0+(a*Cnt)")]
        CSTF_37,

        [Description("An2 < An2_0+(a*Cnt)")]
        CSTF_38,

        [Description("Temp > Temp_0+(a*Cnt)")]
        CSTF_39,

        [Description("Q > Q_0+(a*Cnt)")]
        CSTF_40,

        [Description("Q < Q_0+(a*Cnt)")]
        CSTF_41,

        [Description("du < du_0+(a*Cnt)")]
        CSTF_42,

        [Description("Zabs > AZabs_0+(a*Cnt)")]
        CSTF_43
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
                case CycliScanTransform.CSTF_35: return 35;
                case CycliScanTransform.CSTF_36: return 36;
                case CycliScanTransform.CSTF_37: return 37;
                case CycliScanTransform.CSTF_38: return 38;
                case CycliScanTransform.CSTF_39: return 39;
                case CycliScanTransform.CSTF_40: return 40;
                case CycliScanTransform.CSTF_41: return 41;
                case CycliScanTransform.CSTF_42: return 42;
                case CycliScanTransform.CSTF_43: return 43;
                // Values outside the enum, such as an integer cast to CycliScanTransform, are sent
                // as 0.
                default:
                    return 0;
            }
        }
    }
}
