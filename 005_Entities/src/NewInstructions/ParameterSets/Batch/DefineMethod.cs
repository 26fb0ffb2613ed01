/*
 * Batch line that defines the method the following Execute Method and Edit Method lines use. The
 * method is chosen later (it is null on a new line); its top-level parameters are the line's
 * parameters, so they are saved and loaded under the line's prefix, and activeness and updates are
 * worked out by the method itself. The description is the method's name.
 */
using Entities.NewInstructions.Interface;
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

    public override void SetActivenessVisibility(IGarteniaGeneral parameters) => Method?.SetActivenessVisibility(Method);

    public override void UpdateParameter(IGarteniaGeneral parameters) => Method?.UpdateParameter(Method);

    public override object DeepCopy() =>
        new DefineMethod { Level = Level, Enabled = Enabled, Method = (MethodSet?)Method?.Clone() };
}
