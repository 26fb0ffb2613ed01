/*
 * The single member AtmelDevice is 0 and therefore also the default value.
 */
namespace Entities.Instructions.CommArray.CommArrayValues
{
    public enum DeviceResolveType
    {
        AtmelDevice
    }
}
