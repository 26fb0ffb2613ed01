/*
 * Builds an on/off row for a setting that owns a list of sub-settings. Each sub-parameter supplies
 * its own row through GetComponent, and these rows are added as children, visible only while the
 * parameter's Value is true. Flipping the switch writes the new state to the parameter, posts the
 * editor and shows or hides all the child rows together.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.NewInstructions.Parameters.SubListParameters;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

public class GarteniaToggleEditorRow : GarteniaMultiEditorRow
{
    private readonly GarteniaSubListParameter _sublistParameter;

    private System.ComponentModel.IContainer components;

    public GarteniaToggleEditorRow(NewInstructions.Parameters.GarteniaParameter parameter) : base(parameter)
    {
        if (parameter is GarteniaSubListParameter garteniaParameter)
        {
            _sublistParameter = garteniaParameter;
        }
        else
        {
            throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
        }
        var toggleSwitch = new RepositoryItemToggleSwitch
        {
            AutoHeight = false,
            Name = "GarteniaToggleEdit",
            OnText = "On",
            OffText = "Off",
            GlyphAlignment = HorzAlignment.Near
        };
        // Child rows are built after _sublistParameter has been assigned, since AddChildRows reads
        // its Parameters list and Value.
        AddChildRows();
        toggleSwitch.EditValueChanged += OnSubListToggled;
        ValueRow.RowEdit = toggleSwitch;
        InitializeComponent();
    }

    private void AddChildRows()
    {
        foreach (Entities.NewInstructions.Parameters.GarteniaParameter parameter in _sublistParameter.Parameters)
        {
            var multiEditorRow = parameter.GetComponent();
            // Child rows start out hidden when the switch starts in the off state.
            multiEditorRow.Visible = _sublistParameter.Value;
            ChildRows.Add(multiEditorRow);
        }
    }

    private void OnSubListToggled(object sender, EventArgs e)
    {
        if (sender is ToggleSwitch toggleSwitch)
        {
            // The parameter is updated and the children are shown or hidden only when the switch
            // sits directly inside a VGridControl; otherwise the toggle changes nothing here.
            if (toggleSwitch.Parent is VGridControl vGridControl)
            {
                _sublistParameter.Value = toggleSwitch.IsOn;
                if (toggleSwitch.IsOn)
                {
                    // PostEditor commits the switch's state to the grid cell before the child
                    // rows' visibility changes.
                    vGridControl.PostEditor();
                    foreach (BaseRow child in ChildRows)
                    {
                        child.Visible = true;
                    }
                }
                else
                {
                    vGridControl.PostEditor();
                    foreach (BaseRow child in ChildRows)
                    {
                        child.Visible = false;
                    }
                }
            }
        }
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
