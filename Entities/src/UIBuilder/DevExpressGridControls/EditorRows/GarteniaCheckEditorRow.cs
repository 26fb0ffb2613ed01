/*
 * Binds a boolean parameter to a checkbox row. The constructor rejects other parameter kinds and
 * installs a check editor. Each toggle is written straight into the parameter, so no separate save
 * step is needed.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.BoolParameters;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

public class GarteniaCheckEditorRow:GarteniaMultiEditorRow
{
    private readonly GarteniaBoolParameter _boolParameter;
    private System.ComponentModel.IContainer? components = null;
    
    /// <summary>
    /// Throws ArgumentException unless the parameter is a GarteniaBoolParameter; the editor is then
    /// attached to the base ValueRow.
    /// </summary>
    public GarteniaCheckEditorRow(GarteniaParameter parameter) : base(parameter)
    {
        if (parameter is not GarteniaBoolParameter boolParameter)
        {
            throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
        }
        
        _boolParameter = boolParameter;
        
        // Create a RepositoryItemCheckEdit and configure its properties
        RepositoryItemCheckEdit repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        
        // Set the editor as non auto height and name
        repositoryItemCheckEdit1.AutoHeight = false;
        repositoryItemCheckEdit1.Name = "GarteniaCheckEdit";
       
        // Setup events to handle value change
        repositoryItemCheckEdit1.EditValueChanged += ValueChanged;
        
        // Assign the RepositoryItemCheckEdit to the ValueRow
        ValueRow.RowEdit = repositoryItemCheckEdit1;
        
        
        InitializeComponent();
    }
    
    /// <summary>
    /// Reads the checked state from the sending check editor and stores it, so the parameter
    /// follows each toggle as it happens.
    /// </summary>
    private void ValueChanged(object sender, EventArgs e)
    {
        if (sender is DevExpress.XtraEditors.CheckEdit checkEdit)
        {
            _boolParameter.Value = checkEdit.Checked;
        }
    }
    
    /// <summary>
    /// Disposes the container created in InitializeComponent before handing over to the base row.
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
