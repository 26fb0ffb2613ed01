/*
 * Maps analog input modules to their temperature channel and turns an index into a module by a
 * direct cast, which does not check that the index names a member.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class AnalogInputModuleExtensions
{
    public static int GetTemperatureChannelForAnalogInputModule(this AnalogInputModule analog)
    {
        switch (analog)
        {
            case AnalogInputModule.CellT:
                return 1;
            case AnalogInputModule.TCMK:
                return 1;
            case AnalogInputModule.PdaT:
                return 2;
            case AnalogInputModule.OctoPdaT:
                return 2;
            case AnalogInputModule.OctoPpeT:
                return 2;
            default:
                // -1 means no temperature channel, and that also covers unnamed values coming from
                // GetAnalogByIndex.
                return -1;
        }
    }

    public static AnalogInputModule GetAnalogByIndex(int index)
    {
        return (AnalogInputModule)index;
    }
}
