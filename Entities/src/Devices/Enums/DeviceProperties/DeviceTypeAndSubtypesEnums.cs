/*
 * Declares the enumerations that describe an instrument and its hardware state: model, controller,
 * driver, family, temperature source, direct connection, high-sensitivity option, booster, dummy
 * loads, connection target, and applied potential and current ranges. Many members carry a
 * DescriptionAttribute whose text serves as a readable label. None of these enums hold logic.
 * Values are set explicitly, so a member is identified by its number and not by where it is
 * declared. Several enums skip numbers or list them out of order, and some pairs share member
 * names but not numbers, so converting between them with an integer cast needs care.
 */
using System.ComponentModel;

namespace Entities.Devices.Enums.DeviceProperties
{
    /// <summary>
    /// Numbered 0 to 123 with no gaps, in declaration order, and Unknown (0) is the default value.
    /// Every member has an explicit number, so moving lines does not renumber anything, while
    /// changing a number changes what an integer already cast to this enum means. The region names
    /// match the DeviceSuperType members, except that PipTestBoard sits in the xpStat region but
    /// has its own super type, and PocketSwitch has none.
    /// </summary>
    public enum DeviceType
    {
        Unknown = 0,
        #region CompactStat devices
        /// <summary>
        /// Covers 1 to 17: the H variants are 2–7, the E variants 8–11 and CompactStat2 is 12–17.
        /// The same _ipNNN suffix has a different number in each variant, so the suffix alone does
        /// not fix the value: CompactStat_H_ip010 is 3 but CompactStat2_ip010 is 13.
        /// </summary>
        CompactStat = 1,
        CompactStat_H = 2,
        CompactStat_H_ip010 = 3,
        CompactStat_H_ip020 = 4,
        CompactStat_H_ip100 = 5,
        CompactStat_H_ip200 = 6,
        CompactStat_H_ip006 = 7,

        CompactStat_E = 8,
        CompactStat_E_ip010 = 9,
        CompactStat_E_ip020 = 10,
        CompactStat_E_ip100 = 11,

        CompactStat2 = 12,
        CompactStat2_ip010 = 13,
        CompactStat2_ip020 = 14,
        CompactStat2_ip100 = 15,
        CompactStat2_ip200 = 16,
        CompactStat2_ip006 = 17,
        #endregion
        #region DemoStat devices
        DemoStat = 18,
        DemoStatPro = 19,
        QuadChannelDemoStat = 20,
        #endregion

        #region GarteniaStat devices
        /// <summary>
        /// The GarteniaStat family runs from 21 to 30.
        /// </summary>
        GarteniaStat_Type_0 = 21,
        GarteniaStat_Type_1 = 22,
        GarteniaStat_Type_2 = 23,
        GarteniaStat_h = 24,
        GarteniaStat20V = 25,
        GarteniaStatXRE = 26,
        GarteniaStatXRE_h = 27,
        GarteniaStatXR = 28,
        GarteniaStatXRI_h = 29,
        GarteniaStat2 = 30,
        #endregion

        #region OctoStat devices
        /// <summary>
        /// For 31–36 each capacity comes as an Atmel/MicroPC pair, with Atmel on the odd number and
        /// MicroPC on the even one. OctoStat200DC (37) has no controller suffix.
        /// </summary>
        OctoStat30_PIP_Atmel = 31,
        OctoStat30_PIP_MicroPC = 32,
        OctoStat200_PIP_Atmel = 33,
        OctoStat200_PIP_MicroPC = 34,
        OctoStat5000_PIP_Atmel = 35,
        OctoStat5000_PIP_MicroPC = 36,
        OctoStat200DC = 37,
        #endregion
        #region PocketStat devices
        PocketStat = 38,
        PocketStat2 = 39,
        PocketStatDC = 40,
        PocketStatLC = 41,
        #endregion

        #region ZenraNix
        ZenraNix30 = 42,
        ZenraNix200 = 43,
        ZenraNixD1000 = 44,
        ZenraNixD3000 = 45,
        ZenraNixC1000 = 46,
        ZenraNixC3000 = 47,
        RegenCycler = 48,
        #endregion

        #region M packages
        #region DModule
        /// <summary>
        /// The M packages region spans 49 to 121 and holds several families. The _Atmel and
        /// _MicroPC suffixes match the ControllerType descriptions, but some members, such as
        /// SModule20A or SModule30V2A, have no suffix. Type_0 and Type_1 are separate members with
        /// separate numbers.
        /// </summary>
        DModule500mA_MicroPC = 49,
        DModule500mA_PIP_MicroPC_0 = 50,
        DModule500mA_PIP_MicroPC_1 = 51,
        DModule500mA_PIP_Atmel_0 = 52,
        DModule500mA_PIP_Atmel_1 = 53,
        DModule2_5A_MicroPC = 54,
        DModule2_5A_PIP_MicroPC = 55,
        DModule2_5A_PIP_Atmel = 56,
        DModule20V_PIP_Atmel = 57,
        DModule20V500mA_PIP_Atmel = 58,

        #endregion
        #region QModule
        QModule_PIP_MicroPC = 59,
        QModule_PIP_Atmel = 60,
        #endregion
        #region SModule
        SModule10A_MicroPC = 61,
        SModule10A_PIP_MicroPC = 62,
        SModule10A_PIP_Atmel = 63,
        SModule20A = 64,
        SModule10V2_5A_MicroPC_Type_0 = 65,
        SModule10V2_5A_MicroPC_Type_1 = 66,
        SModule10V2_5A_PIP_MicroPC = 67,
        SModule10V2_5A_PIP_Atmel = 68,
        SModule10V5A_MicroPC_Type_0 = 69,
        SModule10V5A_MicroPC_Type_1 = 70,
        SModule10V5A_PIP_MicroPC = 71,
        SModule10V5A_PIP_Atmel = 72,
        SModule20V2A_MicroPC = 73,
        SModule20V2A_PIP_MicroPC = 74,
        SModule20V2A_PIP_Atmel = 75,
        SModule30V2A = 76,
        SModule50V1A = 77,
        SModule100V = 78,
        #endregion
        #region Vertex
        /// <summary>
        /// The Vertex family is the largest group, running from 79 to 113.
        /// </summary>
        Vertex100mA_MicroPC_Type_0 = 79,
        Vertex100mA_MicroPC_Type_1 = 80,
        Vertex100mA_PIP_MicroPC = 81,
        Vertex100mA_PIP_Atmel = 82,
        Vertex1A_MicroPC_Type_0 = 83,
        Vertex1A_MicroPC_Type_1 = 84,
        Vertex1A_PIP_MicroPC = 85,
        Vertex1A_PIP_Atmel = 86,
        Vertex5A_MicroPC = 87,
        Vertex5A_PIP_MicroPC = 88,
        Vertex5A_PIP_Atmel = 89,
        Vertex10A_MicroPC = 90,
        Vertex10A_PIP_MicroPC = 91,
        Vertex10A_PIP_Atmel = 92,
        Vertex20A = 93,

        /// <summary>
        /// VertexOne and VertexC each come as a plain and a Bistat member for each controller,
        /// which fills 94–101.
        /// </summary>
        VertexOne_Atmel = 94,
        VertexOne_Bistat_Atmel = 95,
        VertexOne_MicroPC = 96,
        VertexOne_Bistat_MicroPC = 97,
        VertexC_Atmel = 98,
        VertexC_Bistat_Atmel = 99,
        VertexC_MicroPC = 100,
        VertexC_Bistat_MicroPC = 101,

        Vertex20V2A_MicroPC = 102,
        Vertex20V2A_PIP_MicroPC = 103,
        Vertex20V2A_PIP_Atmel = 104,
        Vertex20V1A_MicroPC = 105,
        Vertex20V1A_PIP_MicroPC = 106,
        Vertex20V1A_PIP_Atmel = 107,
        Vertex50V = 108,
        Vertex30V2A = 109,
        Vertex30V1A = 110,
        VertexQ_PIP_Atmel = 111,
        VertexQ_PIP_MicroPC = 112,
        Vertex100V = 113,
        #endregion

        #region HE80
        HE80 = 114,
        HE80_4Q = 115,
        #endregion

        #region xpStat
        /// <summary>
        /// PocketSwitchCCCV (123) is the highest DeviceType value, so 124 is the next free number.
        /// </summary>
        XP10 = 116,
        XP20 = 117,
        XP40_PIP_MicroPC = 118,
        XP40_PIP_Atmel = 119,
        XP5 = 120,
        PipTestBoard = 121,
        #endregion
        #endregion

        #region PocketSwitch devices
        PocketSwitchDC = 122,
        PocketSwitchCCCV = 123,
        #endregion
    }

    /// <summary>
    /// CT_Atmel (0) is the default. The description texts match the _Atmel and _MicroPC suffixes
    /// used in DeviceType names.
    /// </summary>
    public enum ControllerType
    {
        [Description("Atmel")]
        CT_Atmel = 0,
        [Description("MicroPC")]
        CT_MicroPC = 1,
        [Description("Gartenia Vanguard")]
        Gartenia_Vanguard = 2,
    }
    /// <summary>
    /// Unknown (0) is the default for a driver that has not been set.
    /// </summary>
    public enum DeviceDriver
    {
        Unknown = 0,
        Ftdi = 1,
        Atmel = 2,
        LibUsb = 3,
        UsbWifi = 4,
        UsbDummy = 5,
    }
    /// <summary>
    /// Numbered 0 to 13, with one member for each DeviceType region but PocketSwitch, and a separate PipTestBoard.
    /// </summary>
    public enum DeviceSuperType
    {
        Unknown = 0,
        CompactStat = 1,
        DemoStat = 2,
        GarteniaStat = 3,
        OctoStat = 4,
        PocketStat = 5,
        ZenraNix = 6,
        DModule = 7,
        QModule = 8,
        SModule = 9,
        Vertex = 10,
        HE80 = 11,
        XP = 12,
        PipTestBoard = 13,
    }
    /// <summary>
    /// DTS_Unknow (0) is the default value.
    /// </summary>
    public enum DeviceTemperatureSource
    {
        DTS_Unknow = 0,
        DTS_Analog = 1,
        DTS_Dll = 2,
        DTS_Package = 3,
    }
    /// <summary>
    /// The numbers run 0–8, then 10, 11 and 15–17. Stepping an integer from 0 to 17 would therefore
    /// reach 9 and 12–14, which name no member.
    /// </summary>
    public enum DirectConnectState
    {
        [Description("Off")]
        DCS_Off = 0,
        [Description("Cell Estat4")]
        DCS_Estat4 = 1,
        [Description("Cell Estat2")]
        DCS_Estat2 = 2,
        [Description("1kOhm Estat")]
        DCS_Estat1kOhm = 3,
        [Description("100kOhm Estat")]
        DCS_Estat100kOhm = 4,
        [Description("10MOhm Estat")]
        DCS_Estat10MOhm = 5,
        [Description("R(RC) Estat")]
        DCS_EstatRRC = 6,
        [Description("Cell Istat4")]
        DCS_Istat4 = 7,
        [Description("Cell Istat2")]
        DCS_Istat2 = 8,
        [Description("Cell BiStat4")]
        DCS_BiStat4 = 10,
        [Description("Cell BiStat2")]
        DCS_BiStat2 = 11,
        [Description("100Ohm Estat")]
        DCS_Estat100Ohm = 15,
        [Description("Estat10kOhm")]
        DCS_Estat10kOhm = 16,
        [Description("Estat1MOhm")]
        DCS_Estat1MOhm = 17,
    }
    /// <summary>
    /// After None, each step lowers the described sensitivity by a factor of ten: 1 is 1nA, 2 is
    /// 100pA and 3 is 10pA.
    /// </summary>
    public enum TypeHiSens32
    {
        [Description("None")]
        TypeHiSens32_None = 0,
        [Description("1nA")]
        TypeHiSens32_1nA = 1,
        [Description("100pA")]
        TypeHiSens32_100pA = 2,
        [Description("10pA")]
        TypeHiSens32_10pA = 3,
    }
    /// <summary>
    /// Members 100–103 are listed first but numbered above the rest. They pair settings type 1 or 2
    /// with a 40A or 20A figure, as in BoosterTypeCurrentSetting, and they have no Description
    /// attribute.
    /// </summary>
    public enum BoosterType
    {
        [Description("None")]
        ibo_None = 0,
        ibo_GarteniaBoostSettingsType1_40A = 100,
        ibo_GarteniaBoostSettingsType1_20A = 101,
        ibo_GarteniaBoostSettingsType2_40A = 102,
        ibo_GarteniaBoostSettingsType2_20A = 103,
        [Description("GarteniaBoost1001")]
        ibo_GarteniaBoost1001 = 1,
        [Description("GarteniaBoost1010")]
        ibo_GarteniaBoost1010 = 2,
        [Description("GarteniaBoost205")]
        ibo_GarteniaBoost205 = 3,
        [Description("LC module")]
        ibo_GarteniaLcModule = 4,
        [Description("GarteniaBoost1040")]
        ibo_GarteniaBoost1040 = 5,
        [Description("GarteniaBoost10012")]
        ibo_GarteniaBoost10012 = 6,
        [Description("OctoBoost16000")]
        ibo_OctoBoost16000 = 7,
        [Description("CE link")]
        ibo_GarteniaCeLink = 8,
        [Description("LCM")]
        ibo_GarteniaLCM = 9,
        [Description("ZenraNix16000")]
        ibo_GarteniaCycle16000 = 10,
        [Description("GarteniaBoost400V")]
        ibo_GarteniaBoost400V = 11,
    }
    /// <summary>
    /// Uses the same names and numbers 0–11 as BoosterType but has no 100–103 entries. Casting a
    /// BoosterType of 0–11 by number keeps the name, but casting 100 gives a value that names no
    /// member here.
    /// </summary>
    public enum BoosterType_Ext
    {
        ibo_None = 0,
        ibo_GarteniaBoost1001 = 1,
        ibo_GarteniaBoost1010 = 2,
        ibo_GarteniaBoost205 = 3,
        ibo_GarteniaLcModule = 4,
        ibo_GarteniaBoost1040 = 5,
        ibo_GarteniaBoost10012 = 6,
        ibo_OctoBoost16000 = 7,
        ibo_GarteniaCeLink = 8,
        ibo_GarteniaLCM = 9,
        ibo_GarteniaCycle16000 = 10,
        ibo_GarteniaBoost400V = 11,
    }
    /// <summary>
    /// 40A (0) is the default setting.
    /// </summary>
    public enum BoosterTypeCurrentSetting
    {
        [Description("40A")]
        BoosterTypeCurrentSetting_40A = 0,
        [Description("20A")]
        BoosterTypeCurrentSetting_20A = 1,
    }
    /// <summary>
    /// After DDR_None (0), values 1–7 rise in resistance from 50 Ohm to 10 MOhm, and 8 is the R(RC)
    /// load.
    /// </summary>
    public enum DeviceDummyResistor
    {
        [Description("No load")]
        DDR_None = 0,
        [Description("50 Ohm")]
        DDR_50ohm = 1,
        [Description("100 Ohm")]
        DDR_100ohm = 2,
        [Description("1 kOhm")]
        DDR_1kOhm = 3,
        [Description("10 kOhm")]
        DDR_10kOhm = 4,
        [Description("100 kOhm")]
        DDR_100kOhm = 5,
        [Description("1 MOhm")]
        DDR_1MOhm = 6,
        [Description("10 MOhm")]
        DDR_10MOhm = 7,
        [Description("R(RC)")]
        DDR_RRC = 8,
    }
    /// <summary>
    /// DRS_7_50 and DRS_7_100 both describe seven dummies and differ only in the 50 or 100 Ohm
    /// figure in their descriptions.
    /// </summary>
    public enum DeviceDummyResistorSet
    {
        [Description("No Dummies")]
        DRS_None = 0,
        [Description("4 Dummies")]
        DRS_4 = 1,
        [Description("7 dummies (50Ohm)")]
        DRS_7_50 = 2,
        [Description("7 dummies (100Ohm)")]
        DRS_7_100 = 3,
    }
    /// <summary>
    /// Cell targets are 0 and 1, and dummy n has the value n+1, so CT_DUMMY3 is 4.
    /// </summary>
    public enum ConnectTo
    {
        [Description("Cell-4EL")]
        CT_CELL4EL = 0,
        [Description("Cell-2EL")]
        CT_CELL2EL = 1,
        [Description("dummy 1")]
        CT_DUMMY1 = 2,
        [Description("dummy 2")]
        CT_DUMMY2 = 3,
        [Description("dummy 3")]
        CT_DUMMY3 = 4,
        [Description("dummy 4")]
        CT_DUMMY4 = 5,
    }
    /// <summary>
    /// Because csd_0_Pocketstat takes the value 1, each csd_N with N of 1 or more has the value
    /// N+1: csd_5 is 6.
    /// </summary>
    public enum DirectConnectStateType
    {
        csd_0 = 0,
        csd_0_Pocketstat = 1,
        csd_1 = 2,
        csd_2 = 3,
        csd_3 = 4,
        csd_4 = 5,
        csd_5 = 6,
    }
    /// <summary>
    /// Negative ranges are 0–13 and positive ranges 14–28, listed in the same order except that
    /// AP_POS_9V (19) has no negative twin. As a result, AP_NEG_8V (4) pairs with AP_POS_8V (18),
    /// an offset of 14, while AP_NEG_10V (5) pairs with AP_POS_10V (20), an offset of 15. Within
    /// each sign, 12V comes after 50V, so value order is not magnitude order.
    /// </summary>
    public enum AppliedPotential
    {
        AP_NEG_0_5V = 0,
        AP_NEG_2V = 1,
        AP_NEG_4_096V = 2,
        AP_NEG_5V = 3,
        AP_NEG_8V = 4,
        AP_NEG_10V = 5,
        AP_NEG_10_6V = 6,
        AP_NEG_20V = 7,
        AP_NEG_40V = 8,
        AP_NEG_50V = 9,
        AP_NEG_12V = 10,
        AP_NEG_100V = 11,
        AP_NEG_200V = 12,
        AP_NEG_400V = 13,
        AP_POS_0_5V = 14,
        AP_POS_2V = 15,
        AP_POS_4_096V = 16,
        AP_POS_5V = 17,
        AP_POS_8V = 18,
        AP_POS_9V = 19,
        AP_POS_10V = 20,
        AP_POS_10_6V = 21,
        AP_POS_20V = 22,
        AP_POS_40V = 23,
        AP_POS_50V = 24,
        AP_POS_12V = 25,
        AP_POS_100V = 26,
        AP_POS_200V = 27,
        AP_POS_400V = 28
    }
    /// <summary>
    /// Negative ranges are 0–22 and positive ranges 23–45, in the same order, so the positive twin
    /// of a member is its value plus 23: AC_NEG_5A (15) becomes AC_POS_5A (38). The order is not by
    /// magnitude, since 0_050A (1) comes before 0_03A (2).
    /// </summary>
    public enum AppliedCurrent
    {
        AC_NEG_0_005A = 0,
        AC_NEG_0_050A = 1,
        AC_NEG_0_03A = 2,
        AC_NEG_0_035A = 3,
        AC_NEG_0_1A = 4,
        AC_NEG_0_2A = 5,
        AC_NEG_0_250A = 6,
        AC_NEG_0_3A = 7,
        AC_NEG_0_35A = 8,
        AC_NEG_0_5A = 9,
        AC_NEG_0_6A = 10,
        AC_NEG_1A = 11,
        AC_NEG_1_4A = 12,
        AC_NEG_2_5A = 13,
        AC_NEG_3A = 14,
        AC_NEG_5A = 15,
        AC_NEG_10A = 16,
        AC_NEG_20A = 17,
        AC_NEG_40A = 18,
        AC_NEG_80A = 19,
        AC_NEG_100A = 20,
        AC_NEG_128A = 21,
        AC_NEG_500A = 22,
        AC_POS_0_005A = 23,
        AC_POS_0_050A = 24,
        AC_POS_0_03A = 25,
        AC_POS_0_035A = 26,
        AC_POS_0_1A = 27,
        AC_POS_0_2A = 28,
        AC_POS_0_250A = 29,
        AC_POS_0_3A = 30,
        AC_POS_0_35A = 31,
        AC_POS_0_5A = 32,
        AC_POS_0_6A = 33,
        AC_POS_1A = 34,
        AC_POS_1_4A = 35,
        AC_POS_2_5A = 36,
        AC_POS_3A = 37,
        AC_POS_5A = 38,
        AC_POS_10A= 39,
        AC_POS_20A = 40,
        AC_POS_40A = 41,
        AC_POS_80A = 42,
        AC_POS_100A = 43,
        AC_POS_128A = 44,
        AC_POS_500A = 45,
    }
    /// <summary>
    /// Has the same names as AppliedPotential without the 40V entries, so every number from 8 up
    /// differs. Casting AppliedPotential.AP_NEG_50V (9) by number gives AP_NEG_12V here. Negative
    /// ranges are 0–12 and positive ranges 13–26, with AP_NEG_8V (4) pairing with AP_POS_8V (17)
    /// and AP_NEG_10V (5) with AP_POS_10V (19).
    /// </summary>
    public enum AppliedPotential_Full
    {
        AP_NEG_0_5V = 0,
        AP_NEG_2V = 1,
        AP_NEG_4_096V = 2,
        AP_NEG_5V = 3,
        AP_NEG_8V = 4,
        AP_NEG_10V = 5,
        AP_NEG_10_6V = 6,
        AP_NEG_20V = 7,
        AP_NEG_50V = 8,
        AP_NEG_12V = 9,
        AP_NEG_100V = 10,
        AP_NEG_200V = 11,
        AP_NEG_400V = 12,
        AP_POS_0_5V = 13,
        AP_POS_2V = 14,
        AP_POS_4_096V = 15,
        AP_POS_5V = 16,
        AP_POS_8V = 17,
        AP_POS_9V = 18,
        AP_POS_10V = 19,
        AP_POS_10_6V = 20,
        AP_POS_20V = 21,
        AP_POS_50V = 22,
        AP_POS_12V = 23,
        AP_POS_100V = 24,
        AP_POS_200V = 25,
        AP_POS_400V = 26,

    }
}
