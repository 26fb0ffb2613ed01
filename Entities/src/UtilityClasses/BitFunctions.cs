/*
 * Reads and writes single bits of a 16-bit device word (option and settings words); SetBit returns
 * the changed word and leaves the argument untouched.
 */
namespace Entities.UtilityClasses
{
    public static class BitFunctions
    {
        public static bool GetBit(ushort value, byte bit)
        {
            return (value & (1 << bit)) != 0;
        }

        public static ushort SetBit(ushort value, byte bit, bool state)
        {
            return state ? (ushort)(value | (1 << bit)) : (ushort)(value & ~(1 << bit));
        }
    }
}
