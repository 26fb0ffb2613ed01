/*
 * Shows a string parameter as a drop-down of its allowed strings. The constructor fills the list
 * from SelectedList, shows the current value and attaches the change handler last, so setting the
 * initial value cannot reach the handler. Each later selection is written back into the parameter
 * as text.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.OrdinalStringParameters;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

/// <summary>
/// Editor that shows a combobox
/// </summary>
public class GarteniaComboBoxEditorRow:GarteniaMultiEditorRow
{
    private readonly GarteniaOrdinalStringParameter _ordinalStringParameter;
    private System.ComponentModel.IContainer? components = null;
    
    /// <summary>
    /// Throws ArgumentException unless the parameter is a GarteniaOrdinalStringParameter.
    /// </summary>
    public GarteniaComboBoxEditorRow(GarteniaParameter parameter) : base(parameter)
    {
        if (parameter is not GarteniaOrdinalStringParameter ordinalStringParameter)
        {
            throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
        }
        _ordinalStringParameter = ordinalStringParameter;
        // Create a RepositoryItemComboBox and configure its properties
        RepositoryItemComboBox repositoryItemComboBox1 = new RepositoryItemComboBox();
        repositoryItemComboBox1.AutoHeight = false;
        repositoryItemComboBox1.Name = "GarteniaComboBoxEdit";
        
        // Add all items to the editor
        repositoryItemComboBox1.Items.AddRange(_ordinalStringParameter.SelectedList);
        
        // Extra fields
        ValueRow.Value = _ordinalStringParameter.Value;
        // Assign the RepositoryItemComboBox to your row
        ValueRow.RowEdit = repositoryItemComboBox1;
        
        // Link events value change
        repositoryItemComboBox1.EditValueChanging += ValueChanged;
        
        InitializeComponent();
    }
    
    /// <summary>
    /// Only ChangingEventArgs carry the new selection; other argument types leave the parameter
    /// unchanged.
    /// </summary>
    private void ValueChanged(object sender, EventArgs e)
    {
        if (e is ChangingEventArgs changingEventArgs)
        {
            // ToString can return null, and the empty-string fallback keeps the string parameter
            // from receiving null.
            _ordinalStringParameter.Value = changingEventArgs.NewValue?.ToString() ?? "";
        }
    }
    /// <summary>
    /// Releases the container from InitializeComponent, then the base row's resources.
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
