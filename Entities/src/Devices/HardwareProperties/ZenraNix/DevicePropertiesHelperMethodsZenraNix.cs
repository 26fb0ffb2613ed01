/*
 * Maps an ZenraNix-family DeviceType to its property table. Seven known models each call their own
 * table class, and any other value, including types from other families, gets the generic defaults
 * for the ZenraNix super type. Each branch returns a newly built object, and nothing is cached
 * between calls.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.ZenraNix
{
	internal static class DevicePropertiesHelperMethodsZenraNix
	{
		internal static DeviceHardwareProperties GetDeviceProperties(DeviceType deviceType)
		{
			DeviceHardwareProperties ret;

			// Each case assigns ret exactly once before break, so the compiler's
			// definite-assignment check rejects a new case that forgets to set it.
			switch (deviceType)
			{
				// DeviceType.ZenraNix30 maps to the class whose display name is "ZenraNix C030".
				case DeviceType.ZenraNix30:
					//inner force switch
					ret = DevicePropertiesZenraNix30.GetDeviceProperties();
					break;

				// DeviceType.ZenraNix200 maps to the table with display name "ZenraNix C200".
				case DeviceType.ZenraNix200:
					//inner force switch
					ret = DevicePropertiesZenraNix200.GetDeviceProperties();
					break;

				case DeviceType.ZenraNixD1000:
					//inner force switch
					ret = DevicePropertiesZenraNixD1000.GetDeviceProperties();
					break;
				case DeviceType.ZenraNixD3000:
					//inner force switch
					ret = DevicePropertiesZenraNixD3000.GetDeviceProperties();
					break;
				case DeviceType.ZenraNixC1000:
					//inner force switch
					ret = DevicePropertiesZenraNixC1000.GetDeviceProperties();
					break;
				case DeviceType.ZenraNixC3000:
					//inner force switch
					ret = DevicePropertiesZenraNixC3000.GetDeviceProperties();
					break;
				case DeviceType.RegenCycler:
					//inner force switch
					ret = DevicePropertiesRegenCycler.GetDeviceProperties();
					break;
				// An unlisted value does not throw; it quietly gets the generic table.
				default:
					// The generic lookup is keyed by the enum member's name, here "ZenraNix", so
					// renaming DeviceSuperType.ZenraNix changes the key passed in.
					ret = DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceSuperType.ZenraNix.ToString());
					break;
			}

			return ret;
		}
	}
}
