/*
 * Maps each DataType to the column transformation applied to its values: logarithm, negation,
 * relative time or none.
 */
namespace Entities.Instructions.InstructionSets.Methods.MethodData;

public static class  ColumnTransformationExtensionMethod
{
    /// <summary>
    /// Returns a <seealso cref="ColumnTransformation"/> based on the given <seealso cref="DataType"/></summary>
    public static ColumnTransformation ColumnTransformationMapper(this DataType dataType)
    {
        // The log set here is the same nine types that IsLogDataType checks, so keep the two in
        // step. Any DataType not named, including Undefined and fitted non-log types such as
        // FitZ1, falls through to CTF_None.
        return dataType switch
        {
            DataType.LogCurrent
                or DataType.LogCurrentDensity
                or DataType.LogFrequency
                or DataType.KKLogFrequency
                or DataType.LogZAbsolute
                or DataType.LogEpsilon1
                or DataType.LogEpsilon2
                or DataType.FitLogZAbsolute
                or DataType.FitLogFrequency
            => ColumnTransformation.CTF_Log,
            DataType.NegativeZ2
                or DataType.FitNegativeZ2
                or DataType.KKNegativeZ2
            => ColumnTransformation.CTF_Negative,
            DataType.RelativeTime
            => ColumnTransformation.CTF_Relative,
            _ => ColumnTransformation.CTF_None
        };
    }
}
