/*
 * Defines a byte-packed record of factory device settings: a six-byte header followed by an AC
 * block and a DC block. Sequential layout with Pack = 1 keeps the fields in declaration order with
 * no padding, so each struct matches a fixed byte image when marshaled.
 */
using System.Runtime.InteropServices;

namespace Entities.Devices.Settings.PublicVariables
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceSettingsFactoryDataStruct
    {
        /// <summary>
        /// These fields are private, readonly and never assigned here, so only marshaling from
        /// bytes gives them a value. They take the first 6 bytes, which puts AC at offset 6.
        /// </summary>
        private readonly ushort Rsize_;
        private readonly int R_id_;

        /// <summary>
        /// AC is 74 bytes and DC is 16, so the whole record marshals to 96 bytes. Changing the type
        /// or order of any field moves every later offset.
        /// </summary>
        public DeviceSettingsFactoryDataStructAC AC;
        public DeviceSettingsFactoryDataStructDC DC;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceSettingsFactoryDataStructAC
    {
        public ushort options;
        public ushort hf_np;
        public ushort lf_np;
        public ushort synth_np;
        /// <summary>
        /// Each ByValArray field is inlined as exactly 6 bytes. The eleven arrays follow four
        /// ushorts, so DDS_limit starts at offset 8 within AC and LPF_10 ends at 73. A new instance
        /// holds null arrays until they are assigned or marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] DDS_limit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] Fs_max;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] Gaintarget_X;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] Gaintarget_Y;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] gain_freqlimit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] Dccpl_limit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] Accpl_100Hz;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] LPF_100k;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] LPF_10k;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] LPF_1k;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] LPF_10;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceSettingsFactoryDataStructDC
    {
        public ushort options;
        public ushort hwoptions;
        public ushort hwoptions2;

        /// <summary>
        /// With Pack = 1, maxrate sits at the unaligned offset 6 of DC, right after three ushorts,
        /// and the three ushorts after it fill offsets 10–15.
        /// </summary>
        public int maxrate;

        public ushort irq_limit;
        public ushort plot_online_max;
        public ushort t1default;
    }
}
