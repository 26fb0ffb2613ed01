/*
 * Per-cycle transforms whose labels state how a CycliScan value changes with the count Cnt. Value
 * 0, select, precedes the real entries. CSTF_01 to CSTF_22 use the factor (a*Cnt+b), except
 * CSTF_03 (Cn = Qx), which has no Cnt term. CSTF_23 to CSTF_43 repeat the other quantities in the
 * same order with an added a*Cnt instead.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanTransform
    {
        [Description("select")]
        CSTF_Select,   
        /// <summary>
        /// Reading the labels with a = 0.1, b = 1 and Cnt = 5: the factor is 0.1*5+1 = 1.5, so an
        /// E_0 of 2 under CSTF_07 becomes 3, while CSTF_28 gives 2 + 0.5 = 2.5.
        /// </summary>
        [Description("Ap=Ap(a*Cnt+b)")]  
        CSTF_01,
        [Description("Ao =Ao(a*Cnt+b)")]
        CSTF_02,   
        /// <summary>
        /// Cn = Qx has no additive twin. Paired members therefore sit 22 apart before it (CSTF_01
        /// and CSTF_23) and 21 apart after it (CSTF_07 and CSTF_28).
        /// </summary>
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
        /// <summary>
        /// Additive group starts here: CSTF_23 pairs with CSTF_01, and CSTF_24 with CSTF_02.
        /// </summary>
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
        CSTF_43, 
    }
}
