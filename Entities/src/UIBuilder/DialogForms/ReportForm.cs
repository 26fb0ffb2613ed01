/*
 * Edits the remarks text kept as the first child parameter of a dialog parameter. The constructor
 * loads that value into a multiline text box. Close writes the text back only when that child is a
 * string parameter, and then closes the form. The Clear button is enabled only while the box holds
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DialogParameters;
using Entities.NewInstructions.Parameters.StringParameters;

namespace Entities.UIBuilder.DialogForms;

public class ReportForm : ListForm
{
    private readonly List<GarteniaParameter> _parameters;
    private System.ComponentModel.IContainer components = null;
    private Panel TopPanel;
    private InputControls.GarteniaButton CloseButton;
    private InputControls.GarteniaButton ClearButton;
    private TabControl ReportTabControl;
    private TabPage RemarksTab;
    private TextBox RemarksTextBox;
    private TabPage ProcessReportTab;
    private Panel BottomPanel;

    public ReportForm(VGridControl grid, GarteniaParameter parentParameter) : base(grid, parentParameter)
    {
        // Throws if the parent parameter is not a GarteniaDialogParameter. The remarks are always
        // read from _parameters[0].
        _parameters = ((GarteniaDialogParameter)parentParameter).Parameters;
        InitializeComponent();
        // Setting Text may raise TextChanged and update the button. The explicit call below also
        // covers the case where the text stays empty and no event fires.
        RemarksTextBox.Text = _parameters[0].Value?.ToString();
        SetVisibilityClearButton();
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
        // Clearing raises TextChanged, which disables the button again.
        RemarksTextBox.Clear();
    }

    /// <summary>
    /// This handler is the only place in this class that writes the remarks back.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs e)
    {
        if (_parameters[0] is GarteniaStringParameter p)
        {
            p.Value = RemarksTextBox.Text;
        }
        Close();
    }

    private void RemarksTextBox_TextChanged(object sender, EventArgs e)
    {
        SetVisibilityClearButton();
    }

    private void SetVisibilityClearButton()
    {
        if (RemarksTextBox.Text == string.Empty)
        {
            ClearButton.Enabled = false;
        }
        else
        {
            ClearButton.Enabled = true;
        }
    }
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

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
        TopPanel = new Panel();
        ReportTabControl = new TabControl();
        RemarksTab = new TabPage();
        RemarksTextBox = new TextBox();
        ProcessReportTab = new TabPage();
        BottomPanel = new Panel();
        CloseButton = new InputControls.GarteniaButton();
        ClearButton = new InputControls.GarteniaButton();
        TopPanel.SuspendLayout();
        ReportTabControl.SuspendLayout();
        RemarksTab.SuspendLayout();
        BottomPanel.SuspendLayout();
        SuspendLayout();
        // 
        // TopPanel
        // 
        TopPanel.Controls.Add(ReportTabControl);
        TopPanel.Controls.Add(BottomPanel);
        TopPanel.Dock = DockStyle.Fill;
        TopPanel.Location = new System.Drawing.Point(0, 0);
        TopPanel.Name = "TopPanel";
        TopPanel.Size = new System.Drawing.Size(610, 346);
        TopPanel.TabIndex = 0;
        // 
        // ReportTabControl
        // 
        ReportTabControl.Controls.Add(RemarksTab);
        ReportTabControl.Controls.Add(ProcessReportTab);
        ReportTabControl.Dock = DockStyle.Fill;
        ReportTabControl.Location = new System.Drawing.Point(0, 0);
        ReportTabControl.Name = "ReportTabControl";
        ReportTabControl.SelectedIndex = 0;
        ReportTabControl.Size = new System.Drawing.Size(610, 300);
        ReportTabControl.TabIndex = 5;
        // 
        // RemarksTab
        // 
        RemarksTab.Controls.Add(RemarksTextBox);
        RemarksTab.Location = new System.Drawing.Point(4, 24);
        RemarksTab.Name = "RemarksTab";
        RemarksTab.Padding = new System.Windows.Forms.Padding(3);
        RemarksTab.Size = new System.Drawing.Size(602, 272);
        RemarksTab.TabIndex = 0;
        RemarksTab.Text = "Remarks";
        RemarksTab.UseVisualStyleBackColor = true;
        // 
        // RemarksTextBox
        // 
        RemarksTextBox.BorderStyle = BorderStyle.None;
        RemarksTextBox.Dock = DockStyle.Fill;
        RemarksTextBox.Location = new System.Drawing.Point(3, 3);
        RemarksTextBox.Multiline = true;
        RemarksTextBox.Name = "RemarksTextBox";
        RemarksTextBox.Size = new System.Drawing.Size(596, 266);
        RemarksTextBox.TabIndex = 0;
        RemarksTextBox.TextChanged += RemarksTextBox_TextChanged;
        // 
        // ProcessReportTab
        // 
        ProcessReportTab.Location = new System.Drawing.Point(4, 24);
        ProcessReportTab.Name = "ProcessReportTab";
        ProcessReportTab.Padding = new System.Windows.Forms.Padding(3);
        ProcessReportTab.Size = new System.Drawing.Size(602, 272);
        ProcessReportTab.TabIndex = 1;
        ProcessReportTab.Text = "Process Report";
        ProcessReportTab.UseVisualStyleBackColor = true;
        // 
        // BottomPanel
        // 
        BottomPanel.Controls.Add(CloseButton);
        BottomPanel.Controls.Add(ClearButton);
        BottomPanel.Dock = DockStyle.Bottom;
        BottomPanel.Location = new System.Drawing.Point(0, 300);
        BottomPanel.Name = "BottomPanel";
        BottomPanel.Size = new System.Drawing.Size(610, 46);
        BottomPanel.TabIndex = 4;
        // 
        // CloseButton
        // 
        CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        CloseButton.BackColor = System.Drawing.SystemColors.Control;
        CloseButton.Location = new System.Drawing.Point(523, 11);
        CloseButton.Name = "CloseButton";
        CloseButton.Size = new System.Drawing.Size(75, 23);
        CloseButton.TabIndex = 2;
        CloseButton.Text = "Close";
        CloseButton.Click += CloseButton_Click;
        // 
        // ClearButton
        // 
        ClearButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        ClearButton.BackColor = System.Drawing.SystemColors.Control;
        ClearButton.Location = new System.Drawing.Point(12, 11);
        ClearButton.Name = "ClearButton";
        ClearButton.Size = new System.Drawing.Size(75, 23);
        ClearButton.TabIndex = 3;
        ClearButton.Text = "Clear";
        ClearButton.Click += ClearButton_Click;
        // 
        // ReportForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoValidate = AutoValidate.EnablePreventFocusChange;
        ClientSize = new System.Drawing.Size(610, 346);
        Controls.Add(TopPanel);
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        Name = "ReportForm";
        ShowInTaskbar = false;
        Text = "Report";
        TopMost = true;
        TopPanel.ResumeLayout(false);
        ReportTabControl.ResumeLayout(false);
        RemarksTab.ResumeLayout(false);
        RemarksTab.PerformLayout();
        BottomPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
    #endregion
}
