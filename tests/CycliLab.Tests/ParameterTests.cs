/*
 * Unit tests exercising parameter objects: an int parameter that rejects a value, a batch list
 * saved and loaded back, deep copies of level parameters, and an equivalent-circuit choice. Each
 * test builds its objects from new handlers, so no state is shared between tests. Round trips are
 * checked by comparing GatherProperties output before and after LoadProperties or DeepCopy. The
 * first test also opens a modal form and drives its grid from the Shown event.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.Procedures;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.Parameters.DynamicParameters.Batch;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.NewInstructions.Parameters.IntParameters;
using Entities.NewInstructions.Parameters.OrdinalStringParameters;
using Entities.NewInstructions.Parameters.OrdinalStringParameters.Analysis;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.NewInstructions.ParameterSets.Batch;
using Entities.UIBuilder.DialogForms;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CycliLab.Tests
{
    public class ParameterTests
    {
        [Fact]
        public void OutOfRangeValueIsClampedRejectedAndReplaced()
        {
            var cycles = (GarteniaIntParameter)new ProcedureHandler().GetMethod(MethodType.MTP_TR, MethodTechnique.MT_TR_CHRONOAMP).GetParameter(ParameterID.PID_Cycles);

            // The setter throws, yet the next asserts show it had already stored the replacement
            // 0, and that the exception carries both -1 and 0.
            var e = Assert.Throws<InvalidIntValueException>(() => cycles.Value = -1);

            Assert.Equal(0, cycles.Value);
            Assert.Equal(-1, e.InvalidParameterValue.InvalidValue);
            Assert.Equal(0, e.InvalidParameterValue.NewValue);

            // A one-digit entry typed into the loading form is applied.
            using var form = new MethodLoadingInvalidValuesForm();
            // The edit runs in Shown so that the grid exists and ShowDialog's modal loop is
            // running; the asserts after ShowDialog run only once the accept click closes the
            // form.
            form.Shown += (s, a) =>
            {
                var grid = form.Controls.OfType<DataGridView>().Single();
                // The test edits column 3 of row 0, the row for the single invalid value passed
                // in.
                grid.CurrentCell = grid[3, 0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "4";
                grid.EndEdit();
                form.AcceptButton.PerformClick();
            };
            // The exception's invalid-value record is what links the form back to cycles, so the
            // accepted "4" reaches the parameter checked below.
            form.ShowDialog([e.InvalidParameterValue]);
            Assert.Equal(4, cycles.Value);
        }

        [Fact]
        public void BatchListLoadsBackWhatItSaved()
        {
            var batch = new BatchParameter();
            batch.ChangeLevel("Loop", 1);
            batch.ChangeLevel("Edit Method", 2);
            batch.ChangeLevel("Loop End", 3);
            batch.ChangeLevel("Define Method", 4);
            var method = new ProcedureHandler().GetMethod(MethodType.MTP_LS, MethodTechnique.MT_LS_STANDARD);
            method.GetParameter(ParameterID.PID_Title).Value = "Scan 7";
            ((DefineMethod)batch.GetLevelContent(4)).Method = method;
            ((GarteniaIntParameter)batch.GetLevelContent(1).GetParameter(ParameterID.PID_BM_LoopCycles)).Value = 5;
            batch.GetLevelContent(2).GetParameter(ParameterID.PID_BM_ValueText).Value = "0.250";
            var saved = batch.GatherProperties();

            var loaded = new BatchParameter();
            loaded.LoadProperties(saved);

            Assert.Equal(saved, loaded.GatherProperties());
            // The description reflects the loop count 5 set on the original, so the loaded content
            // was rebuilt rather than left at its default.
            Assert.Equal("LoopCycles=5", loaded.GetLevelContent(1).Description);

            // Loading the shorter list into the already loaded object checks that lines from the
            // earlier load do not linger in its output.
            batch.DeleteLine(5);
            var shorter = batch.GatherProperties();
            loaded.LoadProperties(shorter);
            Assert.Equal(shorter, loaded.GatherProperties());
        }

        // A copied levels or pretreatment parameter keeps its type, rows and values.
        [Fact]
        public void CopiedLevelsKeepTheirRowsAndValues()
        {
            foreach (var id in new[] { ParameterID.PID_CurrentLevels, ParameterID.PID_PotentialLevels, ParameterID.PID_PreTreatmentCurrent, ParameterID.PID_PreTreatmentPotential })
            {
                var levels = (GarteniaDynamicParameter)new ParameterHandler().GetParameter(id);
                // Value is set before Levels[2] is written; the test relies on this setting making
                // index 2 available.
                levels.Value = 2;
                levels.Levels[2][0].Value = 0.5f;

                var copy = (GarteniaDynamicParameter)levels.DeepCopy();
                Assert.Equal(levels.GetType(), copy.GetType());
                Assert.Equal(levels.GatherProperties(), copy.GatherProperties());
            }
        }

        [Fact]
        public void CircuitTileKeepsItsChosenCircuitThroughSaveLoadAndCopy()
        {
            // The µ sign encodes to two UTF-8 bytes, so the data is not plain ASCII.
            var data = Encoding.UTF8.GetBytes("R1(C1R2) \u00b5");
            var circuit = new EquivalentCircuit(null);
            // Index 0 selects the first definition, so the loaded data must equal data and not the
            // second definition's [1].
            circuit.UpdateEquivalentCircuitParameter([new EquivalentCircuitDefinition(4, "RC", data), new EquivalentCircuitDefinition(5, "RCR", [1])]);
            ((GarteniaOrdinalStringParameter)circuit.GetParameter(ParameterID.PID_A_EquivalentCircuit)).SelectedIndex = 0;

            var loaded = new EquivalentCircuit(null);
            // The test expects LoadProperties to return an empty collection for this saved input.
            Assert.Empty(loaded.LoadProperties(circuit.GatherProperties()));
            Assert.Equal(data, loaded.GetEquivalentCircuit().Data);
            Assert.Equal(data, ((EquivalentCircuit)circuit.DeepCopy()).GetEquivalentCircuit().Data);
        }
    }
}
