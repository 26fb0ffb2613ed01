namespace Entities.UIBuilder.DataOptionsForm
{
    partial class ECorrections
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.BaseRELabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ActualRELabelControl = new DevExpress.XtraEditors.LabelControl();
            this.BaseREComboBoxEdit = new Entities.UIBuilder.InputControls.GarteniaImageComboBoxEdit();
            this.ActualREComboBoxEdit = new Entities.UIBuilder.InputControls.GarteniaImageComboBoxEdit();
            this.CalculateBtn = new Entities.UIBuilder.InputControls.GarteniaButton();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.VoltLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.OffsetPotentiallabelControl = new DevExpress.XtraEditors.LabelControl();
            this.OffsetPotentialSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseREComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActualREComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetPotentialSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl6
            // 
            this.groupControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl6.Controls.Add(this.BaseRELabelControl);
            this.groupControl6.Controls.Add(this.ActualRELabelControl);
            this.groupControl6.Controls.Add(this.BaseREComboBoxEdit);
            this.groupControl6.Controls.Add(this.ActualREComboBoxEdit);
            this.groupControl6.Controls.Add(this.CalculateBtn);
            this.groupControl6.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl6.Location = new System.Drawing.Point(3, 55);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(429, 85);
            this.groupControl6.TabIndex = 7;
            this.groupControl6.Text = "Convert Reference Electrode potentials";
            // 
            // BaseRELabelControl
            // 
            this.BaseRELabelControl.Location = new System.Drawing.Point(15, 56);
            this.BaseRELabelControl.Name = "BaseRELabelControl";
            this.BaseRELabelControl.Size = new System.Drawing.Size(39, 13);
            this.BaseRELabelControl.TabIndex = 4;
            this.BaseRELabelControl.Text = "Base RE";
            // 
            // ActualRELabelControl
            // 
            this.ActualRELabelControl.Location = new System.Drawing.Point(15, 25);
            this.ActualRELabelControl.Name = "ActualRELabelControl";
            this.ActualRELabelControl.Size = new System.Drawing.Size(46, 13);
            this.ActualRELabelControl.TabIndex = 3;
            this.ActualRELabelControl.Text = "Actual RE";
            // 
            // BaseREComboBoxEdit
            // 
            this.BaseREComboBoxEdit.Location = new System.Drawing.Point(130, 54);
            this.BaseREComboBoxEdit.Name = "BaseREComboBoxEdit";
            this.BaseREComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(-7))});
            this.BaseREComboBoxEdit.Size = new System.Drawing.Size(135, 20);
            this.BaseREComboBoxEdit.TabIndex = 2;
            // 
            // ActualREComboBoxEdit
            // 
            this.ActualREComboBoxEdit.Location = new System.Drawing.Point(130, 23);
            this.ActualREComboBoxEdit.Name = "ActualREComboBoxEdit";
            this.ActualREComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ActualREComboBoxEdit.Size = new System.Drawing.Size(135, 20);
            this.ActualREComboBoxEdit.TabIndex = 1;
            // 
            // CalculateBtn
            // 
            this.CalculateBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.CalculateBtn.Location = new System.Drawing.Point(281, 23);
            this.CalculateBtn.Name = "CalculateBtn";
            this.CalculateBtn.Size = new System.Drawing.Size(102, 49);
            this.CalculateBtn.TabIndex = 0;
            this.CalculateBtn.Text = "Calculate";
            this.CalculateBtn.Click += new System.EventHandler(this.CalculateOffSetPotentialBtn);
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl5.Controls.Add(this.VoltLabelControl);
            this.groupControl5.Controls.Add(this.OffsetPotentiallabelControl);
            this.groupControl5.Controls.Add(this.OffsetPotentialSpinEdit);
            this.groupControl5.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl5.Location = new System.Drawing.Point(3, 4);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.ShowCaption = false;
            this.groupControl5.Size = new System.Drawing.Size(429, 46);
            this.groupControl5.TabIndex = 6;
            this.groupControl5.Text = "groupControl5";
            // 
            // VoltLabelControl
            // 
            this.VoltLabelControl.Location = new System.Drawing.Point(213, 15);
            this.VoltLabelControl.Name = "VoltLabelControl";
            this.VoltLabelControl.Size = new System.Drawing.Size(6, 13);
            this.VoltLabelControl.TabIndex = 3;
            this.VoltLabelControl.Text = "V";
            // 
            // OffsetPotentiallabelControl
            // 
            this.OffsetPotentiallabelControl.Location = new System.Drawing.Point(15, 15);
            this.OffsetPotentiallabelControl.Name = "OffsetPotentiallabelControl";
            this.OffsetPotentiallabelControl.Size = new System.Drawing.Size(76, 13);
            this.OffsetPotentiallabelControl.TabIndex = 2;
            this.OffsetPotentiallabelControl.Text = "Offset potential";
            // 
            // OffsetPotentialSpinEdit
            // 
            this.OffsetPotentialSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OffsetPotentialSpinEdit.Location = new System.Drawing.Point(130, 12);
            this.OffsetPotentialSpinEdit.Name = "OffsetPotentialSpinEdit";
            this.OffsetPotentialSpinEdit.Properties.MaskSettings.Set("mask", "f3");
            this.OffsetPotentialSpinEdit.Size = new System.Drawing.Size(67, 20);
            this.OffsetPotentialSpinEdit.TabIndex = 0;
            // 
            // ECorrections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl6);
            this.Controls.Add(this.groupControl5);
            this.Name = "ECorrections";
            this.Size = new System.Drawing.Size(434, 145);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BaseREComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActualREComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetPotentialSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.LabelControl BaseRELabelControl;
        private DevExpress.XtraEditors.LabelControl ActualRELabelControl;
        private Entities.UIBuilder.InputControls.GarteniaImageComboBoxEdit BaseREComboBoxEdit;
        private Entities.UIBuilder.InputControls.GarteniaImageComboBoxEdit ActualREComboBoxEdit;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.LabelControl VoltLabelControl;
        private DevExpress.XtraEditors.LabelControl OffsetPotentiallabelControl;
        private DevExpress.XtraEditors.SpinEdit OffsetPotentialSpinEdit;
        private Entities.UIBuilder.InputControls.GarteniaButton CalculateBtn;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
    }
}
