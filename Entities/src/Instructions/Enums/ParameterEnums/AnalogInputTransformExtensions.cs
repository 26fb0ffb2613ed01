/*
 * Converts analog input transform choices between their display strings, the enum and the byte
 * code sent to the instrument; codes 0 to 4 follow the order of the formulas.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class AnalogInputTransformExtensions
{
    public static byte EnumToByte(this AnalogInputTransform analogInputTransform)
    {
        byte result;
        switch (analogInputTransform)
        {
            case AnalogInputTransform.AIT_NONE:
                result = 0;
                break;
            case AnalogInputTransform.AIT_1:
                result = 1;
                break;
            case AnalogInputTransform.AIT_2:
                result = 2;
                break;
            case AnalogInputTransform.AIT_3:
                result = 3;
                break;
            case AnalogInputTransform.AIT_4:
                result = 4;
                break;
            // Unlisted enum values send 0, the same code as AIT_NONE.
            default:
                result = 0;
                break;
        }
        return result;
    }

    /// <summary>
    /// Matching is exact and case-sensitive. "A + B*y" gives AIT_1 and then code 1, while "a +
    /// b*y", extra spaces or null fall through to the default.
    /// </summary>
    public static AnalogInputTransform StringToEnum(string input)
    {
        AnalogInputTransform result;
        switch (input)
        {
            case "none":
                result = AnalogInputTransform.AIT_NONE;
                break;
            case "A + B*y":
                result = AnalogInputTransform.AIT_1;
                break;
            case "exp(A + B*y)":
                result = AnalogInputTransform.AIT_2;
                break;
            case "10^(A + B*y)":
                result = AnalogInputTransform.AIT_3;
                break;
            case "A + B*y + C*x":
                result = AnalogInputTransform.AIT_4;
                break;
            default:
                // Unknown text becomes AIT_NONE instead of throwing.
                result = AnalogInputTransform.AIT_NONE;
                break;
        }
        return result;
    }
}
