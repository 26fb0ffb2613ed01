/*
 * USB connection settings that implement the shared settings interface. The constructor takes the
 * internal serial number first and the device serial number third, so the two string arguments are
 * easy to swap. Only the internal number and the driver are fixed, while the serial number, index,
 * VId, PId, Pip serial and description stay settable.
 */
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Communication
{
    public class UsbDeviceSettings : IDeviceConnectionSettings
    {
        /// <summary>
        /// Optional arguments default to null, leaving the index, VId, PId, SerialNumberPip and
        /// Description unset.
        /// </summary>
        public UsbDeviceSettings(string serialNumberInternal, DeviceDriver deviceDriver,
            string serialNumber, int? deviceIndex = null, int? deviceVId = null, int? devicePId = null, string serialNumberPip = null,
            string description = null)
        {
            this.SerialNumber = serialNumber;
            this.SerialNumberInternal = serialNumberInternal;
            this.DeviceDriver = deviceDriver;

            this.DeviceIndex = deviceIndex;
            this.DeviceVId = deviceVId;  //DeviceVId: This can be read from the D2XX class. It will be needed if a launch of the app is needed after firmware upgrade.
            this.DevicePId = devicePId;  //DevicePId: This can be read from the D2XX class. It should not change
            this.SerialNumberPip = serialNumberPip;
            this.Description = description;
        }


        public string SerialNumber { get; set; }   //This will always be the serial number of the device!

        public string SerialNumberInternal { get; }

        public DeviceDriver DeviceDriver { get; }

        public int? DeviceIndex { get; set; }

        public int? DeviceVId { get; set; }

        public int? DevicePId { get; set; }

        public string SerialNumberPip { get; set; }

        public string Description { get; set; }
    }
}
