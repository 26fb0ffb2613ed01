/*
 * Lets the user tick several enum values in one checked combo box. The constructor loads EnumType,
 * keeps only the values in OrdinalOptionsList, and shows the value from GetValueForComponent. On
 * each change the editor's comma-separated text is split and parsed back into enums, and the
 * parameter's whole list is replaced.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.MultiOrdinalParameters;


namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

/// <summary>
/// Editor that allows one to select different enum values
/// </summary>
public class GarteniaMultiEnumComboBoxEdit:GarteniaMultiEditorRow
{
    private readonly GarteniaMultiOrdinalParameter _ordinalParameter;
    private System.ComponentModel.IContainer? components = null;
        
    /// <summary>
    /// Throws ArgumentException unless the parameter is a GarteniaMultiOrdinalParameter.
    /// </summary>
    public GarteniaMultiEnumComboBoxEdit(GarteniaParameter parameter) : base(parameter)
    {
        if (parameter is not GarteniaMultiOrdinalParameter ordinalParameter)
        {
            throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
        }
        _ordinalParameter = ordinalParameter;
        // Create a RepositoryItemCheckedComboBoxEdit and configure its properties
        RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1 = new RepositoryItemCheckedComboBoxEdit();
        repositoryItemCheckedComboBoxEdit1.AutoHeight = false;
        repositoryItemCheckedComboBoxEdit1.Name = "GarteniaMultiEnumComboBoxEdit";

        repositoryItemCheckedComboBoxEdit1.AllowMultiSelect = true;
        
        // Add all items to the editor
        repositoryItemCheckedComboBoxEdit1.AddEnum(_ordinalParameter.EnumType);

        
        // Remove all items that are not in the list of options
        int i = 0;
        // In-place filter: removing an item shifts the next one into index i, so i only grows on a
        // keep; for items A, B, C and options {C}, A and B are removed at index 0, then C is kept.
        while (i < repositoryItemCheckedComboBoxEdit1.Items.Count)
        {
            var item = repositoryItemCheckedComboBoxEdit1.Items[i]; // this gets the 'i-th' item.
        
            if (_ordinalParameter.OrdinalOptionsList.Contains(item.Value))
            {
                // Only skip next item if the item is not removed
                i++;
            }
            else
            {
                repositoryItemCheckedComboBoxEdit1.Items.RemoveAt(i);
            }
        }
        
        // Extra fields
        ValueRow.Value = _ordinalParameter.GetValueForComponent();
        // Assign the RepositoryItemCheckedComboBoxEdit to your row
        ValueRow.RowEdit = repositoryItemCheckedComboBoxEdit1;
        // Link events value change
        repositoryItemCheckedComboBoxEdit1.EditValueChanging += ValueChanged;
        
        InitializeComponent();
    }
    
    /// <summary>
    /// A null NewValue becomes "", which splits into one empty piece that fails to parse, so the
    /// parameter receives an empty list.
    /// </summary>
    private void ValueChanged(object sender, EventArgs e)
    {
        if (e is ChangingEventArgs changingEventArgs)
        {
            var text = changingEventArgs.NewValue?.ToString() ?? "";
            // The text is split on comma plus space; for example "A, B" gives "A" and "B".
            string[] densityValues = text.Split(", ");
            
            List<Enum> newlySelectedEnums = [];
            
            foreach (string singleValue in densityValues)
            {
                // If the parse is successful; add it to the list
                if (Enum.TryParse(singleValue, out MethodData.DataType dataType))
                {
                    newlySelectedEnums.Add(dataType);
                }
            }

            // Replaces the selection as a whole rather than adding to it.
            _ordinalParameter.Value = newlySelectedEnums;
        }
    }
    
    /// <summary>
    /// Disposes the container from InitializeComponent before the base row.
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
