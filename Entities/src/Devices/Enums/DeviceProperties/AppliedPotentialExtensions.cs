/*
 * Converts applied-potential range settings into signed volt values and unit-suffixed labels, and
 * compares potentials within a fixed tolerance. GetFloatValue holds the only table of values. The
 * enum overload of GetFloatValueStr goes through that table and then through the float overload,
 * so a range that gets a case in the table also gets a label.
 */
namespace Entities.Devices.Enums.DeviceProperties;

public static class AppliedPotentialExtensions
{
    /// <summary>
    /// Shared by both comparison helpers. A difference must be strictly below it, so two values
    /// exactly 0.000001 apart count as different.
    /// </summary>
    private static double PotentialEpsilon = 0.000001;

    public static bool PotentialEqual(double value1, double value2)
    {
        return Math.Abs(value1 - value2) < PotentialEpsilon;
    }

    /// <summary>
    /// Compares magnitudes and ignores sign, so -2.001 and 2.001 are equal, and so are -0.5 and
    /// 0.5000005.
    /// </summary>
    public static bool PotentialEqualAbsolute(double value1, double value2)
    {
        return PotentialEqual(Math.Abs(value1), Math.Abs(value2));
    }

    /// <summary>
    /// Most ranges map to their nominal magnitude plus 0.001, so AP_POS_2V gives 2.001 and not 2.0.
    /// With the 0.000001 tolerance, these results never match the nominal numbers. The 4.096 and
    /// 10.6 ranges are the exceptions.
    /// </summary>
    public static float GetFloatValue(this AppliedPotential appliedPotential)
    {
        switch (appliedPotential)
        {
            case AppliedPotential.AP_NEG_0_5V:
                return -0.501f;

            case AppliedPotential.AP_NEG_2V:
                return -2.001f;

            case AppliedPotential.AP_NEG_4_096V:
                return -4.096f;

            case AppliedPotential.AP_NEG_5V:
                return -5.001f;

            case AppliedPotential.AP_NEG_8V:
                return -8.001f;

            case AppliedPotential.AP_NEG_10V:
                return -10.001f;

            case AppliedPotential.AP_NEG_10_6V:
                return -10.66677f;

            case AppliedPotential.AP_NEG_20V:
                return -20.001f;

            case AppliedPotential.AP_NEG_50V:
                return -50.001f;

            case AppliedPotential.AP_NEG_12V:
                return -12.001f;

            case AppliedPotential.AP_NEG_100V:
                return -100.001f;

            case AppliedPotential.AP_NEG_200V:
                return -200.001f;

            case AppliedPotential.AP_NEG_400V:
                return -400.001f;

            case AppliedPotential.AP_POS_0_5V:
                return 0.501f;

            case AppliedPotential.AP_POS_2V:
                return 2.001f;

            case AppliedPotential.AP_POS_4_096V:
                return 4.096f;

            case AppliedPotential.AP_POS_5V:
                return 5.001f;

            case AppliedPotential.AP_POS_8V:
                return 8.001f;

            case AppliedPotential.AP_POS_9V:
                return 9.001f;

            case AppliedPotential.AP_POS_10V:
                return 10.001f;

            case AppliedPotential.AP_POS_10_6V:
                return 10.66677f;

            case AppliedPotential.AP_POS_20V:
                return 20.001f;

            case AppliedPotential.AP_POS_50V:
                return 50.001f;

            case AppliedPotential.AP_POS_12V:
                return 12.001f;

            case AppliedPotential.AP_POS_100V:
                return 100.001f;

            case AppliedPotential.AP_POS_200V:
                return 200.001f;

            case AppliedPotential.AP_POS_400V:
                return 400.001f;

            // Any value without a case, including an unlisted integer cast to the enum, gets 4.001
            // instead of an exception.
            default:
                return 4.001f;
        }
    }

    public static string GetFloatValueStr(this AppliedPotential appliedPotential)
    {
        return GetFloatValueStr(GetFloatValue(appliedPotential));
    }

    /// <summary>
    /// The concatenation uses float's default ToString under the current culture. AP_NEG_0_5V
    /// therefore shows as -0.501V, or with a comma separator in cultures that use one.
    /// </summary>
    public static string GetFloatValueStr(this float appliedPotential)
    {
        return appliedPotential + "V";
    }
}
