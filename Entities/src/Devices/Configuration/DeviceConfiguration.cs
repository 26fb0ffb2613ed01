/*
 * Keeps a device's option flags in two bit arrays and exposes each bit as a named boolean. It can
 * also pack each array into an integer or a 0/1 string and build a display suffix from the enabled
 * options. Every property getter and setter goes straight to one bit of the shared arrays, so the
 * integers, strings and suffixes always reflect the latest writes. Each option's bit position is
 * its value in the private enums, so reordering those enums moves options to other bits.
 */
using System;
using System.Collections;
using System.Text;

namespace Entities.Devices.Configuration
{
    public class DeviceConfiguration
    {
        /// <summary>
        /// Keeps the given arrays by reference, so later setter calls also change the caller's
        /// arrays. Config1 needs at least 8 bits and Config2 at least 7, or the properties that
        /// index past the end throw.
        /// </summary>
        public DeviceConfiguration(BitArray config1, BitArray config2)
        {
            this.Config1 = config1;
            this.Config2 = config2;
        }

        /// <summary>
        /// Starts with every option off in two 8-bit arrays, so both integers are 0 and both
        /// strings are "00000000".
        /// </summary>
        public DeviceConfiguration()
        {
            Config1 = new BitArray(8);
		    Config2 = new BitArray(8);
        }


        /// <summary>
        /// Each member's value is its bit index in Config1, from 0 to 7.
        /// </summary>
        enum Bits_Conf1
	    {
		    conf01_Ics = 0,
		    conf01_BiStat,
		    conf01_LineScan,
		    conf01_Coulometer,
		    conf01_HiSens,
		    conf01_20V,
		    conf01_Fra,
		    conf01_Xr,
	    };

	    /// <summary>
	    /// Bit indices in Config2; only 0 to 6 are named, so bit 7 of the default array is never
	    /// read or written here.
	    /// </summary>
	    enum Bits_Conf2
	    {
		    conf02_Smodule_5A = 0,
		    conf02_FRA_1MHz,
            conf02_Vertex_IO,
		    conf02_Vertex10A,
            conf02_AtmelEnable18Bit,
            conf02_DemoStatPro,
		    conf02_DemoDevice,

	    };

        private BitArray Config1 { get; }

        public int Config1_int()
        {
            return ConvertBitArrayToInt(this.Config1);
        }

        public string Config1_Str()
        {
            return ConvertBitArrayToString(this.Config1);
        }

        private BitArray Config2 { get; }
	
		public int Config2_int()
        {
            return ConvertBitArrayToInt(this.Config2);
        }	

        public string Config2_Str()
        {
            return ConvertBitArrayToString(this.Config2);
        }

        /// <summary>
        /// Sums 2 to the power i for each set bit, so index 0 is the least significant bit; with
        /// bits 1 and 6 set the result is 2 + 64 = 66. Each power passes through Convert.ToInt16,
        /// so only indices below 15 fit, and an empty array gives 0.
        /// </summary>
        private static int ConvertBitArrayToInt(BitArray bitArray)
		{
			int x = 0;

			for (int i = 0; i < bitArray.Count; ++i)
			{
				if(bitArray[i])
					x += Convert.ToInt16(Math.Pow(2, i));
			}

			return x;
		}

        /// <summary>
        /// Writes index 0 first, so the least significant bit is on the left: bits 1 and 6 of 8
        /// give "01000010", whose integer form is 66.
        /// </summary>
        private static string ConvertBitArrayToString(BitArray bits)
        {
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < bits.Count; i++)
            {
                var c = bits[i] ? '1' : '0';
                result.Append(c);
            }

            return result.ToString();
        }

        //-------- Configuration 1 ---------//
        public bool GarteniaCompactStatEnabled
        {
            // Each option property reads or writes its single bit in place, with no other side
            // effect.
            get { return Config1.Get((int)Bits_Conf1.conf01_Ics); }
            set { Config1.Set((int)Bits_Conf1.conf01_Ics, value); }
        }

        public bool BipotentiostatEnabled
        {
            get { return Config1.Get((int)Bits_Conf1.conf01_BiStat); }
            set { Config1.Set((int)Bits_Conf1.conf01_BiStat, value); }
        }

        public bool LinearScanEnabled
        {
            get { return Config1.Get((int)Bits_Conf1.conf01_LineScan); }
            set { Config1.Set((int)Bits_Conf1.conf01_LineScan, value); }
        }

        public bool CoulometerEnabled
        {
            get { return Config1.Get((int)Bits_Conf1.conf01_Coulometer); }
            set { Config1.Set((int)Bits_Conf1.conf01_Coulometer, value); }
        }

        [Obsolete("HiSens should always be enabled (see IVS5-239)")]
        public bool HiSensEnabled
        {
            get { return Config1.Get((int)Bits_Conf1.conf01_HiSens); }
            set { Config1.Set((int)Bits_Conf1.conf01_HiSens, value); }
        }

        public bool Config20VEnabled
        {
            get { return Config1.Get((int)Bits_Conf1.conf01_20V); }
            set { Config1.Set((int)Bits_Conf1.conf01_20V, value); }
        }

        public bool ImpedanceEnabled
        {
            get { return Config1.Get((int)Bits_Conf1.conf01_Fra); }
            set { Config1.Set((int)Bits_Conf1.conf01_Fra, value); }
        }

        public bool XrEnabled
        {
            get { return Config1.Get((int)Bits_Conf1.conf01_Xr); }
            set { Config1.Set((int)Bits_Conf1.conf01_Xr, value); }
        }

		//-------- Configuration 2 ---------//
		public bool SModule_5A
        {
            get { return Config2.Get((int)Bits_Conf2.conf02_Smodule_5A); }
            set { Config2.Set((int)Bits_Conf2.conf02_Smodule_5A, value); }
        }

        public bool Impedance1MhzEnabled
        {
            get { return Config2.Get((int)Bits_Conf2.conf02_FRA_1MHz); }
            set { Config2.Set((int)Bits_Conf2.conf02_FRA_1MHz, value); }
        }

        public bool VertexIOEnabled
        {
            get { return Config2.Get((int)Bits_Conf2.conf02_Vertex_IO); }
            set { Config2.Set((int)Bits_Conf2.conf02_Vertex_IO, value); }
        }

        public bool Vertex10AEnabled
        {
            get { return Config2.Get((int)Bits_Conf2.conf02_Vertex10A); }
            set { Config2.Set((int)Bits_Conf2.conf02_Vertex10A, value); }
        }

        public bool AtmelEnable18Bit
        {
            get { return Config2.Get((int)Bits_Conf2.conf02_AtmelEnable18Bit); }
            set { Config2.Set((int)Bits_Conf2.conf02_AtmelEnable18Bit, value); }
        }

        public bool DemoStatProEnabled
        {
            get { return Config2.Get((int)Bits_Conf2.conf02_DemoStatPro); }
            set { Config2.Set((int)Bits_Conf2.conf02_DemoStatPro, value); }
        }

        public bool DemoDeviceActive
        {
            get { return Config2.Get((int)Bits_Conf2.conf02_DemoDevice); }
            set { Config2.Set((int)Bits_Conf2.conf02_DemoDevice, value); }
        }

        /// <summary>
        /// Appends one suffix per enabled option in a fixed order and returns an empty string when
        /// none applies. Bit 0 of Config1 and the 5A, Vertex and DemoStatPro bits of Config2 add
        /// nothing. With linear scan and FRA on, the result is "+LinScan+FRA".
        /// </summary>
        public string GetExtraDeviceName()
        {
            string extraName = "";
            if (this.BipotentiostatEnabled)
                extraName += "+BiStat";

            if (this.LinearScanEnabled)
                extraName += "+LinScan";

            if (this.CoulometerEnabled)
                extraName += "+Coul";

            if (this.HiSensEnabled)
                extraName += "+HiSens";

            if (this.ImpedanceEnabled)
                extraName += "+FRA";

            if (this.Impedance1MhzEnabled)
                extraName += "+1MHz";

            if (this.AtmelEnable18Bit)
                extraName += "+18-Bit";

            if (this.Config20VEnabled)
                extraName += "+20V";

            if (this.XrEnabled)
                extraName += "+XR";

            return extraName;
        }

        /// <summary>
        /// Returns "+Demo device" when bit 6 of Config2 is set and an empty string otherwise; it is
        /// built apart from the option suffix.
        /// </summary>
        public string GetExtraDeviceName_Demo()
        {
            string extraName = "";

            if (this.DemoDeviceActive)
                extraName += "+Demo device";

            return extraName;
        }
    }
}
