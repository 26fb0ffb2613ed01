/*
 * Tests of the library's property grid: VGridBuilder fills a grid with a Graph's editor rows
 * (GarteniaMultiEditorRow), the rows' in-place editors show the parameters' values, and a choice
 * made in an editor (an enum, a check box, a text choice, several enums) comes back to the parameter through the row's handler;
 * VsOpenCellPotentialParameter's on/off row shows its child rows only while switched on.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.MultiOrdinalParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.Parameters.OrdinalStringParameters;
using Entities.UIBuilder.DevExpressGridControls;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;
using Xunit;

namespace CycliLab.Tests
{
    public class DevExpressTests
    {
        [Fact]
        public void PropertyGridShowsAndTakesBackAnEnumChoice()
        {
            var graph = new Graph();
            var yAxis = (GarteniaOrdinalParameter)graph.GetParameter(ParameterID.PID_A_GraphYAxis);
            yAxis.SelectedIndex = 1;
            using var grid = new VGridControl { Width = 400, Height = 300 };

            VGridBuilder.CreatePropertyGrid(grid, graph.Parameters, AccessMode.ADVANCED);
            var row = (GarteniaMultiEditorRow)grid.GetRowByName(ParameterID.PID_A_GraphYAxis.ToString());
            var editor = (ImageComboBoxEdit)grid.GetCellEditor(row.ValueRow);

            Assert.Same(grid, editor.Parent);
            Assert.Equal(yAxis.Value, editor.EditValue);
            editor.SelectedIndex = 2;
            Assert.Equal(editor.EditValue, yAxis.Value);
            Assert.Equal(2, yAxis.SelectedIndex);
        }

        [Fact]
        public void CheckAndTextChoiceRowsTakeBackTheUsersChoice()
        {
            var flag = new GarteniaBoolParameter { Name = "Flag", Value = false };
            var choice = new GarteniaOrdinalStringParameter(["low", "high"]) { Name = "Choice" };
            var columns = (GarteniaMultiOrdinalParameter)new Table().GetParameter(ParameterID.PID_A_TableData);
            using var grid = new VGridControl { Width = 400, Height = 300 };
            var flagRow = flag.GetComponent();
            var choiceRow = choice.GetComponent();
            var columnsRow = columns.GetComponent();
            grid.Rows.Add(flagRow);
            grid.Rows.Add(choiceRow);
            grid.Rows.Add(columnsRow);

            ((CheckEdit)grid.GetCellEditor(flagRow.ValueRow)).Checked = true;
            ((ComboBoxEdit)grid.GetCellEditor(choiceRow.ValueRow)).SelectedIndex = 1;
            grid.GetCellEditor(columnsRow.ValueRow).EditValue = "Time, Potential";
            Assert.True((bool)flag.Value);
            Assert.Equal("high", choice.Value);
            Assert.Equal([DataType.Time, DataType.Potential], columns.Value);
        }

        [Fact]
        public void ToggleRowShowsItsChildRowsOnlyWhileOn()
        {
            var vsEoc = (GarteniaParameter)Activator.CreateInstance(typeof(GarteniaParameter).Assembly.GetType(
                "Entities.NewInstructions.Parameters.SubListParameters.Method.VsOpenCellPotentialParameter"), true);
            // Shown off-screen: the editors are visible only inside a shown form, and the screenshot
            // tests running beside this one must not see it.
            using var form = new Form { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(-3000, -3000) };
            var grid = new VGridControl { Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            form.Show();
            var row = (GarteniaMultiEditorRow)vsEoc.GetComponent();
            grid.Rows.Add(row);
            var child = ((GarteniaMultiEditorRow)row.ChildRows[0]).ValueRow;

            Assert.False(grid.GetCellEditor(child)?.Visible ?? false);
            ((ToggleSwitch)grid.GetCellEditor(row.ValueRow)).IsOn = true;
            Assert.True((bool)vsEoc.Value);
            Assert.True(grid.GetCellEditor(child).Visible);
        }
    }
}
