/*
 * Lists four access levels numbered 0–3, each with a display description, and PRIMARY is the
 * default.
 */
using System.ComponentModel;

namespace Entities.Enums
{
    public enum AccessMode
    {
        [Description("Primary")]
        PRIMARY = 0,
        [Description("Basic")]
        BASIC = 1,
        [Description("Advanced")]
        ADVANCED = 2,
        [Description("Service")]
        SERVICE = 3,
    }
}
