/*
 * Mutable description of one found connection: serial numbers, data server address and port,
 * driver class and type, rack and slot, PId and VId, and display texts. The constructor sets only
 * the serial number and server address and makes the other strings empty, while numeric and driver
 * fields keep their defaults.
 */
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Communication
{
    public class DeviceConnectionInfo
    {
        public DeviceConnectionInfo(string serialNumber, string dataServerIp)
        {
            this.SerialNumber = serialNumber;
            this.DataServerIp = dataServerIp;
            this.SerialNumberDataSecure = string.Empty;
            this.SerialNumberPip = string.Empty;
            this.Description = string.Empty;
            this.DisplaySerialNumber = string.Empty;
        }


        public string SerialNumber { get; set; } //This is the serial number of the connection. 
        public string DataServerIp { get; set; } //If this is set, at least one DataSecure has been visible.
        public int DataServerPort { get; set; }

        public DeviceDriver DriverClass { get; set; }

        public DeviceDriver DriverType { get; set; }

        public int SlotId { get; set; }

        public int RackId { get; set; }

        public string SerialNumberDataSecure { get; set; }

        public string SerialNumberPip { get; set; }

        public string Description { get; set; }

        public int PId { get; set; }

        public int VId { get; set; }

        public string DisplaySerialNumber { get; set; }
    }
}
