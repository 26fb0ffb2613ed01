/*
 * Immutable snapshot of one device status reading: last current and potential, a raw alarm word,
 * the main and BiStat current ranges, direct-connect state, a DeviceStatus, a database file name
 * and a device-info-changed flag. The alarm word stays an int, and each alarm property tests one
 * bit of it on demand through GetAlarmsBits.
 */
using System;
using System.Collections;
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Communication
{
    /// <summary>
    /// A default value has every alarm false, both ranges CurrentRange.None, and Status and
    /// DataBaseFile null.
    /// </summary>
    public readonly struct DeviceCommunicationStatus
    {
        private readonly double lastCurrent;
        private readonly double lastPotential;
        private readonly int alarms;
        private readonly CurrentRange currentRange;
        private readonly CurrentRange currentRangeBiStat;
        private readonly DirectConnectState directConnectState;
        /// <summary>
        /// Readonly covers only the reference, so the settable properties of the referenced
        /// DeviceStatus can still change after the snapshot is built.
        /// </summary>
        private readonly DeviceStatus deviceStatus;
        private readonly string dataBaseFile;
        private readonly bool deviceInfoChanged;
        
        /// <summary>
        /// Bit positions within the alarm word, where 0 is the least significant bit.
        /// </summary>
        private enum BitsAlarms
        {
            mas_EclampMax = 0,
            mas_EclampMin = 1,
            mas_Iwe = 2,
            mas_Iclamp = 3,
            mas_Analog1 = 4,
            mas_Ece = 5,
            mas_Temp = 6,
            mas_Emo = 7,
        };

        public DeviceCommunicationStatus(double lastCurrent, double lastPotential, int alarms, CurrentRange currentRange, CurrentRange currentRangeBiStat, DirectConnectState directConnectState, DeviceStatus deviceStatus, string dataBaseFile,
        bool deviceInfoChanged) : this()
        {
            this.lastCurrent = lastCurrent;
            this.lastPotential = lastPotential;
            this.alarms = alarms;
            this.currentRange = currentRange;
            this.currentRangeBiStat = currentRangeBiStat;
            this.directConnectState = directConnectState;
            this.deviceStatus = deviceStatus;
            this.dataBaseFile = dataBaseFile;
            this.deviceInfoChanged = deviceInfoChanged;
        }

        public double LastCurrent => this.lastCurrent;
        public double LastPotential => this.lastPotential;
        public int Alarms => this.alarms;

        /// <summary>
        /// Wraps the int in a BitArray, whose index 0 is the least significant bit, and reads one
        /// index, building a new BitArray on every call. With alarms = 0x24 (bits 2 and 5), the
        /// potential, current and Eovl properties return true and all the others return false.
        /// </summary>
        private bool GetAlarmsBits(BitsAlarms value)
        {
            var bitArray = new BitArray(new[] { Alarms });
            return bitArray.Get(Convert.ToInt32(value));
        }

        /// <summary>
        /// Some properties share a bit: Alarms_OverloadExtern and Alarms_OverloadAn1 both read bit
        /// 4, and Alarms_OverloadCurrent and Alarms_OverloadEovl both read bit 2.
        /// </summary>
        public bool Alarms_OverloadPotential => GetAlarmsBits(BitsAlarms.mas_Ece);
        public bool Alarms_OverloadCurrent => GetAlarmsBits(BitsAlarms.mas_Iwe);
        public bool Alarms_OverloadExtern => GetAlarmsBits(BitsAlarms.mas_Analog1);

        public bool Alarms_OverloadTemp => GetAlarmsBits(BitsAlarms.mas_Temp);

        //------ Get real overloadings --------//
        public bool Alarms_OverloadEMax => GetAlarmsBits(BitsAlarms.mas_EclampMax);
        public bool Alarms_OverloadEMin => GetAlarmsBits(BitsAlarms.mas_EclampMin);
        public bool Alarms_OverloadOsc => GetAlarmsBits(BitsAlarms.mas_Iclamp);
        public bool Alarms_OverloadAn1 => GetAlarmsBits(BitsAlarms.mas_Analog1);
        public bool Alarms_OverloadEovl => GetAlarmsBits(BitsAlarms.mas_Iwe);
        public bool Alarms_OverloadEbut => GetAlarmsBits(BitsAlarms.mas_Emo);

        public CurrentRange CurrentRange => this.currentRange;
        public CurrentRange CurrentRangeBiStat => this.currentRangeBiStat;

        public DirectConnectState DirectConnectState => this.directConnectState;

        public DeviceStatus Status => this.deviceStatus;

        public string DataBaseFile => this.dataBaseFile;

        public bool DeviceInfoChanged => this.deviceInfoChanged;
    }
}
