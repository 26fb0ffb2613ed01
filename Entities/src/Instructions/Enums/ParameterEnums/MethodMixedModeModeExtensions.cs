/*
 * Maps each MethodMixedModeMode to the byte sent for it, as a switch expression with a fallback.
 */
namespace Entities.Instructions.Enums.ParameterEnums
{
    public static class MethodMixedModeModeExtensions
    {
        public static byte EnumToByte(this MethodMixedModeMode methodMixedModexMode)
        {
            // Any value not listed falls through to 0, the same byte as MMM_E.
            return methodMixedModexMode switch
            {
                MethodMixedModeMode.MMM_E => 0,
                MethodMixedModeMode.MMM_I => 1,
                MethodMixedModeMode.MMM_O => 2,
                MethodMixedModeMode.MMM_Z => 3,
                MethodMixedModeMode.MMM_P => 4,
                _ => 0,
            };
        }
    }
}
