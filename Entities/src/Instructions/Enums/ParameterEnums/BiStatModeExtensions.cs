/*
 * Encodes the bistat mode as a byte, with standard as 0 and scanning as 1; any other value also
 * sends 0, the standard code.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class BiStatModeExtensions
{
    public static byte EnumToByte(this BiStatMode methodBiStatMode)
    {
        switch (methodBiStatMode)
        {
            case BiStatMode.BSM_STANDARD:
                return 0;
            case BiStatMode.BSM_SCANNING:
                return 1;
            default:
                return 0;
        }
    }
}
