/*
 * Splits a float's four bytes into two 16-bit words, bytes 0–1 first and 2–3 second, in the
 * machine's byte order.
 */
namespace Entities.Instructions.CommArray.CommArrayValues.Helpers;

internal static class FloatValueHelpers
{
    public static Tuple<ushort, ushort> GetFloatTuple(float value)
    {
        return new Tuple<ushort, ushort>(
            (ushort)BitConverter.ToInt16(BitConverter.GetBytes(value), 0),
            (ushort)BitConverter.ToInt16(BitConverter.GetBytes(value), 2));

    }
}
