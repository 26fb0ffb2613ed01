/*
 * Edits a float parameter in a spin editor with its arrow buttons removed and a general numeric
 * display format. Validation reads the typed number in invariant culture and checks it against the
 * parameter's inclusive bounds. An in-range value is written to the parameter. An out-of-range
 * value raises a warning box and the validation is cancelled, so the parameter keeps its old
 * value.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.FloatParameters;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

/// <summary>
/// Shows a float parameters
/// </summary>
public class GarteniaFloatEditorRow:GarteniaMultiEditorRow
{
    private readonly GarteniaFloatParameter _floatParameter;
    private System.ComponentModel.IContainer? components = null;
    
    /// <summary>
    /// Throws ArgumentException unless the parameter is a GarteniaFloatParameter.
    /// </summary>
    public GarteniaFloatEditorRow(GarteniaParameter parameter) : base(parameter)
    {
        if (parameter is not GarteniaFloatParameter floatParameter)
        {
            throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
        }
        
        _floatParameter = floatParameter;
        
        // Create a RepositoryItemSpinEdit and configure its properties
        RepositoryItemSpinEdit repositoryItemSpinEdit1 = new RepositoryItemSpinEdit();
        repositoryItemSpinEdit1.AutoHeight = false;
        // Allows fractional input rather than whole numbers only.
        repositoryItemSpinEdit1.IsFloatValue = true;
        repositoryItemSpinEdit1.Name = "GarteniaFloatSpinEdit";
        
        repositoryItemSpinEdit1.DisplayFormat.FormatType = FormatType.Numeric;
        repositoryItemSpinEdit1.DisplayFormat.FormatString = "G";
        
        // Hide the up/down buttons
        repositoryItemSpinEdit1.Buttons.Clear();
        
        // Validating input data
        repositoryItemSpinEdit1.Validating += ValidateInputValue;
        
        // Assign the RepositoryItemSpinEdit to your row
        ValueRow.RowEdit = repositoryItemSpinEdit1;
        
        InitializeComponent();
    }
    
    private void ValidateInputValue(object sender, CancelEventArgs e)
    {
        // A SpinEdit's decimal Value is formatted with the invariant culture; for any other sender
        // the expression yields "0".
        var casted = sender is SpinEdit se ? se.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null ?? "0";
        
        // Parsing with the same invariant culture makes the round trip independent of the user's
        // decimal separator.
        var value = float.Parse(casted, System.Globalization.CultureInfo.InvariantCulture);
        
        // Both bounds are inclusive; with LowerBound 0 and UpperBound 10, 10 is stored and 10.5
        // raises the warning.
        if (value < _floatParameter.LowerBound || value > _floatParameter.UpperBound)
        {
            // The message quotes the bounds so the user sees the allowed range.
            string message = $"{_floatParameter.DisplayName} must be between {_floatParameter.LowerBound} and {_floatParameter.UpperBound}";
            System.Windows.Forms.MessageBox.Show(message,
                "GarteniaSoft Warning",
                System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
            
            // Prevent the value from being saved
            e.Cancel = true; 
        }
        else
        {
            // Only change value if it is valid
            _floatParameter.Value = value;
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
