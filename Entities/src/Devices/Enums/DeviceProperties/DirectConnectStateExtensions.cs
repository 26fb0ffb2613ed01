/*
 * Decides which direct connection modes a user may choose and how they are labelled, based on the
 * device's state-set type and the access mode. GetDirectConnectStates builds the list of choices.
 * The two predicates classify a chosen state as bipotentiostat or galvanostatic, and
 * GetDirectModeDescription gives its display text. Standard access gets shorter lists and the
 * simplified Estat and Istat labels. Any other access mode adds two-electrode, dummy-resistor and
 * bipotentiostat states where the state type allows them.
 */
using Entities.Enums;

namespace Entities.Devices.Enums.DeviceProperties;

public static class DirectConnectStateExtensions
{
    /// <summary>
    /// DCS_Off is the first entry of every non-empty list that GetDirectConnectStates returns, so
    /// the default is always among the choices.
    /// </summary>
    public static DirectConnectState DefaultValue => DirectConnectState.DCS_Off;

    /// <summary>
    /// Matches both the 4 and 2 variants of the bipotentiostat state.
    /// </summary>
    public static bool DirectConnectState_BiPotentiostat(DirectConnectState value)
    {
        return value is DirectConnectState.DCS_BiStat4 or DirectConnectState.DCS_BiStat2;
    }

    public static bool DirectConnectState_Galvanostatic(DirectConnectState value)
    {
        return value is DirectConnectState.DCS_Istat4 or DirectConnectState.DCS_Istat2;
    }

    /// <summary>
    /// Under Standard access, the 4 and 2 variants of Estat and Istat collapse to one short label,
    /// so DCS_Estat4 and DCS_Estat2 both show as Estat. Every other state, and every state under
    /// other access modes, uses the enum's description text.
    /// </summary>
    public static string GetDirectModeDescription(DirectConnectState directConnectState, AccessMode accessMode)
    {
        if (accessMode == AccessMode.BASIC)
        {
            return directConnectState switch
            {
                DirectConnectState.DCS_Estat4 or DirectConnectState.DCS_Estat2 => "Estat"
                , DirectConnectState.DCS_Istat4 or DirectConnectState.DCS_Istat2 => "Istat"
                , _ => directConnectState.GetEnumDescription(),
            };
        }
        return directConnectState.GetEnumDescription();
    }

    /// <summary>
    /// Items are stored as Enum, so callers cast them back to DirectConnectState. The Istat2 flag
    /// only controls DCS_Istat2, and biStat only matters for csd_0. A type with no case returns an
    /// empty list.
    /// </summary>
    public static List<Enum> GetDirectConnectStates(this DirectConnectStateType directConnectStateType, bool Istat2
        , bool biStat, AccessMode accessMode)
    {
        List<Enum> list = [];
        //on some devices a less elaborated set of direct connect states is specified
        bool? hasBasicConnectState = accessMode != AccessMode.BASIC;
        switch (directConnectStateType)
        {
            // GarteniaStat, NeuroIME, CompactStat, EmStat & HeNe
            // ip 006 not included, this has currently the standard state set of DirectConnectStateType.csd_1
            // ip 010 & ip 020 included
            case DirectConnectStateType.csd_0:
                //Base set
                list.Add(DirectConnectState.DCS_Off);
                list.Add(DirectConnectState.DCS_Estat4);
                // Example: csd_0 under Standard access, with Istat2 and biStat both true, yields
                // only Off, Estat4 and Istat4. Every state beyond those needs non-Standard access.
                if (hasBasicConnectState == true)
                {
                    list.Add(DirectConnectState.DCS_Estat2);
                    list.Add(DirectConnectState.DCS_Estat1kOhm);
                    list.Add(DirectConnectState.DCS_Estat100kOhm);
                    list.Add(DirectConnectState.DCS_Estat10MOhm);
                    list.Add(DirectConnectState.DCS_EstatRRC);
                }

                list.Add(DirectConnectState.DCS_Istat4);
                if (Istat2 && hasBasicConnectState == true)
                {
                    list.Add(DirectConnectState.DCS_Istat2);
                }

                //Biostats
                if (biStat && hasBasicConnectState == true)
                {
                    list.Add(DirectConnectState.DCS_BiStat4);
                    list.Add(DirectConnectState.DCS_BiStat2);
                }

                break;

            // Pocketstat
            // Istat2 is not possible with standard pocketstat, but its possible on the pocketstat pro
            case DirectConnectStateType.csd_0_Pocketstat:
                //Base set
                list.Add(DirectConnectState.DCS_Off);
                list.Add(DirectConnectState.DCS_Estat4);
                // Compared with csd_0, this set adds the 100 Ohm, 10 kOhm and 1 MOhm dummy states.
                if (hasBasicConnectState == true)
                {
                    list.Add(DirectConnectState.DCS_Estat2);
                    list.Add(DirectConnectState.DCS_Estat100Ohm);
                    list.Add(DirectConnectState.DCS_Estat1kOhm);
                    list.Add(DirectConnectState.DCS_Estat10kOhm);
                    list.Add(DirectConnectState.DCS_Estat100kOhm);
                    list.Add(DirectConnectState.DCS_Estat1MOhm);
                    list.Add(DirectConnectState.DCS_Estat10MOhm);
                    list.Add(DirectConnectState.DCS_EstatRRC);
                }

                list.Add(DirectConnectState.DCS_Istat4);
                if (Istat2 && hasBasicConnectState == true)
                {
                    list.Add(DirectConnectState.DCS_Istat2);
                }

                //Biostats
                if (hasBasicConnectState == true)
                {
                    list.Add(DirectConnectState.DCS_BiStat4);
                    list.Add(DirectConnectState.DCS_BiStat2);
                }

                break;

            // Vertex & Modules
            case DirectConnectStateType.csd_1:
            // These three types share one fixed list of Off, Estat4 and Istat4, which neither
            // access mode nor the flags change.
            case DirectConnectStateType.csd_2:
            case DirectConnectStateType.csd_4:
                list.Add(DirectConnectState.DCS_Off);
                list.Add(DirectConnectState.DCS_Estat4);
                list.Add(DirectConnectState.DCS_Istat4);
                break;

            // CompactStat & HeNe
            // ip 006 included
            case DirectConnectStateType.csd_3:
                list.Add(DirectConnectState.DCS_Off);
                list.Add(DirectConnectState.DCS_Estat4);
                list.Add(DirectConnectState.DCS_Istat4);
                //Extended set
                if (hasBasicConnectState == true)
                {
                    list.Add(DirectConnectState.DCS_Estat100Ohm);
                    list.Add(DirectConnectState.DCS_Estat1kOhm);
                    list.Add(DirectConnectState.DCS_Estat10kOhm);
                    list.Add(DirectConnectState.DCS_Estat100kOhm);
                    list.Add(DirectConnectState.DCS_Estat1MOhm);
                    list.Add(DirectConnectState.DCS_Estat10MOhm);
                    list.Add(DirectConnectState.DCS_EstatRRC);
                }

                break;

            // OctoStat, only has the basic states
            case DirectConnectStateType.csd_5:
                // The smallest set: it has no galvanostatic state at all, whatever the flags or
                // access mode.
                list.Add(DirectConnectState.DCS_Off);
                list.Add(DirectConnectState.DCS_Estat4);
                break;
        }
        return list;
    }
}
