/*
 * Selects the HE80 or HE80_4Q property table by DeviceType with a switch. Every other value falls
 * back to the generic defaults, keyed by the string form of DeviceSuperType.Vertex. Each branch
 * returns a newly built object, and unknown types never throw.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.HE80
{
	internal static class DevicePropertiesHelperMethodsHE80
	{
		internal static DeviceHardwareProperties GetDeviceProperties(DeviceType deviceType)
		{
			DeviceHardwareProperties ret;

			switch (deviceType)
			{
				case DeviceType.HE80:
					//inner force switch
					ret = DevicePropertiesHE80.GetDeviceProperties();
					break;
				case DeviceType.HE80_4Q:
					//inner force switch
					ret = DevicePropertiesHE80_4Q.GetDeviceProperties();
					break;
				default:
					// Enum ToString yields the member name, so the generic lookup receives
					// "Vertex"; renaming that member changes the key.
					ret = DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceSuperType.Vertex.ToString());
					break;
			}

			return ret;
		}
	}
}
