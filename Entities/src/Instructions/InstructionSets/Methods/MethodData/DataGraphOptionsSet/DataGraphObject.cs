/*
 * Holds the data types bound to a plot's X, Y and optional Z axes, plus the analog input channels
 * the plot shows.
 */
namespace Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptionsSet;

public class DataGraphObject
{
    public DataGraphObject(DataType xAxis, DataType yAxis, DataType zAxis = DataType.Undefined)
    {
        X = xAxis;
        Y = yAxis;
        Z = zAxis;
        // Each instance starts with its own empty set, and the HashSet ignores repeated channel
        // numbers.
        AnalogInputChannels = [];
    }

    public DataType X { get; }

    public DataType Y { get; }

    public DataType Z { get; }

    public HashSet<int> AnalogInputChannels { get; set; }
}
