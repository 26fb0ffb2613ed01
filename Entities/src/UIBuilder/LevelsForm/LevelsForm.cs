/*
 * Edits the rows of a dynamic levels parameter in a grid, where each row holds a level value and a
 * duration. The constructor fills the grid from the parameter's Levels. Every action that changes
 * the level count or the time unit runs in the same order: it calls SaveValues to copy grid edits
 * back into the level parameters, changes the parameter, then rebuilds the grid with UpdateGrid.
 * Grid row i always maps to the i-th entry of Levels.Values, with column 1 holding the value and
 * column 2 the time. A flag stops programmatic changes to the spin edit from re-entering the count
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using Entities.Devices.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;
using Entities.UIBuilder.DialogForms;

namespace Entities.UIBuilder.LevelsForm
{
    public class LevelsForm : ListForm
    {

        private readonly GarteniaDynamicParameter _parentParameter;
        private readonly CurrentRangeParameter _currentRangeParameter;
        /// <summary>
        /// Set only while UpdateLevelUpDownControlWithoutHandelingEvent writes the spin edit, so
        /// that write does not re-run the save-and-resize logic.
        /// </summary>
        private bool _ignoreValueChangedEvent;
        /// <summary>
        /// The unit the grid's time column is shown in. It starts at Seconds, which matches the
        /// index 0 selected in the constructor, and SaveValues reads it to turn grid times back
        /// into stored values.
        /// </summary>
        private TimeUnit _timeInterval;
        public LevelsForm(VGridControl grid, GarteniaParameter parentParameter) : base(grid, parentParameter)
        {
            _parentParameter = (GarteniaDynamicParameter)parentParameter;
            InitializeComponent();
            // The width stays fixed while the height may grow without limit, which overrides the
            // designer's MaximumSize.
            this.MaximumSize = new System.Drawing.Size(Width, int.MaxValue);
            this.MinimumSize = new System.Drawing.Size(Width, Height);

            Text = _parentParameter.ParameterID == ParameterID.PID_CurrentLevels ? @"I_Levels" : "Levels";

            LevelsUpDownControl.Properties.MinValue = _parentParameter.LowerBound;
            LevelsUpDownControl.Properties.MaxValue = _parentParameter.UpperBound;

            UpdateLevelUpDownControlWithoutHandelingEvent(_parentParameter.Value);

            // The handler is detached while the combo is filled and selected, because
            // ChangeTimeSet would call SaveValues before the grid has any rows.
            ComboBoxUpTimeBox.SelectedIndexChanged -= ChangeTimeSet;
            ComboBoxUpTimeBox.Properties.AddEnum(typeof(TimeUnit));
            ComboBoxUpTimeBox.SelectedIndex = 0;
            ComboBoxUpTimeBox.SelectedIndexChanged += ChangeTimeSet;

            // Potential levels need no current range, so the grid moves up into the hidden group's
            // place and _currentRangeParameter stays null.
            if (_parentParameter.ParameterID == ParameterID.PID_PotentialLevels)
            {
                DataGrid.Top = CurrentRangeGroupBox.Top;
                CurrentRangeGroupBox.Hide();
            }
            else
            {
                // The current range is read from the row of the property grid that opened this
                // dialog. The dropdown only shows it, because the designer disables it.
                var currentRangeRow = (GarteniaMultiEditorRow)grid.GetRowByName(ParameterID.PID_CurrentRange.ToString());
                _currentRangeParameter = (CurrentRangeParameter)currentRangeRow.Parameter;
                CurrentRangeDropDown.Properties.AddEnum(_currentRangeParameter.EnumType);
                CurrentRangeDropDown.EditValue = _currentRangeParameter.Value;
            }

            SetColumns();
            UpdateGrid();
            InsertLevelButtonDisableCheck();
            DeleteLevelButtonDisableCheck();
        }

        /// <summary>
        /// Runs again on every unit change so the time caption shows the unit that is now selected,
        /// for example "Time /ms".
        /// </summary>
        private void SetColumns()
        {
            var potentialParameter = _parentParameter.DefaultDynamicParameters[0];

            DataGrid.SetColumnCaption(1, $"{potentialParameter.DisplayName} /{potentialParameter.UnitText}");
            DataGrid.SetColumnEdit(potentialParameter, 1);

            var timeParameter = _parentParameter.DefaultDynamicParameters[1];

            DataGrid.SetColumnCaption(2, $"{timeParameter.DisplayName} /{ComboBoxUpTimeBox.Text}");

            DataGrid.SetColumnEdit(timeParameter, 2);

        }

        /// <summary>
        /// When convertToSeconds is true, a stored value is scaled up into the chosen unit: 0.002
        /// in MilliSeconds gives 2. When it is false, the value is scaled back down: 2 gives 0.002.
        /// Seconds and any other unit pass through unchanged.
        /// </summary>
        private static float ConvertTime(TimeUnit unit, float time, bool convertToSeconds)
        {
            switch (unit)
            {
                case TimeUnit.MilliSeconds:
                    return (convertToSeconds) ? time * 1e3f : time / 1e3f;
                case TimeUnit.MicroSeconds:
                    return (convertToSeconds) ? time * 1e6f : time / 1e6f;
                default:
                    return time;
            }
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            SaveValues();

            Close();
        }

        /// <summary>
        /// Reads back grid row index for each level in the order of Levels.Values, so the grid must
        /// already hold a row for every level. Times are divided by the unit in _timeInterval,
        /// which is why callers save before changing that unit.
        /// </summary>
        private void SaveValues()
        {
            int index = 0;

            foreach (List<GarteniaParameter> parameters in _parentParameter.Levels.Values)
            {
                GarteniaFloatParameter potentialParameter = (GarteniaFloatParameter)parameters[0];
                GarteniaFloatParameter timeParameter = (GarteniaFloatParameter)parameters[1];

                potentialParameter.Value = ConvertDisplayToRealValue(Convert.ToSingle(DataGrid.GetRow(index, 1)));
                timeParameter.Value = ConvertTime(_timeInterval, Convert.ToSingle(DataGrid.GetRow(index, 2)), false);

                index++;
            }
        }


        /// <summary>
        /// Adds or overwrites one row per level, then hands the count of rows written to RemoveRows
        /// for rows beyond the current levels. The time column uses the combo's EditValue, so after
        /// a unit change it shows the new unit.
        /// </summary>
        private void UpdateGrid()
        {
            int index = 0;

            foreach (var garteniaParameters in _parentParameter.Levels.Values)
            {
                DataGrid.AddRow(index);

                GarteniaFloatParameter potentialParameter = (GarteniaFloatParameter)garteniaParameters[0];
                GarteniaFloatParameter timeParameter = (GarteniaFloatParameter)garteniaParameters[1];

                DataGrid.ChangeRowData(index, 0, potentialParameter.DisplayName);
                DataGrid.ChangeRowData(index, 1, ConvertRealValueToDisplay(potentialParameter.Value));
                DataGrid.ChangeRowData(index, 2, ConvertTime((TimeUnit)ComboBoxUpTimeBox.EditValue, timeParameter.Value, true));

                index++;
            }

            DataGrid.RemoveRows(index);
        }

        /// <summary>
        /// Only current levels are rescaled by the current range prefix. Potential values are
        /// stored as shown.
        /// </summary>
        private float ConvertDisplayToRealValue(float value)
        {
            var displayValue = value;

            if (_parentParameter.ParameterID == ParameterID.PID_CurrentLevels)
                displayValue = value.ConvertValue(_currentRangeParameter?.GetUnitEnum() ?? CurrentRangePrefix.None);
            
            return displayValue;
        }

        private float ConvertRealValueToDisplay(float value)
        {
            var realValue = value;

            if (_parentParameter.ParameterID == ParameterID.PID_CurrentLevels)
                realValue = value.ConvertToStandardValue(_currentRangeParameter?.GetUnitEnum() ?? CurrentRangePrefix.None);

            return realValue;
        }


        /// <summary>
        /// Grid edits are saved first so the typed values survive when setting Value resizes the
        /// levels, and the grid is then rebuilt to the new count.
        /// </summary>
        private void LevelsUpDownControl_ValueChanged(object sender, EventArgs e)
        {
            if (_ignoreValueChangedEvent)
                return;

            SaveValues();

            if (sender is SpinEdit currentPotentialUpDownControl)
                _parentParameter.Value = (int)currentPotentialUpDownControl.Value;

            UpdateGrid();
            InsertLevelButtonDisableCheck();
            DeleteLevelButtonDisableCheck();
        }

        private void UpdateLevelUpDownControlWithoutHandelingEvent(int value)
        {
            _ignoreValueChangedEvent = true;
            LevelsUpDownControl.Value = value;
            _ignoreValueChangedEvent = false;
        }

        /// <summary>
        /// Grid rows are 0-based while DeleteLine and InsertLine receive the selected row plus one.
        /// The spin edit is moved silently because the parameter has already changed its count.
        /// </summary>
        private void DeleteLevelButton_Click(object sender, EventArgs e)
        {
            SaveValues();
            _parentParameter.DeleteLine(DataGrid.GetSelectedRow() + 1);
            UpdateLevelUpDownControlWithoutHandelingEvent((int)LevelsUpDownControl.Value - 1);
            UpdateGrid();
            InsertLevelButtonDisableCheck();
            DeleteLevelButtonDisableCheck();
        }

        private void InsertLevelButton_Click(object sender, EventArgs e)
        {
            SaveValues();

            // An empty grid has no selected row to insert after, so the count is raised directly
            // instead.
            if (DataGrid.GetRowCount() == 0)
            
                _parentParameter.Value++;
            
            else
                _parentParameter.InsertLine(DataGrid.GetSelectedRow() + 1);

            UpdateLevelUpDownControlWithoutHandelingEvent((int)LevelsUpDownControl.Value + 1);
            UpdateGrid();
            InsertLevelButtonDisableCheck();
            DeleteLevelButtonDisableCheck();
        }

        /// <summary>
        /// Insert is disabled once the count reaches UpperBound and Delete once it reaches
        /// LowerBound, the spin limits set in the constructor.
        /// </summary>
        private void InsertLevelButtonDisableCheck()
        {
            InsertLevelButton.Enabled = LevelsUpDownControl.Value != LevelsUpDownControl.Properties.MaxValue;
        }

        private void DeleteLevelButtonDisableCheck()
        {
            DeleteLevelButton.Enabled = LevelsUpDownControl.Value != LevelsUpDownControl.Properties.MinValue;
        }

        /// <summary>
        /// Saving must come before _timeInterval is updated, so that the grid's times are read back
        /// in the old unit. For example, 2 shown in ms is stored as 0.002 and then shown again as
        /// 2000 in µs.
        /// </summary>
        private void ChangeTimeSet(object sender, EventArgs e)
        {
            SaveValues();
            _timeInterval = (TimeUnit)ComboBoxUpTimeBox.SelectedIndex;
            SetColumns();
            UpdateGrid();
        }

        /// <summary>
        /// ChangeTimeSet casts SelectedIndex to this enum, so the member order must match the order
        /// in which AddEnum added the combo items.
        /// </summary>
        private enum TimeUnit
        {
            [Description("s")]
            Seconds,
            [Description("ms")]
            MilliSeconds,
            [Description("µs")]
            MicroSeconds
        }
        
        #region Auto generated code
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.GroupControl GroupLevels;
        private DevExpress.XtraEditors.SpinEdit LevelsUpDownControl;
        private LabelControl labelControl1;
        private GroupControl groupControl1;
        private CheckEdit CheckAppliedLevels;
        private Entities.UIBuilder.DataGridSystem.GarteniaDataGrid DataGrid;
        private Entities.UIBuilder.InputControls.GarteniaButton CloseBtn;
        private Entities.UIBuilder.InputControls.GarteniaButton DeleteLevelButton;
        private Entities.UIBuilder.InputControls.GarteniaButton InsertLevelButton;
        private LabelControl labelControl2;
        private ImageComboBoxEdit ComboBoxUpTimeBox;
        /// <summary>
        /// Hidden for potential levels, where the grid takes its place.
        /// </summary>
        private GroupControl CurrentRangeGroupBox;
        private LabelControl labelControl3;
        private ImageComboBoxEdit CurrentRangeDropDown;



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GroupLevels = new GroupControl();
            ComboBoxUpTimeBox = new ImageComboBoxEdit();
            labelControl2 = new LabelControl();
            labelControl1 = new LabelControl();
            LevelsUpDownControl = new SpinEdit();
            groupControl1 = new GroupControl();
            CheckAppliedLevels = new CheckEdit();
            DataGrid = new Entities.UIBuilder.DataGridSystem.GarteniaDataGrid();
            CloseBtn = new Entities.UIBuilder.InputControls.GarteniaButton();
            DeleteLevelButton = new Entities.UIBuilder.InputControls.GarteniaButton();
            InsertLevelButton = new Entities.UIBuilder.InputControls.GarteniaButton();
            CurrentRangeGroupBox = new GroupControl();
            labelControl3 = new LabelControl();
            CurrentRangeDropDown = new ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)GroupLevels).BeginInit();
            GroupLevels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ComboBoxUpTimeBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LevelsUpDownControl.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CheckAppliedLevels.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CurrentRangeGroupBox).BeginInit();
            CurrentRangeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CurrentRangeDropDown.Properties).BeginInit();
            SuspendLayout();
            // 
            // GroupLevels
            // 
            GroupLevels.Controls.Add(ComboBoxUpTimeBox);
            GroupLevels.Controls.Add(labelControl2);
            GroupLevels.Controls.Add(labelControl1);
            GroupLevels.Controls.Add(LevelsUpDownControl);
            GroupLevels.Location = new System.Drawing.Point(12, 61);
            GroupLevels.Name = "GroupLevels";
            GroupLevels.ShowCaption = false;
            GroupLevels.Size = new System.Drawing.Size(295, 39);
            GroupLevels.TabIndex = 0;
            GroupLevels.Text = "Levels";
            // 
            // ComboBoxUpTimeBox
            // 
            ComboBoxUpTimeBox.Location = new System.Drawing.Point(221, 10);
            ComboBoxUpTimeBox.Name = "ComboBoxUpTimeBox";
            ComboBoxUpTimeBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ComboBoxUpTimeBox.Size = new System.Drawing.Size(65, 20);
            ComboBoxUpTimeBox.TabIndex = 9;
            ComboBoxUpTimeBox.SelectedIndexChanged += ChangeTimeSet;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new System.Drawing.Point(176, 13);
            labelControl2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(38, 13);
            labelControl2.TabIndex = 8;
            labelControl2.Text = "Interval";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(15, 13);
            labelControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(30, 13);
            labelControl1.TabIndex = 6;
            labelControl1.Text = "Levels";
            // 
            // LevelsUpDownControl
            // 
            LevelsUpDownControl.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            LevelsUpDownControl.Location = new System.Drawing.Point(57, 10);
            LevelsUpDownControl.Name = "LevelsUpDownControl";
            LevelsUpDownControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            LevelsUpDownControl.Properties.EditValueChangedDelay = 1;
            LevelsUpDownControl.Properties.IsFloatValue = false;
            LevelsUpDownControl.Properties.MaskSettings.Set("mask", "N00");
            LevelsUpDownControl.Size = new System.Drawing.Size(98, 20);
            LevelsUpDownControl.TabIndex = 0;
            LevelsUpDownControl.ValueChanged += LevelsUpDownControl_ValueChanged;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(CheckAppliedLevels);
            groupControl1.Location = new System.Drawing.Point(12, 12);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            groupControl1.Size = new System.Drawing.Size(295, 39);
            groupControl1.TabIndex = 1;
            groupControl1.Text = "groupControl1";
            // 
            // CheckAppliedLevels
            // 
            CheckAppliedLevels.Location = new System.Drawing.Point(15, 11);
            CheckAppliedLevels.Name = "CheckAppliedLevels";
            CheckAppliedLevels.Properties.Caption = "Use applied Levels from Profiel";
            CheckAppliedLevels.Size = new System.Drawing.Size(173, 20);
            CheckAppliedLevels.TabIndex = 0;
            // 
            // DataGrid
            // 
            DataGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            DataGrid.AutoSize = true;
            DataGrid.Location = new System.Drawing.Point(12, 155);
            DataGrid.Name = "DataGrid";
            DataGrid.Size = new System.Drawing.Size(295, 201);
            DataGrid.TabIndex = 2;
            // 
            // CloseBtn
            // 
            CloseBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CloseBtn.Location = new System.Drawing.Point(197, 362);
            CloseBtn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CloseBtn.Name = "CloseBtn";
            CloseBtn.Size = new System.Drawing.Size(110, 28);
            CloseBtn.TabIndex = 6;
            CloseBtn.Text = "Close";
            CloseBtn.Click += CloseBtn_Click;
            // 
            // DeleteLevelButton
            // 
            DeleteLevelButton.Anchor = AnchorStyles.Bottom;
            DeleteLevelButton.Location = new System.Drawing.Point(105, 362);
            DeleteLevelButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            DeleteLevelButton.Name = "DeleteLevelButton";
            DeleteLevelButton.Size = new System.Drawing.Size(85, 28);
            DeleteLevelButton.TabIndex = 5;
            DeleteLevelButton.Text = "Delete Level";
            DeleteLevelButton.Click += DeleteLevelButton_Click;
            // 
            // InsertLevelButton
            // 
            InsertLevelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            InsertLevelButton.Location = new System.Drawing.Point(12, 362);
            InsertLevelButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            InsertLevelButton.Name = "InsertLevelButton";
            InsertLevelButton.Size = new System.Drawing.Size(85, 28);
            InsertLevelButton.TabIndex = 4;
            InsertLevelButton.Text = "Insert Level";
            InsertLevelButton.Click += InsertLevelButton_Click;
            // 
            // CurrentRangeGroupBox
            // 
            CurrentRangeGroupBox.Controls.Add(labelControl3);
            CurrentRangeGroupBox.Controls.Add(CurrentRangeDropDown);
            CurrentRangeGroupBox.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            CurrentRangeGroupBox.Location = new System.Drawing.Point(12, 108);
            CurrentRangeGroupBox.Name = "CurrentRangeGroupBox";
            CurrentRangeGroupBox.ShowCaption = false;
            CurrentRangeGroupBox.Size = new System.Drawing.Size(295, 39);
            CurrentRangeGroupBox.TabIndex = 7;
            CurrentRangeGroupBox.Text = "Current Range";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            labelControl3.Appearance.Options.UseFont = true;
            labelControl3.Location = new System.Drawing.Point(15, 14);
            labelControl3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(71, 13);
            labelControl3.TabIndex = 6;
            labelControl3.Text = "Current Range";
            // 
            // CurrentRangeDropDown
            // 
            CurrentRangeDropDown.Enabled = false;
            CurrentRangeDropDown.Location = new System.Drawing.Point(117, 11);
            CurrentRangeDropDown.Name = "CurrentRangeDropDown";
            CurrentRangeDropDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            CurrentRangeDropDown.Size = new System.Drawing.Size(169, 20);
            CurrentRangeDropDown.TabIndex = 7;
            // 
            // LevelsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(317, 402);
            Controls.Add(CurrentRangeGroupBox);
            Controls.Add(CloseBtn);
            Controls.Add(DeleteLevelButton);
            Controls.Add(InsertLevelButton);
            Controls.Add(DataGrid);
            Controls.Add(groupControl1);
            Controls.Add(GroupLevels);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(333, 441);
            MinimizeBox = false;
            Name = "LevelsForm";
            ShowIcon = false;
            Text = "LevelsForm";
            ((System.ComponentModel.ISupportInitialize)GroupLevels).EndInit();
            GroupLevels.ResumeLayout(false);
            GroupLevels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ComboBoxUpTimeBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)LevelsUpDownControl.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)CheckAppliedLevels.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CurrentRangeGroupBox).EndInit();
            CurrentRangeGroupBox.ResumeLayout(false);
            CurrentRangeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)CurrentRangeDropDown.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        #endregion
    }
}
