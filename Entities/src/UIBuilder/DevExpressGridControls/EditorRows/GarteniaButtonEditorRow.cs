/*
 * Shows a dynamic list parameter as a grid row that has only a "Change" button and no text. For
 * four specific parameter IDs, clicking the button builds the parameter's form type by reflection
 * from the grid and the parameter, and shows it as a modal dialog. After every click, whether or
 * not a dialog opened, the parameter's current value is copied back into the row.
 */
using System.ComponentModel;
using DevExpress.Accessibility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.UIBuilder.DialogForms;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

/// <summary>
/// Grid row for a GarteniaDynamicParameter; the base row supplies ValueRow, UnitText and
/// ParameterID.
/// </summary>
public class GarteniaButtonEditorRow:GarteniaMultiEditorRow
{
    private readonly GarteniaDynamicParameter _dynamicListParameter;
    
    private System.ComponentModel.IContainer? components = null;
    
    /// <summary>
    /// Throws ArgumentException for any other parameter kind, so _dynamicListParameter is always
    /// set once construction succeeds.
    /// </summary>
    public GarteniaButtonEditorRow(GarteniaParameter parameter) : base(parameter)
    {
        if (parameter is not GarteniaDynamicParameter listParameter)
        {
            throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
        }

        _dynamicListParameter = listParameter;
        // Create a RepositoryItemButtonEdit and configure its properties
        RepositoryItemButtonEdit repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            
        // Set the editor as non auto height and name
        repositoryItemButtonEdit1.AutoHeight = false;
        repositoryItemButtonEdit1.Name = "GarteniaButtonEdit";
            
        // Hide the text editor so only the button is shown
        repositoryItemButtonEdit1.TextEditStyle = TextEditStyles.HideTextEditor;
            
        // Customize the button
        repositoryItemButtonEdit1.Buttons[0].Kind = ButtonPredefines.Glyph;
        repositoryItemButtonEdit1.Buttons[0].Caption = "Change";
        
        // Open the list form when the button is clicked
        repositoryItemButtonEdit1.ButtonClick += OnButtonClick;
        // Assign the RepositoryItemButtonEdit to your row
        ValueRow.RowEdit = repositoryItemButtonEdit1;

        // UnitText can be null, so the fixed cell width is only applied when a unit cell exists.
        if (UnitText != null)
        {
            UnitText.CellWidth = 40;
        }
        
        InitializeComponent();
    }

    /// <summary>
    /// The grid is found as the ButtonEdit's Parent; a sender that is not a ButtonEdit in a
    /// VGridControl skips the dialog but still refreshes the row value.
    /// </summary>
    private void OnButtonClick(object sender, EventArgs e)
    {
        if (sender is ButtonEdit buttonEdit)
        {
            if (buttonEdit.Parent is VGridControl vGridControl)
            {
                var thisParameterId = ParameterID;
                // Only these four IDs open a form; for every other ID a click just re-reads the
                // parameter value.
                if (thisParameterId == ParameterID.PID_PreTreatmentPotential ||
                    thisParameterId == ParameterID.PID_PreTreatmentCurrent || 
                    thisParameterId == ParameterID.PID_CurrentLevels || 
                    thisParameterId == ParameterID.PID_PotentialLevels)
                {
       
                        // Nothing is shown when FormType is null, has no (VGridControl,
                        // GarteniaParameter) constructor, or builds something that is not a
                        // ListForm, because each null-conditional step then yields null.
                        var obj = _dynamicListParameter.FormType?.GetConstructor(new[] { typeof(VGridControl), typeof(GarteniaParameter) })?.Invoke([vGridControl, _dynamicListParameter]);

                        (obj as ListForm)?.ShowDialog();
                    
                }
            }
        }
        
        // Show the (possibly changed) parameter value in the row
        ValueRow.Value = _dynamicListParameter.Value;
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
