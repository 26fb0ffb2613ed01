/*
 * Stores two independent sets of quadratic coefficients, each paired with an AnalogInputTransform
 * choice, as a record, so two instances are equal when all eight values match and a
 * with-expression copies every one of them. Nothing here evaluates the function. Every property
 * only reads and writes its backing field, so any value, including NaN or infinity, is stored
 * unchanged.
 */
using Entities.Instructions.Enums.ParameterEnums;

namespace Entities.Instructions.InstructionSets.Methods.MethodData;

/// <summary>
/// Options for the transfromation of analog input data, see also: <see cref="AnalogInputTransform"/></summary>
public record AnalogInputTransformValues
{
    #region Variables

    /// <summary><see cref="Transform1"/></summary>
    private AnalogInputTransform transform1;
    /// <summary><see cref="Transform1A"/></summary>
    private double transform1A;
    /// <summary><see cref="Transform1B"/></summary>
    private double transform1B = 1.0;
    /// <summary><see cref="Transform1C"/></summary>
    private double transform1C;
    /// <summary><see cref="Transform2"/></summary>
    private AnalogInputTransform transform2;
    /// <summary><see cref="Transform2A"/></summary>
    private double transform2A;
    /// <summary><see cref="Transform2B"/></summary>
    private double transform2B = 1.0;
    /// <summary><see cref="Transform2C"/></summary>
    private double transform2C;

    #endregion Variables

    #region Properties

    /// <summary>
    /// First parameter of function</summary>
    public AnalogInputTransform Transform1
    {
        get => transform1;
        set => transform1 = value;
    }

    /// <summary>
    /// Parameter A of the function 'f(x) = a * x^2 + b * x + c'</summary>
    public double Transform1A
    {
        get => transform1A;
        set => transform1A = value;
    }

    /// <summary>
    /// Parameter B of the function 'f(x) = a * x^2 + b * x + c'</summary>
    public double Transform1B
    {
        // The backing field starts at 1.0 while A and C start at 0, so a new instance describes
        // the identity mapping: with a = 0, b = 1 and c = 0, an input of 2.5 gives 0·6.25 + 1·2.5
        // + 0 = 2.5. Transform2B starts the same way.
        get => transform1B;
        set => transform1B = value;
    }

    /// <summary>
    /// Parameter C of the function 'f(x) = a * x^2 + b * x + c'</summary>
    public double Transform1C
    {
        get => transform1C;
        set => transform1C = value;
    }

    /// <summary>
    /// Second parameter of function</summary>
    public AnalogInputTransform Transform2
    {
        get => transform2;
        set => transform2 = value;
    }

    /// <summary>
    /// Parameter A of the function 'f(x) = a * x^2 + b * x + c'</summary>
    public double Transform2A
    {
        get => transform2A;
        set => transform2A = value;
    }

    /// <summary>
    /// Parameter B of the function 'f(x) = a * x^2 + b * x + c'</summary>
    public double Transform2B
    {
        get => transform2B;
        set => transform2B = value;
    }

    /// <summary>
    /// Parameter C of the function 'f(x) = a * x^2 + b * x + c'</summary>
    public double Transform2C
    {
        get => transform2C;
        set => transform2C = value;
    }
    #endregion Properties
}
