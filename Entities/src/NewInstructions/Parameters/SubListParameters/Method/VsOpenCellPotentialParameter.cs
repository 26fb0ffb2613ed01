/*
 * Switchable group for applying potentials relative to the open cell potential. When on, its
 * children set how long and how often the potential is monitored, a dE/dt acceptance limit, and
 * which potentials are taken relative to it. CreateCommunicationArray turns the group into command
 * entries that all share the CID_ApplyWrtOCP id, differ by the slot number in hi1, and are added
 * in slot order. Children are looked up by ParameterID, so a child missing from the list only
 * drops its own entries.
 */
using System;
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.IntParameters;

namespace Entities.NewInstructions.Parameters.SubListParameters.Method;

internal class VsOpenCellPotentialParameter : GarteniaSubListParameter {
    public VsOpenCellPotentialParameter() {
        Name = "vs Eoc";
        DisplayName = "vs open cell potential";
        ParameterID = ParameterID.PID_VsEoc;
        HelpID = HelpID.HLPID_2025;
        IsActiveParameter = true;
        ShowInGrid = true;
        UnitText = "";
        AccessMode = AccessMode.BASIC;
        Value = false;
        ParameterGroup = ParameterGroup.ApplyAndMeasure;
        // Defaults are a monitor time of 10 s (at least 1), an interval of 1 s (1 to 600), all
        // three wrt-OCP flags on, Record real E off, and a dE/dt limit of 0 mV/s (0 to 65).
        Parameters = new List<GarteniaParameter>(7) {
            new GarteniaIntParameter {
                Name = "Monitor time",
                DisplayName = "Monitor time",
                ParameterID = ParameterID.PID_ApplywrtOcp_MonitorTime,
                HelpID = HelpID.HLPID_2330,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "s",
                LowerBound = 1,
                UpperBound = int.MaxValue,
                Value = 10
            },
            new GarteniaIntParameter {
                Name = "Monitor interval",
                DisplayName = "Monitor interval",
                ParameterID = ParameterID.PID_ApplywrtOcp_MonitorInterval,
                HelpID = HelpID.HLPID_2340,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "s",
                LowerBound = 1,
                UpperBound = 600,
                Value = 1
            },
            new GarteniaBoolParameter {
                Name = "Estart wrt OCP",
                DisplayName = "Estart wrt OCP",
                ParameterID = ParameterID.PID_ApplywrtOcp_EStartWrtOcp,
                HelpID = HelpID.HLPID_2342,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                Value = true
            },
            new GarteniaBoolParameter {
                Name = "Vtx/End wrt OCP",
                DisplayName = "Vtx/End wrt OCP",
                ParameterID = ParameterID.PID_ApplywrtOcp_VtxEndWrtOCP,
                HelpID = HelpID.HLPID_2343,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                Value = true
            },
            new GarteniaBoolParameter {
                Name = "Estandby wrt OCP",
                DisplayName = "Estandby wrt OCP",
                ParameterID = ParameterID.PID_ApplywrtOcp_EStandbyWrtOCP,
                HelpID = HelpID.HLPID_2344,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                Value = true
            },
            new GarteniaBoolParameter {
                Name = "Record real E",
                DisplayName = "Record real E",
                ParameterID = ParameterID.PID_ApplywrtOcp_RecordRealE,
                HelpID = HelpID.HLPID_2345,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                Value = false
            },
            new GarteniaFloatParameter {
                Name = "Accept if dE/dt",
                DisplayName = "Accept if dE/dt",
                ParameterID = ParameterID.PID_ApplywrtOcp_AcceptIfdEdt,
                HelpID = HelpID.HLPID_2347,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "mV/s",
                NumberFormat = "0.00#",
                LowerBound = 0f,
                UpperBound = 65f,
                Value = 0
            }
        };
    }

    /// <summary>
    /// Each entry carries a 16-bit value addressed by lo1 and the slot in hi1; when the group is
    /// on, slot 0 carries 1 and the child settings follow.
    /// </summary>
    public override List<CommArrayEntry> CreateCommunicationArray() {
        var commArray = new List<CommArrayEntry>();
        if (Value == false) {
            return commArray;
        }

        commArray.Add(new CommArrayEntry {
            lo1 = CommArrayID.CID_ApplyWrtOCP,
            hi1 = 0,
            Value = 1
        });

        // Monitor time can exceed 16 bits, so it is split into a low word (slot 1) and a high word
        // (slot 2): 100000 s gives 100000 % 65536 = 34464 and 100000 / 65536 = 1, and the default
        // 10 s gives 10 and 0.
        if (
            Parameters.Find(x => x.ParameterID == ParameterID.PID_ApplywrtOcp_MonitorTime) is GarteniaIntParameter
                time
        ) {
            commArray.Add(new CommArrayEntry {
                lo1 = CommArrayID.CID_ApplyWrtOCP,
                hi1 = 1,
                Value = (ushort)(time.Value % 65536)
            });
            commArray.Add(new CommArrayEntry {
                lo1 = CommArrayID.CID_ApplyWrtOCP,
                hi1 = 2,
                Value = (ushort)(time.Value / 65536)
            });
        }

        if (
            Parameters.Find(x => x.ParameterID == ParameterID.PID_ApplywrtOcp_MonitorInterval) is
                GarteniaIntParameter interval
        ) {
            // The interval's range of 1 to 600 fits in one 16-bit slot, so it is cast directly
            // into slot 3.
            commArray.Add(new CommArrayEntry {
                lo1 = CommArrayID.CID_ApplyWrtOCP,
                hi1 = 3,
                Value = (ushort)interval.Value
            });
        }

        if (
            Parameters.Find(x => x.ParameterID == ParameterID.PID_ApplywrtOcp_AcceptIfdEdt) is
                GarteniaFloatParameter dEdt
        ) {
            // The dE/dt limit is sent in thousandths of mV/s with the fraction dropped, so 1.2345
            // becomes 1234.5 and then 1234; the upper bound of 65 gives 65000, which is still
            // under the 16-bit limit of 65535.
            commArray.Add(new CommArrayEntry {
                lo1 = CommArrayID.CID_ApplyWrtOCP,
                hi1 = 4,
                Value = (ushort)Math.Truncate(dEdt.Value * 1000)
            });
        }

        // Slot 6 is sent, with value 0, only to turn Estart wrt OCP off; when the flag is on, as
        // it is by default, no entry is added.
        if (
            Parameters.Find(x => x.ParameterID == ParameterID.PID_ApplywrtOcp_EStartWrtOcp) is GarteniaBoolParameter
                eStart && eStart.Value == false
        ) {
            commArray.Add(new CommArrayEntry {
                lo1 = CommArrayID.CID_ApplyWrtOCP,
                hi1 = 6,
                Value = 0
            });
        }

        // Slot 7 follows the same rule but is also left out unless the child is both active and
        // shown in the grid, so a hidden or inactive flag that is off sends nothing.
        if (
            Parameters.Find(x => x.ParameterID == ParameterID.PID_ApplywrtOcp_VtxEndWrtOCP) is GarteniaBoolParameter
                vtxEnd && vtxEnd.Value == false && vtxEnd is { IsActiveParameter: true, ShowInGrid: true }
        ) {
            commArray.Add(new CommArrayEntry {
                lo1 = CommArrayID.CID_ApplyWrtOCP,
                hi1 = 7,
                Value = 0
            });
        }

        // Slot 8 has the opposite polarity: it is sent with value 1 only when Estandby wrt OCP is
        // on.
        if (
            Parameters.Find(x => x.ParameterID == ParameterID.PID_ApplywrtOcp_EStandbyWrtOCP) is GarteniaBoolParameter
                eStandby && eStandby.Value
        ) {
            commArray.Add(new CommArrayEntry {
                lo1 = CommArrayID.CID_ApplyWrtOCP,
                hi1 = 8,
                Value = 1
            });
        }

        return commArray;
    }

    public override object DeepCopy() {
        return new VsOpenCellPotentialParameter {
            Value = Value,
            Parameters = Parameters.ConvertAll(p => (GarteniaParameter)p.DeepCopy())
        };
    }
}
