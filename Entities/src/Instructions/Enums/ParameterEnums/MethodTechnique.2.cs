/*
 * Every concrete technique offered, grouped by the family prefix after MT_: LS, CV, TR, EA, IM and
 * CO, in the same order as MethodType. Values are set explicitly and run 0 to 32 without gaps, so
 * reordering lines keeps the numbers unchanged, but a new member needs an unused value. Labels
 * repeat across families, so a label alone does not identify a member; Standard is both
 * MT_LS_STANDARD at 0 and MT_CV_STANDARD at 4.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum MethodTechnique
    {
        [Description("Standard")]
        MT_LS_STANDARD = 0,
        [Description("CurrentAveraging")]
        MT_LS_CURRAVG = 1,
        [Description("TrueLinear")]
        MT_LS_TRUELIN = 2,
        [Description("Galvanostatic")]
        MT_LS_GALV = 3,

        /// <summary>
        /// CV repeats the four LS variants offset by 4, so MT_CV_GALV is MT_LS_GALV 3 + 4 = 7.
        /// </summary>
        [Description("Standard")]
        MT_CV_STANDARD = 4,
        [Description("CurrentAveraging")]
        MT_CV_CURRAVG = 5,
        [Description("TrueLinear")]
        MT_CV_TRUELIN = 6,
        [Description("Galvanostatic")]
        MT_CV_GALV = 7,

        [Description("ChronoAmperometry")]
        MT_TR_CHRONOAMP = 8,
        [Description("ChronoPotentiometry")]
        MT_TR_CHRONOPOT = 9,
        [Description("Mixed Mode")]
        MT_TR_MIXEDMODE = 10,
        [Description("Electrochemical Noise")]
        MT_TR_ELECNOISE = 11,
        [Description("CycliScan")]
        MT_TR_CYCLISCAN = 12,

        /// <summary>
        /// EA is the largest group, with nine members from 13 to 21.
        /// </summary>
        [Description("Amperometric Detection")]
        MT_EA_AMPDETECTION = 13,
        [Description("Differential Pulse")]
        MT_EA_DIFFERENTIALPULSE = 14,
        [Description("Square Wave")]
        MT_EA_SQUAREWAVE = 15,
        [Description("AC Voltammetry")]
        MT_EA_ACVOLTAMMETRY = 16,
        [Description("Potentiometric Stripping")]
        MT_EA_POTSTRIPPING = 17,
        [Description("AC Detection")]
        MT_EA_ACDETECTION = 18,
        [Description("Normal Pulse Voltammetry")]
        MT_EA_NORMALPULSEVOLTAMMETRY = 19,
        [Description("Voltammetric Pulse Builder")]
        MT_EA_VOLTAMMETRICPULSEBUILDER = 20,
        [Description("AC Voltammetry 2")]
        MT_EA_ACVOLTAMMETRY2 = 21,

        [Description("Constant E")]
        MT_IM_CONSTANTE = 22,
        [Description("Constant I")]
        MT_IM_CONSTANTI = 23,
        [Description("PotentialScan")]
        MT_IM_POTENTIALSCAN = 24,
        [Description("CurrentScan")]
        MT_IM_CURRENTSCAN = 25,

        /// <summary>
        /// CO closes the list, running 26 to 32, so 33 is the next free value.
        /// </summary>
        [Description("Eoc monitor")]
        MT_CO_EOCMONITOR = 26,
        [Description("Polarization Resistance")]
        MT_CO_POLARIZATIONRESISTANCE = 27,
        [Description("Tafel Plot")]
        MT_CO_TAFELPLOT = 28,
        [Description("Potentiodynamic")]
        MT_CO_POTENTIODYNAMIC = 29,
        [Description("Cyclic Polarization")]
        MT_CO_CYCLICPOLARIZATION = 30,
        [Description("Galvanic Corrosion")]
        MT_CO_GALVANICCORROSION = 31,
        [Description("Corrosion Rate Monitor")]
        MT_CO_CORROSIONRATEMONITOR = 32
    }
}
