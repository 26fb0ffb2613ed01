/*
 * Lists the test resistors that each resistor-set variant offers, and turns a chosen resistor into
 * its device byte code. GetDeviceDummyResistorList gives the choices for one set, and EnumToByte
 * gives each choice its code. The code does not follow the choice's position in the list.
 */
namespace Entities.Devices.Enums.DeviceProperties;

public static class DeviceDummyResistorExtensions
{
    public static List<DeviceDummyResistor> GetDeviceDummyResistorList(
        this DeviceDummyResistorSet deviceDummyResistorSet
    )
    {
        // DDR_None is always added first, so an unknown set still yields a one-item list rather
        // than an empty one.
        List<DeviceDummyResistor> list = [];
        list.Add(DeviceDummyResistor.DDR_None);
        switch (deviceDummyResistorSet)
        {
            case DeviceDummyResistorSet.DRS_4:
                // none 1kOhm 100kOhm 10MOhm RRC
                list.Add(DeviceDummyResistor.DDR_1kOhm);
                list.Add(DeviceDummyResistor.DDR_100kOhm);
                list.Add(DeviceDummyResistor.DDR_10MOhm);
                list.Add(DeviceDummyResistor.DDR_RRC);
                break;

            case DeviceDummyResistorSet.DRS_7_50:
                // none 50ohm 1kOhm 10kOhm 100kOhm 1MOhm 10MOhm RRC
                list.Add(DeviceDummyResistor.DDR_50ohm);
                list.Add(DeviceDummyResistor.DDR_1kOhm);
                list.Add(DeviceDummyResistor.DDR_10kOhm);
                list.Add(DeviceDummyResistor.DDR_100kOhm);
                list.Add(DeviceDummyResistor.DDR_1MOhm);
                list.Add(DeviceDummyResistor.DDR_10MOhm);
                list.Add(DeviceDummyResistor.DDR_RRC);
                break;

            case DeviceDummyResistorSet.DRS_7_100:
                // none 100ohm 1kOhm 10kOhm 100kOhm 1MOhm 10MOhm RRC
                list.Add(DeviceDummyResistor.DDR_100ohm);
                list.Add(DeviceDummyResistor.DDR_1kOhm);
                list.Add(DeviceDummyResistor.DDR_10kOhm);
                list.Add(DeviceDummyResistor.DDR_100kOhm);
                list.Add(DeviceDummyResistor.DDR_1MOhm);
                list.Add(DeviceDummyResistor.DDR_10MOhm);
                list.Add(DeviceDummyResistor.DDR_RRC);
                break;
            default:
                break;
        }
        return list;
    }

    /// <summary>
    /// Codes depend on the enum value alone. In the DRS_7_50 list, DDR_50ohm sits second but still
    /// encodes as 6, and DDR_10kOhm sits fourth but encodes as 5.
    /// </summary>
    public static byte EnumToByte(this DeviceDummyResistor deviceDummyResistor)
    {
        switch (deviceDummyResistor)
        {
            case DeviceDummyResistor.DDR_None:
                return 0;
            case DeviceDummyResistor.DDR_1kOhm:
                return 1;
            case DeviceDummyResistor.DDR_100kOhm:
                return 2;
            case DeviceDummyResistor.DDR_10MOhm:
                return 3;
            case DeviceDummyResistor.DDR_RRC:
                return 4;
            case DeviceDummyResistor.DDR_10kOhm:
                return 5;
            // DDR_50ohm and DDR_100ohm both encode as 6. Each seven-resistor set contains only one
            // of them, so the code stays unique within a single set.
            case DeviceDummyResistor.DDR_50ohm:
                return 6;
            case DeviceDummyResistor.DDR_100ohm:
                return 6;
            case DeviceDummyResistor.DDR_1MOhm:
                return 7;
            // Unknown values encode as 0, the same as DDR_None.
            default:
                return 0;
        }
    }
}
