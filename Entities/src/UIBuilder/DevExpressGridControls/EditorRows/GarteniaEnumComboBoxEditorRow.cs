/*
 * Shows an enum parameter as an image combo box limited to its allowed values. The constructor
 * loads every member of EnumType and then removes those not in OrdinalList, so the drop-down order
 * follows the enum. A selection first posts the editor to the grid and is then stored as an Enum
 * in the parameter.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.OrdinalParameters;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

/// <summary>
/// An Editor that holds an enum value instead of a string value
/// </summary>
public class GarteniaEnumComboBoxEditorRow:GarteniaMultiEditorRow
{
    private readonly GarteniaOrdinalParameter _ordinalParameter;
    private System.ComponentModel.IContainer? components = null;
    
    /// <summary>
    /// Throws ArgumentException unless the parameter is a GarteniaOrdinalParameter.
    /// </summary>
    public GarteniaEnumComboBoxEditorRow(GarteniaParameter parameter) : base(parameter)
    {
        if (parameter is not GarteniaOrdinalParameter ordinalParameter)
        {
            throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
        }
        _ordinalParameter = ordinalParameter;
        // Create a RepositoryItemImageComboBox and configure its properties
        RepositoryItemImageComboBox repositoryItemComboBox1 = new RepositoryItemImageComboBox();
        repositoryItemComboBox1.AutoHeight = false;
        repositoryItemComboBox1.Name = "GarteniaEnumComboBoxEdit";
        
        // Add all items to the editor
        repositoryItemComboBox1.AddEnum(_ordinalParameter.EnumType);
        
        // Remove all items that are not in the list of options
        int i = 0;
        // Filters in place, advancing the index only when an item is kept. Example: items A, B, C
        // with allowed {A, C}: A is kept and i becomes 1; B is removed and C moves to index 1; C
        // is kept and i becomes 2, which equals Count 2, so the loop stops.
        while (i < repositoryItemComboBox1.Items.Count)
        {
            var item = repositoryItemComboBox1.Items[i];
        
            // The boxed enum value of the item is tested against OrdinalList, so the list must
            // hold values of the same enum type to match.
            if (_ordinalParameter.OrdinalList.Contains(item.Value))
            {
                // Only skip next item if the item is not removed
                i++;
            }
            else
            {
                repositoryItemComboBox1.Items.RemoveAt(i);
            }
        }

        // Extra fields
        ValueRow.Value = _ordinalParameter.Value;
        // Assign the RepositoryItemImageComboBox to your row
        ValueRow.RowEdit = repositoryItemComboBox1;
        
        // Link events value change
        repositoryItemComboBox1.EditValueChanged += ValueChanged;
        
        InitializeComponent();
    }
    
    /// <summary>
    /// Ignores senders that are not editors holding an Enum value.
    /// </summary>
    private void ValueChanged(object sender, EventArgs e)
    {
        if (sender is BaseEdit edit && edit.EditValue is Enum newValue)
        {
            // Ensures that the value is posted
            ((sender as ImageComboBoxEdit)?.Parent as VGridControl)?.PostEditor();
            // Items come from AddEnum, so EditValue holds an enum member.
            _ordinalParameter.Value = newValue; 
        }
    }
    
    /// <summary>
    /// Disposes the InitializeComponent container, then the base row.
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
