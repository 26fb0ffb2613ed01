namespace CycliLab.Main
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.TopMenuBar = new DevExpress.XtraBars.Bar();
            this.OpenSubItem = new DevExpress.XtraBars.BarSubItem();
            this.OpenTemplateButton = new DevExpress.XtraBars.BarButtonItem();
            this.SaveTemplateButton = new DevExpress.XtraBars.BarButtonItem();
            this.SettingsSubItem = new DevExpress.XtraBars.BarSubItem();
            this.DashboardSettingsButton = new DevExpress.XtraBars.BarButtonItem();
            this.ListSettingsButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportSettingsButton = new DevExpress.XtraBars.BarButtonItem();
            this.BarHelpButton = new DevExpress.XtraBars.BarButtonItem();
            this.AboutButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.WarningStatusBar = new DevExpress.XtraBars.Bar();
            this.ReconnectBtn = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.MainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.DashboardTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ListTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.AnalysisTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.DocumentManagerControl = new CycliLab.DetailView.DocumentManagerControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.StatusLegend = new CycliLab.Main.Legend.Legend();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).BeginInit();
            this.MainTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // BarManager
            // 
            this.BarManager.AllowQuickCustomization = false;
            this.BarManager.AllowShowToolbarsPopup = false;
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.TopMenuBar,
            this.WarningStatusBar});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.SettingsSubItem,
            this.BarHelpButton,
            this.OpenSubItem,
            this.DashboardSettingsButton,
            this.ListSettingsButton,
            this.ReconnectBtn,
            this.ExportSettingsButton,
            this.OpenTemplateButton,
            this.SaveTemplateButton,
            this.AboutButtonItem});
            this.BarManager.MainMenu = this.TopMenuBar;
            this.BarManager.MaxItemId = 16;
            this.BarManager.StatusBar = this.WarningStatusBar;
            // 
            // TopMenuBar
            // 
            this.TopMenuBar.BarName = "Main menu";
            this.TopMenuBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.TopMenuBar.DockCol = 0;
            this.TopMenuBar.DockRow = 0;
            this.TopMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.TopMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.OpenSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.SettingsSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarHelpButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.AboutButtonItem)});
            this.TopMenuBar.OptionsBar.AllowQuickCustomization = false;
            this.TopMenuBar.OptionsBar.DisableCustomization = true;
            this.TopMenuBar.OptionsBar.DrawBorder = false;
            this.TopMenuBar.OptionsBar.DrawDragBorder = false;
            this.TopMenuBar.OptionsBar.MultiLine = true;
            this.TopMenuBar.OptionsBar.UseWholeRow = true;
            this.TopMenuBar.Text = "Main menu";
            // 
            // OpenSubItem
            // 
            this.OpenSubItem.Caption = "File";
            this.OpenSubItem.Id = 2;
            this.OpenSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.OpenTemplateButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.SaveTemplateButton)});
            this.OpenSubItem.Name = "OpenSubItem";
            // 
            // OpenTemplateButton
            // 
            this.OpenTemplateButton.Caption = "Open Template";
            this.OpenTemplateButton.Id = 12;
            this.OpenTemplateButton.Name = "OpenTemplateButton";
            this.OpenTemplateButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTemplateButton_ItemClick);
            // 
            // SaveTemplateButton
            // 
            this.SaveTemplateButton.Caption = "Save Template";
            this.SaveTemplateButton.Id = 13;
            this.SaveTemplateButton.Name = "SaveTemplateButton";
            this.SaveTemplateButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveTemplateButton_ItemClick);
            // 
            // SettingsSubItem
            // 
            this.SettingsSubItem.Caption = "Settings";
            this.SettingsSubItem.Id = 0;
            this.SettingsSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.DashboardSettingsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ListSettingsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportSettingsButton)});
            this.SettingsSubItem.Name = "SettingsSubItem";
            // 
            // DashboardSettingsButton
            // 
            this.DashboardSettingsButton.Caption = "Adjust Dashboard Settings";
            this.DashboardSettingsButton.Id = 3;
            this.DashboardSettingsButton.Name = "DashboardSettingsButton";
            this.DashboardSettingsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DashboardSettingsButton_ItemClick);
            // 
            // ListSettingsButton
            // 
            this.ListSettingsButton.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ListSettingsButton.Caption = "Adjust List Settings";
            this.ListSettingsButton.Id = 5;
            this.ListSettingsButton.Name = "ListSettingsButton";
            this.ListSettingsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OverviewSettingsButton_ItemClick);
            // 
            // ExportSettingsButton
            // 
            this.ExportSettingsButton.Caption = "Adjust Export Settings";
            this.ExportSettingsButton.Id = 11;
            this.ExportSettingsButton.Name = "ExportSettingsButton";
            this.ExportSettingsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSettingsButton_ItemClick);
            // 
            // BarHelpButton
            // 
            this.BarHelpButton.Caption = "Help";
            this.BarHelpButton.Id = 1;
            this.BarHelpButton.Name = "BarHelpButton";
            this.BarHelpButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarHelpButton_ItemClick);
            // 
            // AboutButtonItem
            // 
            this.AboutButtonItem.Caption = "About";
            this.AboutButtonItem.Id = 15;
            this.AboutButtonItem.Name = "AboutButtonItem";
            this.AboutButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AboutButtonItem_ItemClick);
            // 
            // WarningStatusBar
            // 
            this.WarningStatusBar.BarName = "WarningBar";
            this.WarningStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.WarningStatusBar.DockCol = 0;
            this.WarningStatusBar.DockRow = 0;
            this.WarningStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.WarningStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ReconnectBtn)});
            this.WarningStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.WarningStatusBar.OptionsBar.DrawBorder = false;
            this.WarningStatusBar.OptionsBar.DrawDragBorder = false;
            this.WarningStatusBar.OptionsBar.UseWholeRow = true;
            this.WarningStatusBar.Text = "WarningBar";
            // 
            // ReconnectBtn
            // 
            this.ReconnectBtn.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ReconnectBtn.Caption = "To view live data, start GarteniaSoft and click here to reconnect.\r\n";
            this.ReconnectBtn.Id = 8;
            this.ReconnectBtn.ItemAppearance.Normal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ReconnectBtn.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReconnectBtn.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Brown;
            this.ReconnectBtn.ItemAppearance.Normal.Options.UseBackColor = true;
            this.ReconnectBtn.ItemAppearance.Normal.Options.UseBorderColor = true;
            this.ReconnectBtn.ItemAppearance.Normal.Options.UseFont = true;
            this.ReconnectBtn.ItemAppearance.Normal.Options.UseForeColor = true;
            this.ReconnectBtn.Name = "ReconnectBtn";
            this.ReconnectBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReconnectToDSM);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.BarManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1088, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 580);
            this.barDockControlBottom.Manager = this.BarManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1088, 24);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Manager = this.BarManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 558);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1088, 22);
            this.barDockControlRight.Manager = this.BarManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 558);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 22);
            this.splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.AutoScroll = true;
            this.splitContainerControl.Panel1.Controls.Add(this.MainTabControl);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.layoutControl1);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1088, 518);
            this.splitContainerControl.SplitterPosition = 809;
            this.splitContainerControl.TabIndex = 12;
            // 
            // MainTabControl
            // 
            this.MainTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabControl.Location = new System.Drawing.Point(0, 0);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.Padding = new System.Windows.Forms.Padding(3);
            this.MainTabControl.SelectedTabPage = this.DashboardTabPage;
            this.MainTabControl.Size = new System.Drawing.Size(809, 518);
            this.MainTabControl.TabIndex = 1;
            this.MainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.DashboardTabPage,
            this.ListTabPage,
            this.AnalysisTabPage});
            this.MainTabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.MainTabControl_SelectedPageChanging);
            // 
            // DashboardTabPage
            // 
            this.DashboardTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.Turquoise;
            this.DashboardTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.DashboardTabPage.Name = "DashboardTabPage";
            this.DashboardTabPage.Size = new System.Drawing.Size(807, 493);
            this.DashboardTabPage.Text = "Dashboard";
            // 
            // ListTabPage
            // 
            this.ListTabPage.Name = "ListTabPage";
            this.ListTabPage.Size = new System.Drawing.Size(807, 493);
            this.ListTabPage.Text = "List";
            // 
            // AnalysisTabPage
            // 
            this.AnalysisTabPage.Name = "AnalysisTabPage";
            this.AnalysisTabPage.Size = new System.Drawing.Size(807, 493);
            this.AnalysisTabPage.Text = "Analysis";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.DocumentManagerControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(269, 518);
            this.layoutControl1.TabIndex = 8;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // DocumentManagerControl
            // 
            this.DocumentManagerControl.Location = new System.Drawing.Point(12, 12);
            this.DocumentManagerControl.Name = "DocumentManagerControl";
            this.DocumentManagerControl.Size = new System.Drawing.Size(245, 494);
            this.DocumentManagerControl.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.AllowCustomizeChildren = false;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(269, 518);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.DocumentManagerControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(249, 498);
            this.layoutControlItem1.TextVisible = false;
            // 
            // StatusLegend
            // 
            this.StatusLegend.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.StatusLegend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusLegend.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.StatusLegend.Location = new System.Drawing.Point(0, 540);
            this.StatusLegend.Name = "StatusLegend";
            this.StatusLegend.Size = new System.Drawing.Size(1088, 40);
            this.StatusLegend.TabIndex = 13;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1088, 604);
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.StatusLegend);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.Name = "MainForm";
            this.Text = "CycliLab - Gartenia Technologies";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).EndInit();
            this.MainTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.Bar TopMenuBar;
        private DevExpress.XtraBars.Bar WarningStatusBar;
        private DevExpress.XtraBars.BarSubItem OpenSubItem;
        private DevExpress.XtraBars.BarSubItem SettingsSubItem;
        private DevExpress.XtraBars.BarButtonItem BarHelpButton;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem DashboardSettingsButton;
        private DevExpress.XtraBars.BarButtonItem ListSettingsButton;
        private DevExpress.XtraBars.BarButtonItem ReconnectBtn;
        private CycliLab.Main.Legend.Legend StatusLegend;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraTab.XtraTabControl MainTabControl;
        private DevExpress.XtraTab.XtraTabPage DashboardTabPage;
        private DevExpress.XtraTab.XtraTabPage ListTabPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private CycliLab.DetailView.DocumentManagerControl DocumentManagerControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraTab.XtraTabPage AnalysisTabPage;
        private DevExpress.XtraBars.BarButtonItem ExportSettingsButton;
        private DevExpress.XtraBars.BarButtonItem OpenTemplateButton;
        private DevExpress.XtraBars.BarButtonItem SaveTemplateButton;
        private DevExpress.XtraBars.BarButtonItem AboutButtonItem;
    }
}
