using DevExpress.XtraEditors;
using Entities.UIBuilder.DataGridSystem;
using Entities.UIBuilder.DialogForms;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.IntParameters;
using System.ComponentModel;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.Parameters.DialogParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System.Windows.Forms;

namespace Entities.UIBuilder.PulseDefinitionWindow
{
    partial class PulseDefinitionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.LevelsUpDownControl = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.VerifyBtn = new DevExpress.XtraEditors.SimpleButton();
            this.CloseBtn = new DevExpress.XtraEditors.SimpleButton();
            this.DataGrid = new GarteniaDataGrid();
            this.DataGridHeader = new GarteniaDataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.LevelsUpDownControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LevelsUpDownControl
            // 
            this.LevelsUpDownControl.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.LevelsUpDownControl.Location = new System.Drawing.Point(114, 12);
            this.LevelsUpDownControl.Name = "LevelsUpDownControl";
            this.LevelsUpDownControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.LevelsUpDownControl.Properties.EditValueChangedDelay = 1;
            this.LevelsUpDownControl.Properties.IsFloatValue = false;
            this.LevelsUpDownControl.Properties.MaskSettings.Set("mask", "N00");
            this.LevelsUpDownControl.Size = new System.Drawing.Size(163, 20);
            this.LevelsUpDownControl.TabIndex = 0;
            this.LevelsUpDownControl.ValueChanged += new System.EventHandler(this.LevelsUpDownControl_ValueChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.LevelsUpDownControl);
            this.groupControl1.Location = new System.Drawing.Point(22, 14);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(295, 43);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "groupControl1";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(26, 15);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Levels";
            // 
            // VerifyBtn
            // 
            this.VerifyBtn.Anchor = AnchorStyles.Bottom;
            this.VerifyBtn.Location = new System.Drawing.Point(146, 277);
            this.VerifyBtn.Name = "VerifyBtn";
            this.VerifyBtn.Size = new System.Drawing.Size(84, 28);
            this.VerifyBtn.TabIndex = 2;
            this.VerifyBtn.Text = "Verify";
            this.VerifyBtn.Click += new System.EventHandler(this.VerifyClick);

            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseBtn.Location = new System.Drawing.Point(236, 277);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(80, 28);
            this.CloseBtn.TabIndex = 3;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // DataGrid
            // 
            this.DataGrid.Location = new System.Drawing.Point(22, 108);
            this.DataGrid.Name = "DataGrid";
            this.DataGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.DataGrid.Size = new System.Drawing.Size(295, 163);
            this.DataGrid.TabIndex = 4;

            this.DataGridHeader.Location = new System.Drawing.Point(22, 63);
            this.DataGridHeader.Name = "DataGridHeader";
            this.DataGridHeader.Size = new System.Drawing.Size(295, 46);
            this.DataGridHeader.TabIndex = 5;

            // 
            // PulseDefinitionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 317);
            this.Controls.Add(this.DataGridHeader);
            this.Controls.Add(this.DataGrid);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.VerifyBtn);
            this.Controls.Add(this.groupControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PulseDefinitionForm";
            this.ShowIcon = false;
            this.Text = "Define MultiPulse detection";
            ((System.ComponentModel.ISupportInitialize)(this.LevelsUpDownControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private SpinEdit LevelsUpDownControl;
        private GroupControl groupControl1;
        private LabelControl labelControl1;
        private SimpleButton VerifyBtn;
        private SimpleButton CloseBtn;
        private GarteniaDataGrid DataGrid;
        private GarteniaDataGrid DataGridHeader;
    }
}
