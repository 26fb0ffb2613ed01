/*
 * Provides the base row shared by the parameter editors: it keeps the parameter and its ID and
 * adds a value cell whose caption is the display name and whose starting value is the parameter's
 * value. A read-only unit cell is added only when the parameter has non-empty unit text.
 * Subclasses run this constructor first and then put their own editor into ValueRow.RowEdit.
 */
using System.ComponentModel;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

public class GarteniaMultiEditorRow : MultiEditorRow
{
    private System.ComponentModel.IContainer components;
    public ParameterID ParameterID { get; private set; }
    public GarteniaParameter Parameter { get; private set; }
    public MultiEditorRowProperties ValueRow { get; set; }
    public MultiEditorRowProperties UnitText { get; set; }
    public GarteniaMultiEditorRow(GarteniaParameter parameter)
    {
        ParameterID = parameter.ParameterID;
        Parameter = parameter;
        this.Height = 20;
        // Naming the row after the ParameterID gives each parameter's row its own name.
        this.Name = ParameterID.ToString();
        ValueRow = new MultiEditorRowProperties { Caption = parameter.DisplayName, CellWidth = 70, Name = $"multiEditorRowPropertiesValue_{parameter.ParameterID}", Width = 90, Value = parameter.Value };
        PropertiesCollection.Add(ValueRow);
        // When there is no unit text, UnitText stays null, so anything reading it must check for
        // null.
        if (parameter.UnitText != null && parameter.UnitText != "")
        {
            UnitText = new MultiEditorRowProperties { AllowEdit = false, Name = $"multiEditorRowPropertiesUnit_{parameter.ParameterID}", Value = parameter.UnitText };
            PropertiesCollection.Add(UnitText);
        }
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }
}
