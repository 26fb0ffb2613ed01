/*
 * Describes one data request: the plot axes, optional filters on channel, task, repeat and charge
 * cycle, and flags that are passed to the query processors.
 */
using System.Collections.Generic;

using Entities.Instructions.InstructionSets.Methods.MethodData;

namespace Entities.MeasurementData.DataHandlers
{
    public struct DataRequest
    {
        public DataRequest(DataType xAxis, DataType yAxis, DataType zAxis = DataType.Undefined)
        {
            X = xAxis;
            Y = yAxis;
            Y2 = zAxis;
            AnalogChannel = null;
            Active = false;
            AllData = false;
            // The sets start empty, not null, so processors can test Count and add to them.
            // Because they are reference types, every copy of the struct shares the same sets.
            Channels = [];
            Tasks = [];
            Repeats = [];
            ChargeCycles = [];
        }

        public readonly DataType X { get; }
        public readonly DataType Y { get; }
        public readonly DataType Y2 { get; }
        public bool Active { readonly get; set; }
        public bool AllData { readonly get; set; }
        public int? AnalogChannel { readonly get; set; }
        public HashSet<int> Channels { readonly get; set; }
        public HashSet<int> Tasks { readonly get; set; }
        public HashSet<int> Repeats { readonly get; set; }
        public HashSet<int> ChargeCycles { readonly get; set; }
    }
}
