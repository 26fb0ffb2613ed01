/*
 * Builds the row for a free-text setting. The typed text is copied into the string parameter only
 * when the editor validates, either when focus leaves the cell or, because ValidateOnEnterKey is
 * set, when Enter is pressed. Validation never cancels, so any text is accepted, and a sender that
 * is not a TextEdit stores an empty string.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using Entities.NewInstructions.Parameters.StringParameters;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

public class GarteniaTextEditorRow : GarteniaMultiEditorRow
{
    private readonly GarteniaStringParameter _stringParameter;

    private System.ComponentModel.IContainer components;

    public GarteniaTextEditorRow(NewInstructions.Parameters.GarteniaParameter parameter) : base(parameter)
    {
        if (parameter is GarteniaStringParameter garteniaParameter)
        {
            _stringParameter = garteniaParameter;
        }
        else
        {
            throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
        }
        var textEdit = new RepositoryItemTextEdit
        {
            AutoHeight = false,
            Name = "GarteniaTextEdit",
            ValidateOnEnterKey = true
        };
        textEdit.Validating += ValidateValue;
        ValueRow.RowEdit = textEdit;
        InitializeComponent();
    }

    private void ValidateValue(object sender, CancelEventArgs e)
    {
        // Writing from the validation handler rather than on each keystroke means the parameter
        // changes once per commit.
        _stringParameter.Value = (sender as TextEdit)?.Text ?? "";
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
