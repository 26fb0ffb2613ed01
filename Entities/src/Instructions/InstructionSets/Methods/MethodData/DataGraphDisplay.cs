/*
 * Graph layouts a method's data can be shown in, with None at 0. The order of quantities in a
 * label matters: I/E and E/I, or log(I)/E and E/log(I), are separate members. Current and
 * potential views against E or t come first, then impedance-derived views, and Analog Input is
 * last at value 20.
 */
using System.ComponentModel;

namespace Entities.Instructions.InstructionSets.Methods.MethodData
{
    public enum DataGraphDisplay
    {
        [Description("None")]
        DGD_None,
        [Description("I/E")]
        DGD_I_E,   
        [Description("E/I")]  
        DGD_E_I,
        [Description("log(I)/E")]
        DGD_LogI_E,   
        [Description("E/log(I)")]  
        DGD_E_LogI,
        [Description("I/t")]
        DGD_I_T,   
        [Description("E/t")]  
        DGD_E_T,
        [Description("I,E/t")]
        DGD_I_E_t,   
        [Description("(Δt/ΔE)/E")]  
        DGD_dtdE_E,
        /// <summary>
        /// From here on the layouts use Rs, Cs, Z, Y, permittivity, Cole or Rp values against t,
        /// log(f) or each other.
        /// </summary>
        [Description("Rs,Cs/t")]
        DGD_Rs_Cs_t,   
        [Description("log(|Z|),φ/log(f)")]  
        DGD_LogZ_Phi_LogF,
        [Description("Rs,Cs/log(f)")]
        DGD_Rs_Cs_LogF,   
        [Description("Z'/Z''")]  
        DGD_Z1_Z2,
        [Description("Y'/Y''")]
        DGD_Y1_Y2,   
        [Description("Z',Z''/log(f)")]  
        DGD_Z1_Z2_LogF,
        [Description("Y',Y''/log(f)")]
        DGD_Y1_Y2_LogF,
        [Description("log(ε'),log(ε'')/log(f)")]
        DGD_LogEpsilon1_LogEpsilon2_LogF,   
        [Description("tan(δ),Cs/log(f)")]  
        DGD_TanDelta_CsC0_LogF,
        [Description("Cole'/Cole''")]
        DGD_Cole1_Cole2,   
        [Description("Rp,CR/t")]  
        DGD_Rp_CR_T,
        [Description("Analog Input")]
        DGD_AnalogInput
    }

}
