/*
 * Reads saved method text into a string dictionary of settings, one entry per key=value line.
 * Creating an importer keeps the given MethodHandler and at once runs ParseMethod over an embedded
 * sample text.
 */
namespace Entities.Instructions.InstructionSets;

internal class MethodImporter
{
    private readonly MethodHandler _methodHandler;

    public MethodImporter(MethodHandler methodHandler)
    {
        _methodHandler = methodHandler;

        // The sample uses the saved format: CRLF-separated lines, each "key=value". Nested
        // settings use dotted keys such as "Data Options.Area", and a bare line such as "Data
        // Options=" parses to an empty value.
        var importMethod = "\r\nVersion= 15\r\nMethod=LinearSweep\r\nTechnique=Standard\r\nDconfig=7\r\nMode=Standard\r\nTitle=Scan 1\r\nRedefine filename=false\r\nE start=0\r\nE end=1\r\nE step=0.01\r\nScanrate=0.05\r\nCurrent Range=10mA\r\nAutoCR=false\r\nData Options=\r\nData Options.AnalogInputTitle=Peripheral Port\r\nData Options.AnalogInputYlabel=Analog input\r\nData Options.AnalogInputTitle2=Peripheral Port\r\nData Options.AnalogInputYlabel2=Analog input\r\nData Options.AnalogInputData=0\r\nData Options.A_Transform=none\r\nData Options.A_Transform2=none\r\nData Options.A_A=0\r\nData Options.A_B=1\r\nData Options.A_C=0\r\nData Options.A_D=0\r\nData Options.A_A2=0\r\nData Options.A_B2=1\r\nData Options.A_C2=0\r\nData Options.A_D2=0\r\nData Options.E_correction=0\r\nData Options.Area=1\r\nData Options.Cap0=1E-6\r\nData Options.MaxScanpoints=200000\r\nData Options.Equivalent Weight=27.9\r\nData Options.Density=7.86\r\nData Options.Ba=0.1\r\nData Options.Bc=0.1\r\nData Options.Permittivity=1\r\nData Options.Temperature=298\r\nData Options.NominalCharge=1\r\nData Options.EISfreq=5000\r\nData Options.EISamp=0.025\r\nData Options.CompFactor=0.85\r\nData Options.AnalogInputYUnit=V\r\nData Options.AnalogInputYUnit2=V\r\nData Options.EISNonLinCorr=false\r\nReport=\r\nReport.Remarks=\r\nReport.Process data=instrument  : B81483\u001C\u001Echannel     : 0\u001C\u001Ealias       : b81483\u001C\u001Esoftware vs : 4.1163\u001C\u001Efirmware vs : 1073 (1087)\u001C\u001Ehw config   : CompactStat+BiStat+LinScan+HiSens+FRA\u001C\u001Estart time  : 26/08/2024 13:45:40\u001C\u001Eend time    : 26/08/2024 13:46:00\u001C\u001Eendcondition: Scan completed\u001C\u001ESpec Rev    : 09\u001C\u001EDbFileName  : DataServer_Batch_b81483_2024-08-26_13-44-59-308.idf.sqlite\u001C\u001EDbFileMeasId: 3\u001C\u001EStep        : 1.00000E-2\u001C\u001EInterval    : 2.00000E-1\u001C\u001E\r\nMconfig=0\r\n                ";
        ParseMethod(importMethod);
    }

    public InstructionSet ParseMethod(string imf)
    {
        // Splitting on "\n" and then removing "\r" reads both CRLF and LF text. Blank lines and
        // the trailing whitespace line hold no "=" and are skipped.
        var lines = imf.Split("\n");
        var parameters = new Dictionary<string, string>();

        foreach (var line in lines)
        {
            var result = line.Replace("\r", "").Split("=");
            // Only lines with exactly one "=" are kept, so a value that itself contains "=" makes
            // the line split into three parts and drop out. Nothing is trimmed: "Version= 15"
            // gives key "Version" and value " 15".
            if (result.Length == 2)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so a duplicate line
                // stops the whole parse.
                parameters.Add(result[0], result[1]);
            }
        }

        // Method and Technique come back as the raw text after "=", such as "LinearSweep" and
        // "Standard", not as the ParameterEnums values that CreateMethod takes.
        if (parameters.TryGetValue("Method", out var methodType))
        {
            parameters.TryGetValue("Technique", out var methodTechnique);
        }

        return null;
    }
}
