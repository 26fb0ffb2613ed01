namespace CycliLab.Main.Legend;

partial class Legend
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
        IdlePanel = new DevExpress.XtraEditors.PanelControl();
        IdleLabel = new DevExpress.XtraEditors.LabelControl();
        NotAvailablePanel = new DevExpress.XtraEditors.PanelControl();
        NotAvailableLabel = new DevExpress.XtraEditors.LabelControl();
        EISPanel = new DevExpress.XtraEditors.PanelControl();
        EISLabel = new DevExpress.XtraEditors.LabelControl();
        OCPPanel = new DevExpress.XtraEditors.PanelControl();
        OCPLabel = new DevExpress.XtraEditors.LabelControl();
        DischargingPanel = new DevExpress.XtraEditors.PanelControl();
        DischargingLabel = new DevExpress.XtraEditors.LabelControl();
        ChargingPanel = new DevExpress.XtraEditors.PanelControl();
        ChargingLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)IdlePanel).BeginInit();
        IdlePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)NotAvailablePanel).BeginInit();
        NotAvailablePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)EISPanel).BeginInit();
        EISPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)OCPPanel).BeginInit();
        OCPPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)DischargingPanel).BeginInit();
        DischargingPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)ChargingPanel).BeginInit();
        ChargingPanel.SuspendLayout();
        SuspendLayout();
        // 
        // IdlePanel
        // 
        IdlePanel.Appearance.BackColor = Entities.UIBuilder.ColorConstants.White;
        IdlePanel.Appearance.Options.UseBackColor = true;
        IdlePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        IdlePanel.CausesValidation = false;
        IdlePanel.Controls.Add(IdleLabel);
        IdlePanel.Location = new System.Drawing.Point(6, 3);
        IdlePanel.Name = "IdlePanel";
        IdlePanel.Size = new System.Drawing.Size(118, 34);
        IdlePanel.TabIndex = 11;
        // 
        // IdleLabel
        // 
        IdleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
        IdleLabel.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        IdleLabel.Appearance.Options.UseFont = true;
        IdleLabel.Appearance.Options.UseForeColor = true;
        IdleLabel.Location = new System.Drawing.Point(46, 8);
        IdleLabel.Name = "IdleLabel";
        IdleLabel.Size = new System.Drawing.Size(27, 17);
        IdleLabel.TabIndex = 1;
        IdleLabel.Text = "Idle";
        // 
        // NotAvailablePanel
        // 
        NotAvailablePanel.Appearance.BackColor = Entities.UIBuilder.ColorConstants.Grey;
        NotAvailablePanel.Appearance.Options.UseBackColor = true;
        NotAvailablePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        NotAvailablePanel.Controls.Add(NotAvailableLabel);
        NotAvailablePanel.Location = new System.Drawing.Point(637, 3);
        NotAvailablePanel.Name = "NotAvailablePanel";
        NotAvailablePanel.Size = new System.Drawing.Size(118, 34);
        NotAvailablePanel.TabIndex = 12;
        // 
        // NotAvailableLabel
        // 
        NotAvailableLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        NotAvailableLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
        NotAvailableLabel.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        NotAvailableLabel.Appearance.Options.UseFont = true;
        NotAvailableLabel.Appearance.Options.UseForeColor = true;
        NotAvailableLabel.Location = new System.Drawing.Point(16, 8);
        NotAvailableLabel.Name = "NotAvailableLabel";
        NotAvailableLabel.Size = new System.Drawing.Size(88, 17);
        NotAvailableLabel.TabIndex = 1;
        NotAvailableLabel.Text = "Not available";
        // 
        // EISPanel
        // 
        EISPanel.Appearance.BackColor = Entities.UIBuilder.ColorConstants.Purple;
        EISPanel.Appearance.Options.UseBackColor = true;
        EISPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        EISPanel.Controls.Add(EISLabel);
        EISPanel.Location = new System.Drawing.Point(510, 3);
        EISPanel.Name = "EISPanel";
        EISPanel.Size = new System.Drawing.Size(118, 34);
        EISPanel.TabIndex = 10;
        // 
        // EISLabel
        // 
        EISLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
        EISLabel.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        EISLabel.Appearance.Options.UseFont = true;
        EISLabel.Appearance.Options.UseForeColor = true;
        EISLabel.Location = new System.Drawing.Point(48, 8);
        EISLabel.Name = "EISLabel";
        EISLabel.Size = new System.Drawing.Size(25, 17);
        EISLabel.TabIndex = 1;
        EISLabel.Text = "EIS";
        // 
        // OCPPanel
        // 
        OCPPanel.Appearance.BackColor = Entities.UIBuilder.ColorConstants.Yellow;
        OCPPanel.Appearance.Options.UseBackColor = true;
        OCPPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        OCPPanel.Controls.Add(OCPLabel);
        OCPPanel.Location = new System.Drawing.Point(384, 3);
        OCPPanel.Name = "OCPPanel";
        OCPPanel.Size = new System.Drawing.Size(118, 34);
        OCPPanel.TabIndex = 9;
        // 
        // OCPLabel
        // 
        OCPLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
        OCPLabel.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        OCPLabel.Appearance.Options.UseFont = true;
        OCPLabel.Appearance.Options.UseForeColor = true;
        OCPLabel.Location = new System.Drawing.Point(44, 8);
        OCPLabel.Name = "OCPLabel";
        OCPLabel.Size = new System.Drawing.Size(30, 17);
        OCPLabel.TabIndex = 1;
        OCPLabel.Text = "OCP";
        // 
        // DischargingPanel
        // 
        DischargingPanel.Appearance.BackColor = Entities.UIBuilder.ColorConstants.Blue;
        DischargingPanel.Appearance.Options.UseBackColor = true;
        DischargingPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        DischargingPanel.Controls.Add(DischargingLabel);
        DischargingPanel.Location = new System.Drawing.Point(258, 3);
        DischargingPanel.Name = "DischargingPanel";
        DischargingPanel.Size = new System.Drawing.Size(118, 34);
        DischargingPanel.TabIndex = 8;
        // 
        // DischargingLabel
        // 
        DischargingLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
        DischargingLabel.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        DischargingLabel.Appearance.Options.UseFont = true;
        DischargingLabel.Appearance.Options.UseForeColor = true;
        DischargingLabel.Location = new System.Drawing.Point(18, 8);
        DischargingLabel.Name = "DischargingLabel";
        DischargingLabel.Size = new System.Drawing.Size(80, 17);
        DischargingLabel.TabIndex = 1;
        DischargingLabel.Text = "Discharging";
        // 
        // ChargingPanel
        // 
        ChargingPanel.Appearance.BackColor = Entities.UIBuilder.ColorConstants.Green;
        ChargingPanel.Appearance.Options.UseBackColor = true;
        ChargingPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        ChargingPanel.Controls.Add(ChargingLabel);
        ChargingPanel.Location = new System.Drawing.Point(132, 3);
        ChargingPanel.Name = "ChargingPanel";
        ChargingPanel.Size = new System.Drawing.Size(118, 34);
        ChargingPanel.TabIndex = 7;
        // 
        // ChargingLabel
        // 
        ChargingLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
        ChargingLabel.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        ChargingLabel.Appearance.Options.UseFont = true;
        ChargingLabel.Appearance.Options.UseForeColor = true;
        ChargingLabel.Location = new System.Drawing.Point(27, 8);
        ChargingLabel.Name = "ChargingLabel";
        ChargingLabel.Size = new System.Drawing.Size(63, 17);
        ChargingLabel.TabIndex = 1;
        ChargingLabel.Text = "Charging";
        // 
        // Legend
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        BackColor = System.Drawing.SystemColors.Window;
        Controls.Add(IdlePanel);
        Controls.Add(NotAvailablePanel);
        Controls.Add(EISPanel);
        Controls.Add(OCPPanel);
        Controls.Add(DischargingPanel);
        Controls.Add(ChargingPanel);
        ForeColor = System.Drawing.SystemColors.ButtonHighlight;
        Name = "Legend";
        Size = new System.Drawing.Size(763, 42);
        ((System.ComponentModel.ISupportInitialize)IdlePanel).EndInit();
        IdlePanel.ResumeLayout(false);
        IdlePanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)NotAvailablePanel).EndInit();
        NotAvailablePanel.ResumeLayout(false);
        NotAvailablePanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)EISPanel).EndInit();
        EISPanel.ResumeLayout(false);
        EISPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)OCPPanel).EndInit();
        OCPPanel.ResumeLayout(false);
        OCPPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)DischargingPanel).EndInit();
        DischargingPanel.ResumeLayout(false);
        DischargingPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)ChargingPanel).EndInit();
        ChargingPanel.ResumeLayout(false);
        ChargingPanel.PerformLayout();
        ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraEditors.PanelControl IdlePanel;
    private DevExpress.XtraEditors.LabelControl IdleLabel;
    private DevExpress.XtraEditors.PanelControl NotAvailablePanel;
    private DevExpress.XtraEditors.LabelControl NotAvailableLabel;
    private DevExpress.XtraEditors.PanelControl EISPanel;
    private DevExpress.XtraEditors.LabelControl EISLabel;
    private DevExpress.XtraEditors.PanelControl OCPPanel;
    private DevExpress.XtraEditors.LabelControl OCPLabel;
    private DevExpress.XtraEditors.PanelControl DischargingPanel;
    private DevExpress.XtraEditors.LabelControl DischargingLabel;
    private DevExpress.XtraEditors.PanelControl ChargingPanel;
    private DevExpress.XtraEditors.LabelControl ChargingLabel;
}
