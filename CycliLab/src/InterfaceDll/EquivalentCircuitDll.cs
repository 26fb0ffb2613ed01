/*
 * Declares the entry points of a native equivalent-circuit fitting library, called with stdcall
 * and ANSI strings. Each call receives a file name together with measurement, fit and point-range
 * ids, and some calls also take a ThdMax limit.
 */
using System;
using System.Runtime.InteropServices;

namespace CycliLab.InterfaceDll
{
    internal static class EquivalentCircuitDll
    {
        /// <summary>
        /// CreateForm and CreateEditor bind to exports with different names, set through
        /// EntryPoint; the other two methods bind by their own names.
        /// </summary>
        [DllImport("GarteniaFitEquiCircuit.dll", EntryPoint = "Create_Form", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern void CreateForm(String filename, Int32 measurementId, Int32 measurementPartId, Int32 FitId, Int32 AnaId, Int32 pointIdStart, Int32 pointIdEnd, bool readOnly, double ThdMax);

        [DllImport("GarteniaFitEquiCircuit.dll", EntryPoint = "Create_Editor", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern void CreateEditor(String filename, Int32 fitId = 0, bool readOnly = false);

        [DllImport("GarteniaFitEquiCircuit.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern void ProcessFitId(String filename, Int32 measurementId, Int32 measurementPartId, Int32 pointIdStart, Int32 pointIdEnd, Int32 fitId, double ThdMax);

        /// <summary>
        /// The caller supplies the unmanaged memory behind buffer and its size, and must keep that
        /// memory valid for the whole call.
        /// </summary>
        [DllImport("GarteniaFitEquiCircuit.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern void ProcessData(String filename, Int32 measurementId, Int32 FitId, Int32 AnaId, Int32 pointIdStart, Int32 pointIdEnd, Int32 bufferSize, IntPtr buffer, double ThdMax);
    }
}
