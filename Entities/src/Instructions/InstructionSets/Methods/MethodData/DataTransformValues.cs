/*
 * Holds a potential offset, an electrode area and a reference capacity. The area and capacity are
 * exposed only through guarded getters that replace near-zero inputs with fallback values. The raw
 * area and capacity stay private, while the potential offset is passed through as given.
 */
namespace Entities.Instructions.InstructionSets.Methods.MethodData;

public record DataTransformValues(double potentialCorrection, double electrodeArea, double referenceCapacity)
{
    /// <summary>
    /// The offset of the potential (reference) </summary>
    public double PotentialCorrection => potentialCorrection;

    /// <summary>
    /// Returns 1 if the electrode area is invalid</summary>
    public double ElectrodeAreaValid => GetElectrodeAreaValid();

    /// <summary>
    /// Returns 1 if the electrode area is invalid</summary>
    private double GetElectrodeAreaValid()
    {
        // The check uses the absolute value against 1e-10, so a negative area such as -2 is
        // returned as -2, while 0 or 5e-11 becomes 1.
        return ElectrodeAreaIsValid ? ElectrodeArea : 1;
    }

    /// <summary>
    /// The electrode area</summary>
    private double ElectrodeArea => electrodeArea;

    /// <summary>
    /// Returns true if the electrode area is not close to 0</summary>
    private bool ElectrodeAreaIsValid => Math.Abs(ElectrodeArea) > 1e-10;

    /// <summary>
    /// Returns the reference capacity, returns a value close to 0 when the reference capacity is 0</summary>
    public double ReferenceCapacityValid => GetReferenceCapacityValid();

    /// <summary>
    /// Returns the reference capacity, returns a value close to 0 when the reference capacity is 0</summary>
    private double GetReferenceCapacityValid() => ReferenceCapacityIsValid
        ? ReferenceCapacity
        : 1e-12f;

    /// <summary>
    /// The reference capacity</summary>
    private double ReferenceCapacity => referenceCapacity;

    /// <summary>
    /// Returns true if the reference capacity is not equal to 0</summary>
    private bool ReferenceCapacityIsValid => GetReferenceCapacityIsValid();

    private bool GetReferenceCapacityIsValid()
    {
        // This threshold is far smaller than the area's. A capacity of 1e-20 is kept, while 0 or
        // 1e-30 is replaced by the 1e-12 fallback, so the returned value is never zero.
        return Math.Abs(ReferenceCapacity) >= 1e-25;
    }
}
