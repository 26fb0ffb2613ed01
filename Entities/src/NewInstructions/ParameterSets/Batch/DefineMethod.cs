/*
 * Batch line that defines the method the following Execute Method and Edit Method lines use. The
 * method is chosen later (it is null on a new line); its top-level parameters are the line's
 * parameters, so they are saved and loaded under the line's prefix, and activeness and updates are
 * worked out by the method itself. Loading rebuilds the method from the Method, Technique and
 * Dconfig keys under the prefix, as ProcedureHandler reads a saved method. The description is the
 * method's name.
 */
using Entities.Instructions.Procedures;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.Exceptions;
using MethodSet = Entities.Instructions.InstructionSets.Methods.Method;

namespace Entities.NewInstructions.ParameterSets.Batch;

public class DefineMethod : BatchLine
{
    private MethodSet? _method;

    public DefineMethod()
    {
        Name = "DefineMethod";
        DisplayName = "Define Method";
    }

    public MethodSet? Method
    {
        get => _method;
        set
        {
            _method = value;
            Parameters = value?.TopLevelParameters ?? [];
        }
    }

    public override string Description => Method?.Name ?? DisplayName;

    /// <summary>
    /// The method reads its keys without the prefix, as a saved method's are; a line saved without a
    /// method has no Method key and keeps none.
    /// </summary>
    public override List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string? prefix = null, string? suffix = null)
    {
        var own = properties.Where(x => x.Key.StartsWith($"{prefix}.")).ToDictionary(x => x.Key.Substring(prefix.Length + 1), x => x.Value);
        if (own.ContainsKey("Method"))
            Method = new ProcedureHandler().GetMethod(own, null, false);
        return Method?.LoadProperties(own) ?? [];
    }

    public override void SetActivenessVisibility(IGarteniaGeneral parameters) => Method?.SetActivenessVisibility(Method);

    public override void UpdateParameter(IGarteniaGeneral parameters) => Method?.UpdateParameter(Method);

    public override object DeepCopy() =>
        new DefineMethod { Level = Level, Enabled = Enabled, Method = (MethodSet?)Method?.Clone() };
}
