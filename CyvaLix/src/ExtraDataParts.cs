/*
 * Bit flags for optional measurement data parts; the values are powers of two, so OCP | OSC = 6,
 * and None (0) marks a measurement with no extra part.
 */
using System;
using System.Data.SQLite;
using NLog;

namespace CyvaLix
{
    [Flags]
    internal enum ExtraDataParts
    {
        None = 0,
        Pretreatment = 1,
        OCP = 2,
        OSC = 4,
        CorrosionRateMonitor = 8,
        MulitCycle = 16,
        BiPot = 32
    }
}
