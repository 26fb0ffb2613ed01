/*
 * Defines an analysis table parameter set with three parameters in a fixed order: a title, the
 * list of data types to tabulate and a data identifier. Description and FileName read the title
 * from Parameters[0]. The data-type and identifier getters find their parameters by ID and return
 * an empty list or ChannelID when the parameter is absent. DeepCopy rebuilds the parameter list
 * from a copy of each parameter.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.MultiOrdinalParameters.Analysis;
using Entities.NewInstructions.Parameters.OrdinalParameters.Analysis;
using Entities.NewInstructions.Parameters.StringParameters.Base;
using System;
using System.Collections.Generic;

namespace Entities.NewInstructions.ParameterSets.Analysis
{
    public class Table : GarteniaParameterSet
    {
        public Table()
        {
            AccessMode = Entities.Enums.AccessMode.ADVANCED;
            Enabled = true;

            Name = "Table";
            DisplayName = Name;

            // Keep the title first, because the description, the file name and the change
            // subscription all read Parameters[0] directly.
            Parameters = new()
            {
                new TitleParameter(),
                new AnalysisTableDataParameter(),
                new AnalysisIdentifierParameter()
            };

            Guid = Guid.NewGuid();

            // Title edits are routed to OnDescriptionChanged, so anything bound to Description can
            // react when the title changes.
            Parameters[0].ValueChanged += OnDescriptionChanged;
        }
        public override string Description
        {
            get { return GetDescription(); }
        }
        private string GetDescription()
        {
            // Level is zero-based here, so a Table at Level 2 titled Scan reads "3 Table : Scan".
            // A null title leaves the text after the colon empty.
            return $"{Level + 1} {Name} : {Parameters[0].Value?.ToString()}";
        }
        public string FileName
        {
            // For Level 0 and the title Peak this returns 1_Table_Peak.
            get { return $"{Level + 1}_{Name}_{Parameters[0].Value}"; }
        }
        public List<Enum> GetEnumDataTypes()
        {
            if(Parameters.Find(x => x.ParameterID == ParameterID.PID_A_TableData) is AnalysisTableDataParameter analysisTableDataParameter)
            {
                return analysisTableDataParameter.Value;
            }
            return [];
        }
        public List<DataType> GetDataTypes()
        {
            List<DataType> dataTypes = [];
            foreach(var item in GetEnumDataTypes())
            {
                // Each Enum is unboxed to DataType, so a stored value of any other enum type
                // throws InvalidCastException.
                dataTypes.Add((DataType)(object)item);
            }
            return dataTypes;
        }
        public DataIdentifier GetIdentifier()
        {
            if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_Identifier) is AnalysisIdentifierParameter analysisIdentifierParameter)
            {
                return (DataIdentifier)(object)analysisIdentifierParameter.Value;
            }
            return DataIdentifier.ChannelID;
        }
        public override object DeepCopy()
        {
            Table table = new()
            {
                Enabled = Enabled,
                Level = Level
            };

            // Clearing drops the default parameters created by the constructor, so the copy holds
            // only the copied parameters.
            table.Parameters.Clear();

            foreach (var item in Parameters)
            {
                if(item.DeepCopy() is GarteniaParameter garteniaParameter)
                {
                    table.Parameters.Add(garteniaParameter);
                }
            }

            table.Parameters[0].ValueChanged += table.OnDescriptionChanged;

            return table;
        }
    }
}
