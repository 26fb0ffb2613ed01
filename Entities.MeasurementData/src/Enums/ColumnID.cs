/*
 * Gives each data column a number and a text key. The key, not the member name, is what lookups
 * and translations match.
 */
using Entities.LocalizationManager;

namespace Entities.MeasurementData.Enums;

/// <summary>
/// This enum described the column IDs for the DataTable we fill with data. Also the
/// provided translations (in the mcr-csv-config.xml file) is using these values to
/// identify the name of the columns. 
/// </summary>
public enum ColumnID
{
    [StringValue("undefined")] Undefined = 0, // This is the default.
    /// <summary>
    /// Later members take 1, 2, 3 and so on in declaration order, so inserting or reordering
    /// members shifts the numbers of all that follow.
    /// </summary>
    [StringValue("t")] T,
    [StringValue("x")] X,
    [StringValue("y")] Y,
    [StringValue("z")] Z,
    [StringValue("q")] Q,
    [StringValue("analog-i")] AnalogInput,
    [StringValue("analog-t")] AnalogInputT,
    [StringValue("z1")] Z1,
    [StringValue("z2")] Z2,
    /// <summary>
    /// Several keys differ from their member names, such as F with "frequency", Qc with "cc" and Cd
    /// with "cpd", so match on the key, not the name.
    /// </summary>
    [StringValue("frequency")] F,
    [StringValue("ESLE")] TLE,
    [StringValue("ESTE")] THD,
    [StringValue("oscil-i")] OscilCurrent,
    [StringValue("oscil-nb")] OscilIndex,
    [StringValue("oscil-u")] OscilPotential,
    [StringValue("harmonics-frequency")] HarmonicsFrequency,
    [StringValue("harmonics-ea")] HarmonicsEAbsolute,
    [StringValue("harmonics-ia")] HarmonicsIAbsolute,
    [StringValue("energy")] Energy,
    [StringValue("power")] Power,
    [StringValue("uc")] Uc,
    [StringValue("ud")] Ud,
    [StringValue("cc")] Qc,
    [StringValue("cd")] Qd,
    [StringValue("cpd")] Cd,
    [StringValue("ec")] Ec,
    [StringValue("fit-f")] FitF,
    [StringValue("fit-z1")] FitZ1,
    [StringValue("fit-z2")] FitZ2,
    [StringValue("kk-f")] KKF,
    [StringValue("kk-z1")] KKZ1,
    [StringValue("kk-z2")] KKZ2,
};
