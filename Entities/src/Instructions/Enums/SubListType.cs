/*
 * Enumerates sub-list kinds as consecutive integers: SLT_UNDEFINED is 0, each later member adds
 * one, and SLT_sweepI ends the list at 58. The order is neither alphabetical nor grouped, and each
 * value depends on its position, so new kinds belong at the end if existing values must stay the
 * same.
 */
namespace Entities.Instructions.Enums
{
    public enum SubListType
    {
        /// <summary>
        /// Zero makes SLT_UNDEFINED the default for an unassigned field.
        /// </summary>
        SLT_UNDEFINED = 0,
        SLT_sweepE,
        SLT_alpha,
        SLT_digfilter,
        SLT_psacurrent,
        SLT_thresholdsI,
        SLT_feedback,
        SLT_moduleconfig,
        SLT_report,
        SLT_cycliscan,
        SLT_acpulse,
        SLT_EISscanI,
        SLT_Aninwaitvalues1,
        SLT_Aninwaitvalues2,
        SLT_dacvalues,
        SLT_standbyI,
        SLT_sequenceend,
        SLT_ocp,
        SLT_standby,
        SLT_pulseDefinitionBuilder,
        SLT_profile,
        SLT_maxvalueE,
        SLT_maxvaluedEdt,
        SLT_ExecuteProgram,
        SLT_digoutvalues,
        SLT_sequencestart,
        SLT_eventperiod,
        SLT_diginwaitvalues,
        SLT_datareduction,
        SLT_sweepZ,
        SLT_StatusParSet,
        SLT_lastcycle,
        SLT_phaseselection,
        SLT_channels,
        SLT_defineEAC,
        SLT_defineIAC,
        SLT_cr,
        SLT_indexfactor,
        SLT_digouts,
        SLT_itest,
        SLT_anout2,
        SLT_noisereduction,
        SLT_maxvaluedIdt,
        SLT_maxvalueQ,
        SLT_channelvalue,
        SLT_fixedgains,
        SLT_minvalueZ,
        SLT_maxvalueI,
        SLT_maxvalueA,
        SLT_dualcr,
        SLT_LevelFile,
        SLT_bipot,
        SLT_thresholds,
        SLT_EISscanE,
        SLT_mux,
        SLT_percent,
        SLT_StatusParWait,
        SLT_mixmode,
        SLT_sweepI
    }
}
