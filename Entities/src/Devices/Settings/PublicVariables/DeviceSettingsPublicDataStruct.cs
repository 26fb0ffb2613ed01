/*
 * Defines the public device settings record with the same six-byte header and AC/DC split as the
 * factory record. AC holds three ushorts and eight doubles for 70 bytes, DC holds 20 bytes, and
 * the whole record is 96 bytes.
 */
using System.Runtime.InteropServices;

namespace Entities.Devices.Settings.PublicVariables
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceSettingsPublicDataStruct
    {
        /// <summary>
        /// Nothing here assigns these fields, so they get values only through marshaling.
        /// </summary>
        private readonly ushort RSize;
        private readonly int R_ID;

        public DeviceSettingsPublicDataStructAC AC;
        public DeviceSettingsPublicDataStructDC DC;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceSettingsPublicDataStructAC
    {
        public ushort options;

        public ushort max_repeat;
        public ushort max_gainrepeat;

        /// <summary>
        /// With Pack = 1, this first double sits at offset 6 of AC, right after the three ushorts.
        /// </summary>
        public double max_ampE;

        public double stab_time;
        public double stab_mincls;

        public double dc_acqtime;

        public double premeas_time;
        public double premeas_mincls;

        public double meas_time;
        public double meas_mincls;
    }

    /// <summary>
    /// All ten fields are ushort, so declaration order gives 20 bytes with no padding.
    /// </summary>
    public struct DeviceSettingsPublicDataStructDC
    {
        public ushort options;
        public ushort userOptions;

        public ushort ICEclamp;
        public ushort Iunl;
        public ushort Emaxclamp;
        public ushort ECEmax;
        public ushort IWEmax;
        public ushort Ext1max;

        public ushort extraOptions;
        public ushort alarmdisconnect;
    }
}
