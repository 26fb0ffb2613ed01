/*
 * Shows a dialog parameter as a row with a "Show/Edit" button and no editable text. A click picks
 * the dialog by ParameterID (report, pulse definition or data options), builds it from the owning
 * grid and the parameter, and shows it modally. Any other ID makes the click do nothing. The row
 * value is not refreshed after the dialog closes, so whatever the dialog changes lives in the
 * parameter rather than in the cell.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DialogParameters;
using Entities.UIBuilder.DialogForms;
using Entities.UIBuilder.PulseDefinitionWindow;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

public class GarteniaDialogButtonEditorRow:GarteniaMultiEditorRow
{
    private readonly GarteniaDialogParameter _dialogParameter;
    
    private System.ComponentModel.IContainer? components = null;
    
    /// <summary>
    /// Throws ArgumentException unless the parameter is a GarteniaDialogParameter.
    /// </summary>
    public GarteniaDialogButtonEditorRow(GarteniaParameter parameter) : base(parameter)
    {
        if (parameter is not GarteniaDialogParameter dialogParameter)
        {
            throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
        }

        _dialogParameter = dialogParameter;
        // Create a RepositoryItemButtonEdit and configure its properties
        RepositoryItemButtonEdit repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            
        // Set the editor as non auto height and name
        repositoryItemButtonEdit1.AutoHeight = false;
        repositoryItemButtonEdit1.Name = "GarteniaDialogButtonEdit";
            
        // Ensure that the button is read-only
        repositoryItemButtonEdit1.TextEditStyle = TextEditStyles.DisableTextEditor;
            
        // Customize the button
        repositoryItemButtonEdit1.Buttons[0].Kind = ButtonPredefines.Glyph;
        repositoryItemButtonEdit1.Buttons[0].Caption = "Show/Edit";
        
        // Open the matching dialog when the button is clicked
        repositoryItemButtonEdit1.ButtonClick += Test;
        
        // The cell carries an empty string, so the row shows only the button.
        ValueRow.Value = "";
        // Assign the RepositoryItemButtonEdit to your row
        ValueRow.RowEdit = repositoryItemButtonEdit1;
        
        InitializeComponent();
    }

    /// <summary>
    /// Click handler; it needs the grid that hosts the editor, found as the ButtonEdit's Parent,
    /// because every dialog is constructed with it.
    /// </summary>
    private void Test(object sender, EventArgs e)
    {
        if (sender is ButtonEdit buttonEdit)
        {
            if (buttonEdit.Parent is VGridControl vGridControl)
            {
                // The ID chains are exclusive, so at most one dialog opens per click.
                if (ParameterID == ParameterID.PID_Report)
                {
                    ReportForm form = new ReportForm(vGridControl, _dialogParameter);
                    form.ShowDialog();
                }
                else if (ParameterID == ParameterID.PID_PulseDefinition)
                {
                    PulseDefinitionForm pulseDefinitionForm = new PulseDefinitionForm(vGridControl, _dialogParameter);
                    pulseDefinitionForm.ShowDialog();
                }
                else if (ParameterID == ParameterID.PID_DataOptions)
                {
                    // Fully qualified because no using directive in this file imports the
                    // DataOptionsForm namespace.
                    Entities.UIBuilder.DataOptionsForm.DataOptionsForm dataOptionsForm = new Entities.UIBuilder.DataOptionsForm.DataOptionsForm(vGridControl, _dialogParameter);
                    dataOptionsForm.ShowDialog();
                }
            }
        }
    }

    /// <summary>
    /// Disposes the InitializeComponent container before the base row.
    /// </summary>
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
