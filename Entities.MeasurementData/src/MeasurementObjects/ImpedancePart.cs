/*
 * A value type that holds one impedance part's cycle number and its start and end point ids.
 */
namespace Entities.MeasurementData.MeasurementObjects;

public struct ImpedancePart
{
    public int MeasurementPartId;
    public int Cycle;
    public int PointIdStart;
    public int PointIdEnd;
}
