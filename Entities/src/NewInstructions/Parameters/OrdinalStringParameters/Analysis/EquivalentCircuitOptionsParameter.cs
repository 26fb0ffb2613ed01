/*
 * Lets the user pick an equivalent circuit for fitting from a list that is replaced at run time.
 * The displayed strings are the circuits' Names, kept alongside the full definitions, and a
 * position means the same circuit in both lists. When the list is replaced, the code first looks
 * for the previous choice by description and data, then by description alone, and otherwise
 * selects the last circuit. Saving writes the chosen circuit's ID, description and data, and
 * loading rebuilds a one-entry list from those values.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.Exceptions;
using System.Text;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;

namespace Entities.NewInstructions.Parameters.OrdinalStringParameters.Analysis
{
    internal class EquivalentCircuitOptionsParameter : GarteniaOrdinalStringParameter
    {
        /// <summary>
        /// A single empty entry keeps the displayed list non-empty until any circuits are supplied.
        /// </summary>
        private static readonly List<string> _allEnums = new() {  "" };
        
        private List<EquivalentCircuitDefinition> _equivalentCircuitOptions = new();

        public EquivalentCircuitOptionsParameter()
            : base(_allEnums)
        {
            Name = "Equivalent circuit";
            DisplayName = "Equivalent circuit";
            ParameterID = ParameterID.PID_A_EquivalentCircuit;
            IsActiveParameter = true;
            ShowInGrid = true;
            UnitText = "";
            SelectedIndex = 0;
            OrdinalList = _allEnums;
        }

        /// <summary>
        /// Updates the set of available equivalent circuit options
        /// </summary>
        /// <param name="input"></param>
        public void UpdateAvailableEquivalentCircuitOptions(List<EquivalentCircuitDefinition> input)
        {
            // The previous choice is looked up by its Name before the lists are swapped. While
            // only the initial empty entry exists, no definition matches, so previousValue is
            // null.
            var previousValue = _equivalentCircuitOptions?.Find(x => x.Name == OrdinalList[SelectedIndex]);
            _equivalentCircuitOptions = input;
            // The displayed list is rebuilt from the new definitions in the same order, so
            // positions in OrdinalList and in _equivalentCircuitOptions refer to the same circuit.
            OrdinalList = _equivalentCircuitOptions.Select(x => x.Name).ToList();


            if (previousValue != null)
            {
                // Matching on description and byte data finds the same circuit even if its ID, and
                // therefore its Name, changed. For example, 2. RC becoming 4. RC is still matched.
                var exactMatch = _equivalentCircuitOptions.Find(x => x.Description == previousValue.Description && x.Data.SequenceEqual(previousValue.Data));
                if (exactMatch != null)
                {
                    Value = exactMatch.Name;
                    return;
                }
            }

            if (previousValue != null)
            {
                // Failing an exact match, the first circuit with the same description is taken.
                var matchDiscription = _equivalentCircuitOptions.Find(x => x.Description == previousValue.Description);
                if (matchDiscription != null)
                {
                    Value = matchDiscription.Name;
                    return;
                }
            }

            // With no match at all, the last circuit is selected.
            SelectedIndex = OrdinalList.Count - 1;
        }

        /// <summary>
        /// Get the equivalent circuit definition based on the selected index or an override.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public EquivalentCircuitDefinition GetEquivalentCircuitDefinition(int? index = null)
        {
            // An explicit index is used as given. Otherwise the current position is used, and an
            // empty definitions list returns null.
            if (index != null)
            {
                return _equivalentCircuitOptions[index.Value];
            }
            if (_equivalentCircuitOptions.Count == 0)
            {
                return null; 
            }
            return _equivalentCircuitOptions[SelectedIndex];
        }

        public override Dictionary<string, string> GatherProperties(string prefix = null, string suffix = null)
        {
            var resp = new Dictionary<string, string>();
            // The chosen circuit is found by its displayed Name. If nothing matches, no keys are
            // written.
            var op = _equivalentCircuitOptions.Find(x => x.Name == this.Value);
            if (op != null)
            {
                resp.Add(this.GetKey(prefix, suffix) + ".Id", op.AnalysisFitId.ToString());
                resp.Add(this.GetKey(prefix, suffix) + ".Description", op.Description);
                resp.Add(this.GetKey(prefix, suffix) + ".Data", Encoding.Default.GetString(op.Data));
            }
            

            return resp;
        }

        public override List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string prefix = null, string suffix = null)
        {
            try
            {
                // Reads back the three keys written by GatherProperties. A missing key or a
                // non-numeric ID throws, and that failure is reported below.
                var id = int.Parse(properties[this.GetKey(prefix, suffix) + ".Id"]);
                var des = properties[this.GetKey(prefix, suffix) + ".Description"];
                var data = Encoding.Default.GetBytes(properties[this.GetKey(prefix, suffix) + ".Data"]);
                var def = new EquivalentCircuitDefinition(id, des, data);
                // The whole list is replaced by the saved circuit alone. Because it is the only
                // entry, it ends up selected whichever matching step applies.
                this.UpdateAvailableEquivalentCircuitOptions(new List<EquivalentCircuitDefinition>() { def });

            }
            catch (Exception)
            {
                // Any failure is reported as a single invalid-value record for this parameter.
                return new List<InvalidParameterValue>() { new InvalidParameterValue(this) };

            }
            return new List<InvalidParameterValue>();
        }

        public override GarteniaMultiEditorRow GetComponent()
        {
            return new GarteniaPopupContainerEditorRow(this);
        }


        public override object DeepCopy()
        {
            var resp =  new EquivalentCircuitOptionsParameter() { SelectedIndex = this.SelectedIndex, OrdinalList = this.OrdinalList, _equivalentCircuitOptions = this._equivalentCircuitOptions};
            // The definitions list is passed by reference, so the copy and the original share it.
            resp.UpdateAvailableEquivalentCircuitOptions(_equivalentCircuitOptions);
            return resp;
        }
    }
}
