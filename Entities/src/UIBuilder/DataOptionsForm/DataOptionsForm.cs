/*
 * Lets the user edit the child parameters of a dialog parameter that describe two analog inputs
 * and their channel list. The constructor takes the child list from the parent dialog parameter,
 * finds the analog input data parameter, pairs each editor with its parameter through
 * DataOptionsBindingHelper, fills the transform combo boxes and grid columns, and then loads one
 * grid row per level. Grid edits reach the levels only when Close or Apply to all data is clicked.
 * Set default rewrites the editors and grid cells, so its channel values are kept only after a
 * later save.
 */
using DevExpress.XtraVerticalGrid;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.DialogParameters;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.Parameters.DynamicParameters.Base;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.NewInstructions.Parameters.StringParameters;
using Entities.UIBuilder.DialogForms;
using Entities.UIBuilder.InputControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Entities.UIBuilder.DataOptionsForm
{
    public partial class DataOptionsForm : ListForm
    {
        /// <summary>
        /// Child parameters of the parent dialog parameter, shared by GetParameter and every
        /// binding helper call.
        /// </summary>
        private readonly List<GarteniaParameter> _parameters;
        /// <summary>
        /// Each entry in its Levels holds the channel name string at index 0 and the selected flag
        /// at index 1. Its Value bounds the reset loop in SetDefaultAnalog.
        /// </summary>
        private readonly AnalogInputDataParameter _analogInputDataParameter;

        /// <summary>
        /// parentParameter must be a GarteniaDialogParameter, or the cast throws. _parameters is
        /// assigned first because GetParameter reads it. InitializeComponent must run before any
        /// binding, because the controls are null until it creates them.
        /// </summary>
        public DataOptionsForm(VGridControl grid, GarteniaParameter parentParameter) : base(grid, parentParameter)
        {
            _parameters = ((GarteniaDialogParameter)parentParameter).Parameters;
            _analogInputDataParameter = (AnalogInputDataParameter)GetParameter(ParameterID.PID_DataOptions_AnalogInputData);
            InitializeComponent();
            // Uses the designed size as the minimum, so the dialog can grow but never shrink below
            // its layout.
            MinimumSize = new Size(Width, Height);
            Text = parentParameter.DisplayName;

            BindDataOptions();
            SetOptionsParameters();
            SetAnalogChannelColumns();
            UpdateAnalogChannelsInputDataGrid();
        }

        private void BindDataOptions()
        {
            BindAnalogOptions();
            eCorrections.InitECorrections(_parameters);
        }

        private void BindAnalogOptions()
        {

            // Each call pairs an editor and its label with the child parameter that carries the
            // given ID.
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_AnalogInput1Title, PlotTitleEdit1, _parameters, labelPlot1);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_AnalogInput1Label, AxisTitleEdit1, _parameters, labelAxis1);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_AnalogInput1Unit, AxisUnitEdit1, _parameters, labelAxisUnit1);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_A1Transform, TransformComboboxEdit1, _parameters, labelTransform1);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_A1A, TransformASpinEdit1, _parameters, labelTransformA1);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_A1B, TransformBSpinEdit1, _parameters, labelTransformB1);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_A1C, TransformCSpinEdit1, _parameters, labelTransformC1);

            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_AnalogInput2Title, PlotTitleEdit2, _parameters, labelPlot2);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_AnalogInput2Label, AxisTitleEdit2, _parameters, labelAxis2);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_AnalogInput2Unit, AxisUnitEdit2, _parameters, labelAxisUnit2);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_A2Transform, TransformComboboxEdit2, _parameters, labelTransform2);

            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_A2A, TransformASpinEdit2, _parameters, labelTransformA2);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_A2B, TransformBSpinEdit2, _parameters, labelTransformB2);
            DataOptionsBindingHelper.InitializeControlDataBinding(ParameterID.PID_DataOptions_A2C, TransformCSpinEdit2, _parameters, labelTransformC2);
        }

        private void SetOptionsParameters()
        {
            // Only the six coefficient spin edits get this second pass after BindAnalogOptions;
            // the text edits and combo boxes do not.
            DataOptionsBindingHelper.SetSpinEdit(ParameterID.PID_DataOptions_A2A, TransformASpinEdit2, _parameters);
            DataOptionsBindingHelper.SetSpinEdit(ParameterID.PID_DataOptions_A2B, TransformBSpinEdit2, _parameters);
            DataOptionsBindingHelper.SetSpinEdit(ParameterID.PID_DataOptions_A2C, TransformCSpinEdit2, _parameters);

            DataOptionsBindingHelper.SetSpinEdit(ParameterID.PID_DataOptions_A1A, TransformASpinEdit1, _parameters);
            DataOptionsBindingHelper.SetSpinEdit(ParameterID.PID_DataOptions_A1B, TransformBSpinEdit1, _parameters);
            DataOptionsBindingHelper.SetSpinEdit(ParameterID.PID_DataOptions_A1C, TransformCSpinEdit1, _parameters);
        }

        private void SetAnalogChannelColumns()
        {
            // The combo items come from each transform parameter's enum type, so index 0 in
            // SetDefaultAnalog selects that enum's first item.
            TransformComboboxEdit1.Properties.Items.AddEnum(((AnalogInputTransformParameter)GetParameter(ParameterID.PID_DataOptions_A1Transform)).EnumType);
            TransformComboboxEdit2.Properties.Items.AddEnum(((AnalogInputTransformParameter)GetParameter(ParameterID.PID_DataOptions_A2Transform)).EnumType);

            // Column 0 holds the display name. Columns 1 and 2 get editors from the first two
            // default dynamic parameters, matching level[0] and level[1].
            AnalogChannelsInputDataGrid.SetColumnEdit(_analogInputDataParameter.DefaultDynamicParameters[0], 1);
            AnalogChannelsInputDataGrid.SetColumnCaption(1, _analogInputDataParameter.DefaultDynamicParameters[0].DisplayName);
            AnalogChannelsInputDataGrid.SetColumnEdit(_analogInputDataParameter.DefaultDynamicParameters[1], 2);
            AnalogChannelsInputDataGrid.SetColumnCaption(2, _analogInputDataParameter.DefaultDynamicParameters[1].DisplayName);
        }

        private GarteniaParameter GetParameter(ParameterID parameterID)
        {
            // First throws when no child has the ID; with duplicates the earliest match wins.
            return _parameters.First(x => x.ParameterID == parameterID);
        }

        private void SaveAnalogChannelsInputDataGrid()
        {
            // Row i follows the enumeration order of Levels.Values, the same order
            // UpdateAnalogChannelsInputDataGrid used. Rows therefore map back to the right levels
            // only while Levels is unchanged between load and save.
            int i = 0;
            foreach (var level in _analogInputDataParameter.Levels.Values)
            {
                var channel = (GarteniaStringParameter)level[0];
                var selected = (GarteniaBoolParameter)level[1];
                channel.Value = (string)AnalogChannelsInputDataGrid.GetRow(i, 1);
                // Unboxing a null cell to bool throws, so column 2 must hold a value in every row.
                selected.Value = (bool)AnalogChannelsInputDataGrid.GetRow(i, 2);
                i++;
            }
        }

        private void UpdateAnalogChannelsInputDataGrid()
        {
            int i = 0;
            foreach (var level in _analogInputDataParameter.Levels.Values)
            {
                // Rows are created only here, and the constructor runs this once.
                AnalogChannelsInputDataGrid.AddRow(i);
                var channel = (GarteniaStringParameter)level[0];
                var selected = (GarteniaBoolParameter)level[1];
                AnalogChannelsInputDataGrid.ChangeRowData(i, 0, channel.DisplayName);

                // Only the exact value "Channel" gets its one-based row number appended, and this
                // changes the parameter itself. For example, the third level (i = 2) becomes
                // "Channel 3". A value that is already numbered is left as it is, so a later load
                // does not append again.
                if (channel.Value == "Channel")
                {
                    channel.Value += $" {i + 1}";
                }

                AnalogChannelsInputDataGrid.ChangeRowData(i, 1, channel.Value);
                AnalogChannelsInputDataGrid.ChangeRowData(i, 2, selected.Value);
                i++;
            }
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            // Saving comes before closing so that grid edits are written to the levels.
            SaveAnalogChannelsInputDataGrid();
            Close();
        }

        private void ApplyToAllData_Click(object sender, EventArgs e)
        {
            // Writes the grid back into the levels and leaves the dialog open.
            SaveAnalogChannelsInputDataGrid();
        }

        private void ApplyToSelectedData_Click(object sender, EventArgs e)
        {

        }

        private void SetDefault_Click(object sender, EventArgs e)
        {
            SetDefaultAnalog();
        }

        private void SetDefaultAnalog()
        {
            // The axis unit edits are not reset here.
            PlotTitleEdit1.Text = "Peripheral Port";
            AxisTitleEdit1.Text = "Volt";
            PlotTitleEdit2.Text = "Peripheral Port";
            AxisTitleEdit2.Text = "Analog input";
            TransformASpinEdit1.Value = 0m;
            TransformBSpinEdit1.Value = 1m;
            TransformCSpinEdit1.Value = 0m;
            TransformASpinEdit2.Value = 0m;
            TransformBSpinEdit2.Value = 1m;
            TransformCSpinEdit2.Value = 0m;
            TransformComboboxEdit1.SelectedIndex = 0;
            TransformComboboxEdit2.SelectedIndex = 0;

            // The bound is the parameter's Value, not the number of levels. With Value 4, rows 0
            // to 3 become "Channel 1" to "Channel 4", all unselected.
            for (int i = 0; i < _analogInputDataParameter.Value; i++)
            {
                AnalogChannelsInputDataGrid.ChangeRowData(i, 1, $"Channel {i + 1}");
                AnalogChannelsInputDataGrid.ChangeRowData(i, 2, false);
            }
        }
    }
}
