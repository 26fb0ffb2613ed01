/*
 * Holds one chart series: an x array with one or two y arrays, their value ranges computed once in
 * the constructor, the data kind of each axis, and optional id, channel, cycle and task tags. The
 * plot style, square-unit scaling and legend text are derived on every read from the data kinds
 * and tags. Set those properties first, because the derived values only follow the settings in
 * place at the time of reading. OutOfBounds reports whether any stored range holds an infinity.
 */
using System.Linq;
using System.Text;
using Entities.Enums;
using Entities.Instructions.InstructionSets.Methods;

namespace Entities.UIBuilder.Graphs;

public sealed class DrawData
{
    public int Id { get; set; }
    public MethodData.DataType DataTypeX { get; set; }
    public double[] DataX { get; set; }
    /// <summary>
    /// The min and max values are public fields that only the constructor sets. Assigning a new
    /// DataX, DataY or DataY2 later does not update them.
    /// </summary>
    public double DataXMax;
    public double DataXMin;
    public MethodData.DataType DataTypeY { get; set; }
    public double[] DataY { get; set; }
    public double DataYMax;
    public double DataYMin;
    public MethodData.DataType DataTypeY2 { get; set; }
    public double[] DataY2 { get; set; }
    public double DataY2Max;
    public double DataY2Min;
    private PlotType _plotType;

    /// <summary>
    /// The three arrays must not be null. An empty array gets 0 for both min and max, so a series
    /// without a second y still has finite bounds. For example, dataX {3, -1, 7} gives DataXMax 7
    /// and DataXMin -1.
    /// </summary>
    public DrawData(int ID, double[] dataX, double[] dataY, double[] dataY2)
    {
        Id = ID;
        DataX = dataX;
        DataXMax = dataX.Length > 0 ? dataX.Max() : 0;
        DataXMin = dataX.Length > 0 ? dataX.Min() : 0;
        DataY = dataY;
        DataYMax = dataY.Length > 0 ? dataY.Max() : 0;
        DataYMin = dataY.Length > 0 ? dataY.Min() : 0;
        DataY2 = dataY2;
        DataY2Max = dataY2.Length > 0 ? dataY2.Max() : 0;
        DataY2Min = dataY2.Length > 0 ? dataY2.Min() : 0;
    }

    /// <summary>
    /// Reading can overwrite what was set. Every value except ScatterPoint is replaced from
    /// DataTypeX on each get, so ScatterPoint is the only explicit choice that survives.
    /// </summary>
    public PlotType PlotType 
    {
        get => DeterminePlotType();
        set => SetPlotType(value);
    }

    private void SetPlotType(PlotType value)
    {
        _plotType = value;
    }

    /// <summary>
    /// Example: DataTypeX Cycle with a stored Scatter reads back as Signal, and DataTypeX Undefined
    /// reads back as Scatter.
    /// </summary>
    private PlotType DeterminePlotType()
    {
        if (_plotType == PlotType.ScatterPoint)
            return _plotType;

        switch (DataTypeX)
        {
            case MethodData.DataType.Time:
            case MethodData.DataType.Cycle:
                _plotType = PlotType.Signal;
                break;
            default:
                _plotType = PlotType.Scatter; 
                break;
        }

        return _plotType;
    }

    /// <summary>
    /// Determines if the units of the x-axis have the same scale than the units of the y-axis.
    /// </summary>
    public bool UseSquareUnits => SquaredGraph();

    /// <summary>
    /// Square units apply when all three axis kinds fall into the same group, with Undefined
    /// counting as a member of every group. For example, X Z1, Y NegativeZ2 and Y2 Undefined
    /// returns true, while X Z1 with Y Y1 mixes two groups and returns false.
    /// </summary>
    private bool SquaredGraph()
    {
        // no data to compare
        if (DataTypeX == MethodData.DataType.Undefined &&
            DataTypeY == MethodData.DataType.Undefined &&
            DataTypeY2 == MethodData.DataType.Undefined)
            return false;

        // all Z1 Z2
        if (CheckZ1Z2(DataTypeX) && CheckZ1Z2(DataTypeY) && CheckZ1Z2(DataTypeY2))
            return true;

        // all Y1 Y2
        if (CheckY1Y2(DataTypeX) && CheckY1Y2(DataTypeY) && CheckY1Y2(DataTypeY2))
            return true;

        // all FitZ1/FitZ2
        if(CheckFitZ1Z2(DataTypeX) && CheckFitZ1Z2(DataTypeY) && CheckFitZ1Z2(DataTypeY2))
            return true;

        // all FitY1/FitY2 
        if(CheckFitY1Y2(DataTypeX) && CheckFitY1Y2(DataTypeY) && CheckFitY1Y2(DataTypeY2))
            return true;

        return false;
    }

    private static bool CheckZ1Z2(MethodData.DataType dataType)
    {
        return dataType == MethodData.DataType.Z1 || dataType == MethodData.DataType.NegativeZ2 || dataType == MethodData.DataType.Undefined;
    }

    private static bool CheckY1Y2(MethodData.DataType dataType)
    {
        return dataType == MethodData.DataType.Y1 || dataType == MethodData.DataType.Y2 || dataType == MethodData.DataType.Undefined;
    }

    private static bool CheckFitZ1Z2(MethodData.DataType dataType)
    {
        return dataType == MethodData.DataType.FitZ1 || dataType == MethodData.DataType.FitNegativeZ2 || dataType == MethodData.DataType.Undefined;
    }

    private static bool CheckFitY1Y2(MethodData.DataType dataType)
    {
        return dataType == MethodData.DataType.FitY1 || dataType == MethodData.DataType.FitY2 || dataType == MethodData.DataType.Undefined;
    }

    public bool UseDataType { get; set; }
    public bool UseID { get; set; }
    public int? Channel { get; set; }
    public int? Task { get; set; }
    public int? Cycle { get; set; }
    public string Identifier { get; set; }

    public string LegendY => GetLabel(MethodData.DataTypeExtensionMethod.DescriptionMapper(DataTypeY));

    public string LegendY2 => GetLabel(MethodData.DataTypeExtensionMethod.DescriptionMapper(DataTypeY2));

    /// <summary>
    /// Builds "Identifier : Id, Channel: c, Cycle n, Task t" from whichever tags are set, then
    /// removes the one separator left after the last part.
    /// </summary>
    private string GetLabel(string datatype)
    {
        StringBuilder sb = new StringBuilder();

        if (Identifier != null)
        {
            sb.Append($"{Identifier} : ");
        }

        if (UseID)
            sb.Append($"{Id}, ");
        if (Channel.HasValue)
            sb.Append($"Channel: {Channel}, ");
        if (Cycle.HasValue)
            sb.Append($"Cycle {Cycle}, ");
        if (Task.HasValue)
            sb.Append($"Task {Task}, ");

        // Trim drops the space after the last ", " or " : " so that the ending check can see the
        // comma or colon. For example, Identifier "A" with Channel 2 gives "A : Channel: 2, ",
        // which becomes "A : Channel: 2".
        var result = sb.ToString().Trim();
        if (result.EndsWith(':') || result.EndsWith(','))
        {
            result = result.Substring(0, result.Length-1);
        }

        // The data kind is added only when a second y series is defined or UseDataType is set, so
        // the Y and Y2 legends of a dual series differ. When no tags are set, the label is "
        // (kind)" with a leading space.
        if (DataTypeY2 != MethodData.DataType.Undefined || UseDataType)
            result = result + " ("+datatype+")";

        return result;
    }

    /// <summary>
    /// True if any data sets have Infinity as maximum or minimum value.
    /// </summary>
    /// <returns></returns>
    public bool OutOfBounds()
    {
        // Only infinities count here. A NaN bound does not make this return true.
        if (double.IsInfinity(DataXMax) || double.IsInfinity(DataYMax) || double.IsInfinity(DataY2Max))
        {
            return true;
        }

        if (double.IsInfinity(DataXMin) || double.IsInfinity(DataYMin) || double.IsInfinity(DataY2Min))
        {
            return true;
        }
        
        return false;
    }
}
