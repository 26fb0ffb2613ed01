/*
 * Groups instrument models into families. Two predicates pick out the CompactStat models and their
 * ip010 variants, and GetDeviceSuperType folds every listed model into one DeviceSuperType. The
 * CompactStat model list appears twice, once in IsCompactStat and once in the CompactStat cases of
 * GetDeviceSuperType, so a new CompactStat model must be added to both or the two will disagree.
 */
namespace Entities.Devices.Enums.DeviceProperties;

public static class DeviceTypeExtensions
{
    /// <summary>
    /// True for all seventeen CompactStat models: the base model plus the H, E and 2 lines with
    /// each of their ip variants. This is exactly the set that GetDeviceSuperType maps to
    /// DeviceSuperType.CompactStat.
    /// </summary>
    public static bool IsCompactStat(this DeviceType deviceType)
    {
        return deviceType
            is DeviceType.CompactStat
                or DeviceType.CompactStat_H
                or DeviceType.CompactStat_H_ip010
                or DeviceType.CompactStat_H_ip020
                or DeviceType.CompactStat_H_ip100
                or DeviceType.CompactStat_H_ip200
                or DeviceType.CompactStat_H_ip006
                or DeviceType.CompactStat_E
                or DeviceType.CompactStat_E_ip010
                or DeviceType.CompactStat_E_ip020
                or DeviceType.CompactStat_E_ip100
                or DeviceType.CompactStat2
                or DeviceType.CompactStat2_ip010
                or DeviceType.CompactStat2_ip020
                or DeviceType.CompactStat2_ip100
                or DeviceType.CompactStat2_ip200
                or DeviceType.CompactStat2_ip006;
    }

    /// <summary>
    /// Accepts only the ip010 variant of the H, E and 2 lines. Every model it accepts also passes
    /// IsCompactStat, so it narrows that check and never widens it.
    /// </summary>
    public static bool IsCompactStat_Ip010(this DeviceType deviceType)
    {
        return deviceType
            is DeviceType.CompactStat_H_ip010
                or DeviceType.CompactStat_E_ip010
                or DeviceType.CompactStat2_ip010;
    }

    /// <summary>
    /// Each block of case labels lists the models of one family and falls through to a shared
    /// return, so the block a model sits in decides its family. For example, OctoStat200DC returns
    /// OctoStat and PocketStatLC returns PocketStat.
    /// </summary>
    public static DeviceSuperType GetDeviceSuperType(this DeviceType deviceType)
    {
        switch (deviceType)
        {
            // Listed explicitly, but gives the same result as the default branch.
            case DeviceType.Unknown:
                return DeviceSuperType.Unknown;
            case DeviceType.CompactStat:
            case DeviceType.CompactStat_H:
            case DeviceType.CompactStat_H_ip010:
            case DeviceType.CompactStat_H_ip020:
            case DeviceType.CompactStat_H_ip100:
            case DeviceType.CompactStat_H_ip200:
            case DeviceType.CompactStat_H_ip006:
            case DeviceType.CompactStat_E:
            case DeviceType.CompactStat_E_ip010:
            case DeviceType.CompactStat_E_ip020:
            case DeviceType.CompactStat_E_ip100:
            case DeviceType.CompactStat2:
            case DeviceType.CompactStat2_ip010:
            case DeviceType.CompactStat2_ip020:
            case DeviceType.CompactStat2_ip100:
            case DeviceType.CompactStat2_ip200:
            case DeviceType.CompactStat2_ip006:
                return DeviceSuperType.CompactStat;
            // DemoStatPro and QuadChannelDemoStat share the DemoStat family with the base model.
            case DeviceType.DemoStat:
            case DeviceType.DemoStatPro:
            case DeviceType.QuadChannelDemoStat:
                return DeviceSuperType.DemoStat;
            case DeviceType.GarteniaStat_Type_0:
            case DeviceType.GarteniaStat_Type_1:
            case DeviceType.GarteniaStat_Type_2:
            case DeviceType.GarteniaStat_h:
            case DeviceType.GarteniaStat20V:
            case DeviceType.GarteniaStatXRE:
            case DeviceType.GarteniaStatXRE_h:
            case DeviceType.GarteniaStatXR:
            case DeviceType.GarteniaStatXRI_h:
            case DeviceType.GarteniaStat2:
                return DeviceSuperType.GarteniaStat;
            // Processor suffixes such as Atmel, MicroPC and PIP never split a family: every
            // variant of a model lands in the same super type.
            case DeviceType.OctoStat30_PIP_Atmel:
            case DeviceType.OctoStat30_PIP_MicroPC:
            case DeviceType.OctoStat200_PIP_Atmel:
            case DeviceType.OctoStat200_PIP_MicroPC:
            case DeviceType.OctoStat5000_PIP_Atmel:
            case DeviceType.OctoStat5000_PIP_MicroPC:
            case DeviceType.OctoStat200DC:
                return DeviceSuperType.OctoStat;
            case DeviceType.PocketStat:
            case DeviceType.PocketStat2:
            case DeviceType.PocketStatDC:
            case DeviceType.PocketStatLC:
                return DeviceSuperType.PocketStat;
            // RegenCycler has no ZenraNix prefix in its name, but it is still grouped with the
            // ZenraNix models.
            case DeviceType.ZenraNix30:
            case DeviceType.ZenraNix200:
            case DeviceType.ZenraNixD1000:
            case DeviceType.ZenraNixD3000:
            case DeviceType.ZenraNixC1000:
            case DeviceType.ZenraNixC3000:
            case DeviceType.RegenCycler:
                return DeviceSuperType.ZenraNix;

            // D, Q and S modules each get their own super type, separate from one another and from
            // Vertex. This holds even where ratings match, so SModule20V2A_MicroPC and
            // Vertex20V2A_MicroPC land in different families.
            case DeviceType.DModule500mA_MicroPC:
            case DeviceType.DModule500mA_PIP_MicroPC_0:
            case DeviceType.DModule500mA_PIP_MicroPC_1:
            case DeviceType.DModule500mA_PIP_Atmel_0:
            case DeviceType.DModule500mA_PIP_Atmel_1:
            case DeviceType.DModule2_5A_MicroPC:
            case DeviceType.DModule2_5A_PIP_MicroPC:
            case DeviceType.DModule2_5A_PIP_Atmel:
            case DeviceType.DModule20V_PIP_Atmel:
            case DeviceType.DModule20V500mA_PIP_Atmel:
                return DeviceSuperType.DModule;
            case DeviceType.QModule_PIP_MicroPC:
            case DeviceType.QModule_PIP_Atmel:
                return DeviceSuperType.QModule;
            case DeviceType.SModule10A_MicroPC:
            case DeviceType.SModule10A_PIP_MicroPC:
            case DeviceType.SModule10A_PIP_Atmel:
            case DeviceType.SModule20A:
            case DeviceType.SModule10V2_5A_MicroPC_Type_0:
            case DeviceType.SModule10V2_5A_MicroPC_Type_1:
            case DeviceType.SModule10V2_5A_PIP_MicroPC:
            case DeviceType.SModule10V2_5A_PIP_Atmel:
            case DeviceType.SModule10V5A_MicroPC_Type_0:
            case DeviceType.SModule10V5A_MicroPC_Type_1:
            case DeviceType.SModule10V5A_PIP_MicroPC:
            case DeviceType.SModule10V5A_PIP_Atmel:
            case DeviceType.SModule20V2A_MicroPC:
            case DeviceType.SModule20V2A_PIP_MicroPC:
            case DeviceType.SModule20V2A_PIP_Atmel:
            case DeviceType.SModule30V2A:
            case DeviceType.SModule50V1A:
            case DeviceType.SModule100V:
                return DeviceSuperType.SModule;
            // The largest block. It also takes the One, C, Q and Bistat variants, so all of those
            // report DeviceSuperType.Vertex.
            case DeviceType.Vertex100mA_MicroPC_Type_0:
            case DeviceType.Vertex100mA_MicroPC_Type_1:
            case DeviceType.Vertex100mA_PIP_MicroPC:
            case DeviceType.Vertex100mA_PIP_Atmel:
            case DeviceType.Vertex1A_MicroPC_Type_0:
            case DeviceType.Vertex1A_MicroPC_Type_1:
            case DeviceType.Vertex1A_PIP_MicroPC:
            case DeviceType.Vertex1A_PIP_Atmel:
            case DeviceType.Vertex5A_MicroPC:
            case DeviceType.Vertex5A_PIP_MicroPC:
            case DeviceType.Vertex5A_PIP_Atmel:
            case DeviceType.Vertex10A_MicroPC:
            case DeviceType.Vertex10A_PIP_MicroPC:
            case DeviceType.Vertex10A_PIP_Atmel:
            case DeviceType.Vertex20A:
            case DeviceType.VertexOne_Atmel:
            case DeviceType.VertexOne_Bistat_Atmel:
            case DeviceType.VertexOne_MicroPC:
            case DeviceType.VertexOne_Bistat_MicroPC:
            case DeviceType.VertexC_Atmel:
            case DeviceType.VertexC_Bistat_Atmel:
            case DeviceType.VertexC_MicroPC:
            case DeviceType.VertexC_Bistat_MicroPC:
            case DeviceType.Vertex20V2A_MicroPC:
            case DeviceType.Vertex20V2A_PIP_MicroPC:
            case DeviceType.Vertex20V2A_PIP_Atmel:
            case DeviceType.Vertex20V1A_MicroPC:
            case DeviceType.Vertex20V1A_PIP_MicroPC:
            case DeviceType.Vertex20V1A_PIP_Atmel:
            case DeviceType.Vertex50V:
            case DeviceType.Vertex30V2A:
            case DeviceType.Vertex30V1A:
            case DeviceType.VertexQ_PIP_Atmel:
            case DeviceType.VertexQ_PIP_MicroPC:
            case DeviceType.Vertex100V:
                return DeviceSuperType.Vertex;
            // HE80_4Q shares the HE80 family with the base model.
            case DeviceType.HE80:
            case DeviceType.HE80_4Q:
                return DeviceSuperType.HE80;
            case DeviceType.XP10:
            case DeviceType.XP20:
            case DeviceType.XP40_PIP_MicroPC:
            case DeviceType.XP40_PIP_Atmel:
            case DeviceType.XP5:
                return DeviceSuperType.XP;
            // PipTestBoard is its own super type and does not fall into any instrument family.
            case DeviceType.PipTestBoard:
                return DeviceSuperType.PipTestBoard;
            // Any DeviceType value without a case here returns Unknown instead of throwing.
            default:
                return DeviceSuperType.Unknown;
        }
    }
}
