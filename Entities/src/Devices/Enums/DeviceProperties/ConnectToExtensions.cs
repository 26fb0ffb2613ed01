/*
 * Maps cell-connection settings to device byte codes: the four- and two-electrode cells become 0
 * and 1, and the dummy cells become 2 through 5.
 */
namespace Entities.Devices.Enums.DeviceProperties;

public static class ConnectToExtensions
{
    public static byte EnumToByte(this ConnectTo deviceConnectTo)
    {
        switch (deviceConnectTo)
        {
            case ConnectTo.CT_CELL4EL:
                return 0;
            case ConnectTo.CT_CELL2EL:
                return 1;
            case ConnectTo.CT_DUMMY1:
                return 2;
            case ConnectTo.CT_DUMMY2:
                return 3;
            case ConnectTo.CT_DUMMY3:
                return 4;
            case ConnectTo.CT_DUMMY4:
                return 5;
            // Unlisted values fall back to 0, the same code as CT_CELL4EL.
            default:
                return 0;
        }
    }
}
