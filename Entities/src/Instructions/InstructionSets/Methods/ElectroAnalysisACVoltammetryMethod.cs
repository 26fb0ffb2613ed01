/*
 * Supplies the graph options for AC voltammetry by handing both calls to DataGraphOptionsSet_I_E:
 * the transforms on offer and, for a chosen display and transform, the graph object, which also
 * depends on whether the bipotentiostat is enabled.
 */
using DevExpress.Utils.Filtering;
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.Instructions.ParameterHandlers;

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method
    {
        public partial class ElectroAnalysisACVoltammetryMethod : ElectroAnalysisMethod
        {
            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_I_E.GetDataGraphTransforms(); 
            }

            /// <summary>
            /// Reads BipotentiostatEnabled() on every call, so the returned object follows the
            /// current setting rather than the one at construction.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_I_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
            }
        }
    }
}
