/*
 * Settings for a device reached over the network. Serial number, driver, address, port, password
 * and FTP user, password and port are fixed at construction. Rack, slot, the Pip and DataSecure
 * serial numbers and the app version stay settable. Implementing IDeviceConnectionSettings lets
 * callers handle it next to the USB settings through the shared serial number and driver.
 */
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Communication
{
    public class DataSecureDeviceSettings : IDeviceConnectionSettings
    {
        /// <summary>
        /// Optional arguments default to null, so a caller that omits them gets no slot or rack and
        /// null strings; no argument is validated.
        /// </summary>
        public DataSecureDeviceSettings(string serialNumber, DeviceDriver deviceDriver, string ip, int port, string password,
        string ftpUser, string ftpPassword, int ftpPort, int? slotId = null, int? rackId = null, string serialNumberPip = null, string versionApp = null,
        string dataSecureSerialNumber = null)
        {
            this.SerialNumber = serialNumber;
            this.DeviceDriver = deviceDriver;
            this.IP = ip;
            this.Port = port;
            this.Password = password;
            this.FtpUser = ftpUser;
            this.FtpPassword = ftpPassword;
            this.FtpPort = ftpPort;
            this.SlotId = slotId;
            this.RackId = rackId;
            this.SerialNumberPip = serialNumberPip;
            this.VersionApp = versionApp;
            this.DataSecureSerialNumber = dataSecureSerialNumber;
        }

        public string SerialNumber { get; }

        public DeviceDriver DeviceDriver { get; }

        public string IP { get; }

        public int Port { get; }

        public string Password { get; }

        public string FtpUser { get; }

        public string FtpPassword { get; }

        public int FtpPort { get; }

        public int? SlotId { get; set; } 
        public int? RackId { get; set; }

        public string SerialNumberPip { get; set; }

        public string VersionApp { get; set; }

        public string DataSecureSerialNumber { get; set; }
    }
}
