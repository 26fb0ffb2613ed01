using Entities.UIBuilder.InputControls;

namespace Entities.UIBuilder.PretreatmentForm
{
    partial class PretreatmentForm
    {
        private System.ComponentModel.IContainer components;
        private GarteniaButton InsertLevelButton;
        private GarteniaButton DeleteLevelButton;
        private GarteniaButton CloseBtn;
        private DevExpress.XtraEditors.SpinEdit LevelsUpDownControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl CurrentRangeGroupBox;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private UIBuilder.DataGridSystem.GarteniaDataGrid DataGrid;
        private DevExpress.XtraEditors.ImageComboBoxEdit CurrentRangeDropDown;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        
        private void InitializeComponent()
        {
            this.InsertLevelButton = new Entities.UIBuilder.InputControls.GarteniaButton();
            this.DeleteLevelButton = new Entities.UIBuilder.InputControls.GarteniaButton();
            this.CloseBtn = new Entities.UIBuilder.InputControls.GarteniaButton();
            this.LevelsUpDownControl = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.CurrentRangeGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.CurrentRangeDropDown = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.DataGrid = new Entities.UIBuilder.DataGridSystem.GarteniaDataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.LevelsUpDownControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentRangeGroupBox)).BeginInit();
            this.CurrentRangeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentRangeDropDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // InsertLevelButton
            // 
            this.InsertLevelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.InsertLevelButton.Location = new System.Drawing.Point(12, 369);
            this.InsertLevelButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.InsertLevelButton.Name = "InsertLevelButton";
            this.InsertLevelButton.Size = new System.Drawing.Size(85, 28);
            this.InsertLevelButton.TabIndex = 1;
            this.InsertLevelButton.Text = "Insert Level";
            this.InsertLevelButton.Click += new System.EventHandler(this.InsertLevelButton_Click);
            // 
            // DeleteLevelButton
            // 
            this.DeleteLevelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.DeleteLevelButton.Location = new System.Drawing.Point(105, 369);
            this.DeleteLevelButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DeleteLevelButton.Name = "DeleteLevelButton";
            this.DeleteLevelButton.Size = new System.Drawing.Size(85, 28);
            this.DeleteLevelButton.TabIndex = 2;
            this.DeleteLevelButton.Text = "Delete Level";
            this.DeleteLevelButton.Click += new System.EventHandler(this.DeleteLevelButton_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtn.Location = new System.Drawing.Point(196, 369);
            this.CloseBtn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(110, 28);
            this.CloseBtn.TabIndex = 3;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // LevelsUpDownControl
            // 
            this.LevelsUpDownControl.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LevelsUpDownControl.Location = new System.Drawing.Point(117, 10);
            this.LevelsUpDownControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.LevelsUpDownControl.Name = "LevelsUpDownControl";
            this.LevelsUpDownControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LevelsUpDownControl.Properties.EditValueChangedDelay = 1;
            this.LevelsUpDownControl.Properties.IsFloatValue = false;
            this.LevelsUpDownControl.Properties.MaskSettings.Set("mask", "N00");
            this.LevelsUpDownControl.Size = new System.Drawing.Size(169, 20);
            this.LevelsUpDownControl.TabIndex = 4;
            this.LevelsUpDownControl.ValueChanged += new System.EventHandler(this.LevelsUpDownControl_ValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(14, 14);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Levels";
            // 
            // CurrentRangeGroupBox
            // 
            this.CurrentRangeGroupBox.Controls.Add(this.labelControl2);
            this.CurrentRangeGroupBox.Controls.Add(this.CurrentRangeDropDown);
            this.CurrentRangeGroupBox.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.CurrentRangeGroupBox.Location = new System.Drawing.Point(11, 59);
            this.CurrentRangeGroupBox.Name = "CurrentRangeGroupBox";
            this.CurrentRangeGroupBox.ShowCaption = false;
            this.CurrentRangeGroupBox.Size = new System.Drawing.Size(295, 41);
            this.CurrentRangeGroupBox.TabIndex = 6;
            this.CurrentRangeGroupBox.Text = "Current Range";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(12, 14);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(71, 13);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "Current Range";
            // 
            // CurrentRangeDropDown
            // 
            this.CurrentRangeDropDown.Enabled = false;
            this.CurrentRangeDropDown.Location = new System.Drawing.Point(117, 11);
            this.CurrentRangeDropDown.Name = "CurrentRangeDropDown";
            this.CurrentRangeDropDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CurrentRangeDropDown.Size = new System.Drawing.Size(169, 20);
            this.CurrentRangeDropDown.TabIndex = 7;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.LevelsUpDownControl);
            this.groupControl2.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl2.Location = new System.Drawing.Point(11, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            this.groupControl2.Size = new System.Drawing.Size(295, 41);
            this.groupControl2.TabIndex = 7;
            this.groupControl2.Text = "groupControl2";
            // 
            // DataGrid
            // 
            this.DataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.DataGrid.Location = new System.Drawing.Point(12, 110);
            this.DataGrid.Name = "DataGrid";
            this.DataGrid.Size = new System.Drawing.Size(295, 253);
            this.DataGrid.TabIndex = 0;
            // 
            // PretreatmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 408);
            this.Controls.Add(this.DataGrid);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.CurrentRangeGroupBox);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.DeleteLevelButton);
            this.Controls.Add(this.InsertLevelButton);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PretreatmentForm";
            this.ShowIcon = false;
            this.Text = "Pretreatment";
            ((System.ComponentModel.ISupportInitialize)(this.LevelsUpDownControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentRangeGroupBox)).EndInit();
            this.CurrentRangeGroupBox.ResumeLayout(false);
            this.CurrentRangeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentRangeDropDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
