/*
 * Tests of the DevExpress vertical grid stand-in as the program uses it: VGridBuilder fills a grid
 * with a parameter set's editor rows, the rows' in-place editors show the parameters' values, and
 * a choice made in an editor comes back to the parameter through the row's EditValueChanged
 * handler.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.NewInstructions.Parameters.OrdinalParameters;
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
    }
}
