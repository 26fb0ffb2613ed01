/*
 * Bit flags for optional measurement data parts; the values are powers of two, so OCP | OSC = 6.
 */
using System;
using System.Data.SQLite;
using Gartenia_FileReader;
using NLog;

namespace CyvaLix
{
    [Flags]
    internal enum ExtraDataParts
    {
        Pretreatment = 1,
        OCP = 2,
        OSC = 4,
        CorrosionRateMonitor = 8,
        MulitCycle = 16,
        BiPot = 32
    }
}
