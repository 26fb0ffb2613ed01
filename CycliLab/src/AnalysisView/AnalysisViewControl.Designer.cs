using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace CycliLab.AnalysisView;

partial class AnalysisViewControl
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
        EditorButtonImageOptions editorButtonImageOptions1 = new();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisViewControl));
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        SelectedMeasurementsGridControl = new DevExpress.XtraGrid.GridControl();
        SelectedMeasurementsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        DeleteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        SerialNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        ChannelIDChannel = new DevExpress.XtraGrid.Columns.GridColumn();
        TitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        UserColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        ProjectColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        StartTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        EndTime = new DevExpress.XtraGrid.Columns.GridColumn();
        ElementLayoutPanel = new FlowLayoutPanel();
        AddTableButton = new DevExpress.XtraEditors.SimpleButton();
        AddGraphButton = new DevExpress.XtraEditors.SimpleButton();
        ShowAllButton = new DevExpress.XtraEditors.SimpleButton();
        RefreshButton = new DevExpress.XtraEditors.SimpleButton();
        SelectDataButton = new DevExpress.XtraEditors.SimpleButton();
        EquivalentCircuitButton = new DevExpress.XtraEditors.SimpleButton();
        AddFileButton = new DevExpress.XtraEditors.SimpleButton();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)SelectedMeasurementsGridControl).BeginInit();
        ((System.ComponentModel.ISupportInitialize)SelectedMeasurementsGridView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
        SuspendLayout();
        // 
        // layoutControl1
        // 
        layoutControl1.AllowCustomization = false;
        layoutControl1.Controls.Add(SelectedMeasurementsGridControl);
        layoutControl1.Controls.Add(ElementLayoutPanel);
        layoutControl1.Controls.Add(AddTableButton);
        layoutControl1.Controls.Add(AddGraphButton);
        layoutControl1.Controls.Add(ShowAllButton);
        layoutControl1.Controls.Add(RefreshButton);
        layoutControl1.Controls.Add(SelectDataButton);
        layoutControl1.Controls.Add(EquivalentCircuitButton);
        layoutControl1.Controls.Add(AddFileButton);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = Root;
        layoutControl1.Size = new Size(942, 604);
        layoutControl1.TabIndex = 0;
        layoutControl1.Text = "layoutControl1";
        // 
        // SelectedMeasurementsGridControl
        // 
        SelectedMeasurementsGridControl.AllowDrop = true;
        SelectedMeasurementsGridControl.DataSource = typeof(Entities.MeasurementData.MeasurementObjects.MeasurementInfo);
        SelectedMeasurementsGridControl.Location = new Point(12, 52);
        SelectedMeasurementsGridControl.MainView = SelectedMeasurementsGridView;
        SelectedMeasurementsGridControl.Name = "SelectedMeasurementsGridControl";
        SelectedMeasurementsGridControl.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemButtonEdit1 });
        SelectedMeasurementsGridControl.Size = new Size(918, 87);
        SelectedMeasurementsGridControl.TabIndex = 3;
        SelectedMeasurementsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { SelectedMeasurementsGridView });
        SelectedMeasurementsGridControl.DragDrop += SelectedMeasurementsGridControl_DragDrop;
        SelectedMeasurementsGridControl.DragEnter += SelectedMeasurementsGridControl_DragEnter;
        // 
        // SelectedMeasurementsGridView
        // 
        SelectedMeasurementsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { DeleteColumn, SerialNumberColumn, ChannelIDChannel, TitleColumn, UserColumn, ProjectColumn, StartTimeColumn, EndTime });
        SelectedMeasurementsGridView.GridControl = SelectedMeasurementsGridControl;
        SelectedMeasurementsGridView.Name = "SelectedMeasurementsGridView";
        SelectedMeasurementsGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
        SelectedMeasurementsGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
        SelectedMeasurementsGridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
        SelectedMeasurementsGridView.OptionsBehavior.AllowPartialGroups = DevExpress.Utils.DefaultBoolean.False;
        SelectedMeasurementsGridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
        SelectedMeasurementsGridView.OptionsClipboard.AllowCsvFormat = DevExpress.Utils.DefaultBoolean.True;
        SelectedMeasurementsGridView.OptionsClipboard.AllowExcelFormat = DevExpress.Utils.DefaultBoolean.True;
        SelectedMeasurementsGridView.OptionsClipboard.AllowTxtFormat = DevExpress.Utils.DefaultBoolean.True;
        SelectedMeasurementsGridView.OptionsClipboard.ClipboardMode = DevExpress.Export.ClipboardMode.Formatted;
        SelectedMeasurementsGridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
        SelectedMeasurementsGridView.OptionsCustomization.AllowFilter = false;
        SelectedMeasurementsGridView.OptionsCustomization.AllowGroup = false;
        SelectedMeasurementsGridView.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
        SelectedMeasurementsGridView.OptionsCustomization.AllowQuickHideColumns = false;
        SelectedMeasurementsGridView.OptionsDragDrop.AllowSortedDataDragDrop = false;
        SelectedMeasurementsGridView.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;
        SelectedMeasurementsGridView.OptionsFilter.AllowFilterEditor = false;
        SelectedMeasurementsGridView.OptionsFilter.ShowConditionalFilters = DevExpress.Utils.DefaultBoolean.False;
        SelectedMeasurementsGridView.OptionsFilter.ShowCustomFunctions = DevExpress.Utils.DefaultBoolean.False;
        SelectedMeasurementsGridView.OptionsFilter.ShowInHeaderSearchResults = DevExpress.XtraGrid.Views.Grid.ShowInHeaderSearchResultsMode.NotEmptyFilter;
        SelectedMeasurementsGridView.OptionsFind.AllowFindInExpandedDetails = DevExpress.Utils.DefaultBoolean.False;
        SelectedMeasurementsGridView.OptionsFind.AllowFindPanel = false;
        SelectedMeasurementsGridView.OptionsFind.ShowClearButton = false;
        SelectedMeasurementsGridView.OptionsFind.ShowCloseButton = false;
        SelectedMeasurementsGridView.OptionsFind.ShowFindButton = false;
        SelectedMeasurementsGridView.OptionsFind.ShowSearchNavButtons = false;
        SelectedMeasurementsGridView.OptionsMenu.EnableColumnMenu = false;
        SelectedMeasurementsGridView.OptionsMenu.EnableFooterMenu = false;
        SelectedMeasurementsGridView.OptionsMenu.EnableGroupPanelMenu = false;
        SelectedMeasurementsGridView.OptionsMenu.ShowAutoFilterRowItem = false;
        SelectedMeasurementsGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
        SelectedMeasurementsGridView.OptionsMenu.ShowSplitItem = false;
        SelectedMeasurementsGridView.OptionsPrint.PrintFooter = false;
        SelectedMeasurementsGridView.OptionsSelection.MultiSelect = true;
        SelectedMeasurementsGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
        SelectedMeasurementsGridView.OptionsView.ShowGroupPanel = false;
        SelectedMeasurementsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
        SelectedMeasurementsGridView.OptionsView.ShowIndicator = false;
        SelectedMeasurementsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
        // 
        // DeleteColumn
        // 
        DeleteColumn.ColumnEdit = repositoryItemButtonEdit1;
        DeleteColumn.MaxWidth = 35;
        DeleteColumn.MinWidth = 35;
        DeleteColumn.Name = "DeleteColumn";
        DeleteColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        DeleteColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        DeleteColumn.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
        DeleteColumn.OptionsFilter.AllowAutoFilter = false;
        DeleteColumn.OptionsFilter.AllowFilter = false;
        DeleteColumn.UnboundDataType = typeof(object);
        DeleteColumn.Visible = true;
        DeleteColumn.VisibleIndex = 0;
        DeleteColumn.Width = 35;
        // 
        // repositoryItemButtonEdit1
        // 
        repositoryItemButtonEdit1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Delete, "Delete", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemButtonEdit1.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
        repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
        repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        repositoryItemButtonEdit1.ButtonClick += DeleteSelectedFile_ButtonClick;
        // 
        // SerialNumberColumn
        // 
        SerialNumberColumn.Caption = "Serial number";
        SerialNumberColumn.FieldName = "SerialNumber";
        SerialNumberColumn.Name = "SerialNumberColumn";
        SerialNumberColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        SerialNumberColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        SerialNumberColumn.OptionsColumn.ReadOnly = true;
        SerialNumberColumn.OptionsFilter.AllowAutoFilter = false;
        SerialNumberColumn.OptionsFilter.AllowFilter = false;
        SerialNumberColumn.Visible = true;
        SerialNumberColumn.VisibleIndex = 1;
        SerialNumberColumn.Width = 124;
        // 
        // ChannelIDChannel
        // 
        ChannelIDChannel.Caption = "Channel ID";
        ChannelIDChannel.FieldName = "DeviceAlias";
        ChannelIDChannel.Name = "ChannelIDChannel";
        ChannelIDChannel.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        ChannelIDChannel.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        ChannelIDChannel.OptionsColumn.ReadOnly = true;
        ChannelIDChannel.OptionsFilter.AllowAutoFilter = false;
        ChannelIDChannel.OptionsFilter.AllowFilter = false;
        ChannelIDChannel.Visible = true;
        ChannelIDChannel.VisibleIndex = 2;
        ChannelIDChannel.Width = 124;
        // 
        // TitleColumn
        // 
        TitleColumn.Caption = "Title";
        TitleColumn.FieldName = "Title";
        TitleColumn.Name = "TitleColumn";
        TitleColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        TitleColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        TitleColumn.OptionsColumn.ReadOnly = true;
        TitleColumn.OptionsFilter.AllowAutoFilter = false;
        TitleColumn.OptionsFilter.AllowFilter = false;
        TitleColumn.Visible = true;
        TitleColumn.VisibleIndex = 3;
        TitleColumn.Width = 124;
        // 
        // UserColumn
        // 
        UserColumn.Caption = "User";
        UserColumn.FieldName = "User";
        UserColumn.Name = "UserColumn";
        UserColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        UserColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        UserColumn.OptionsColumn.ReadOnly = true;
        UserColumn.OptionsFilter.AllowAutoFilter = false;
        UserColumn.OptionsFilter.AllowFilter = false;
        UserColumn.Visible = true;
        UserColumn.VisibleIndex = 4;
        UserColumn.Width = 124;
        // 
        // ProjectColumn
        // 
        ProjectColumn.Caption = "Project";
        ProjectColumn.FieldName = "Project";
        ProjectColumn.Name = "ProjectColumn";
        ProjectColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        ProjectColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        ProjectColumn.OptionsColumn.ReadOnly = true;
        ProjectColumn.OptionsFilter.AllowAutoFilter = false;
        ProjectColumn.OptionsFilter.AllowFilter = false;
        ProjectColumn.Visible = true;
        ProjectColumn.VisibleIndex = 5;
        ProjectColumn.Width = 124;
        // 
        // StartTimeColumn
        // 
        StartTimeColumn.Caption = "Start time";
        StartTimeColumn.DisplayFormat.FormatString = "G";
        StartTimeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        StartTimeColumn.FieldName = "StartTime";
        StartTimeColumn.Name = "StartTimeColumn";
        StartTimeColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        StartTimeColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        StartTimeColumn.OptionsColumn.ReadOnly = true;
        StartTimeColumn.OptionsFilter.AllowAutoFilter = false;
        StartTimeColumn.OptionsFilter.AllowFilter = false;
        StartTimeColumn.Visible = true;
        StartTimeColumn.VisibleIndex = 6;
        StartTimeColumn.Width = 124;
        // 
        // EndTime
        // 
        EndTime.Caption = "End time";
        EndTime.DisplayFormat.FormatString = "G";
        EndTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        EndTime.FieldName = "EndTime";
        EndTime.Name = "EndTime";
        EndTime.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        EndTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        EndTime.OptionsColumn.ReadOnly = true;
        EndTime.OptionsFilter.AllowAutoFilter = false;
        EndTime.OptionsFilter.AllowFilter = false;
        EndTime.Visible = true;
        EndTime.VisibleIndex = 7;
        EndTime.Width = 131;
        // 
        // ElementLayoutPanel
        // 
        ElementLayoutPanel.AllowDrop = true;
        ElementLayoutPanel.AutoScroll = true;
        ElementLayoutPanel.Location = new Point(12, 183);
        ElementLayoutPanel.Name = "ElementLayoutPanel";
        ElementLayoutPanel.Size = new Size(918, 369);
        ElementLayoutPanel.TabIndex = 1;
        ElementLayoutPanel.DragDrop += ElementLayoutPanel_DragDrop;
        ElementLayoutPanel.DragEnter += ElementLayoutPanel_DragEnter;
        // 
        // AddTableButton
        // 
        AddTableButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("AddTableButton.ImageOptions.SvgImage");
        AddTableButton.Location = new Point(56, 143);
        AddTableButton.MaximumSize = new Size(40, 40);
        AddTableButton.Name = "AddTableButton";
        AddTableButton.Size = new Size(40, 36);
        AddTableButton.StyleController = layoutControl1;
        AddTableButton.TabIndex = 5;
        AddTableButton.ToolTip = "Add table";
        AddTableButton.Click += AddTableButton_Click;
        // 
        // AddGraphButton
        // 
        AddGraphButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("AddGraphButton.ImageOptions.SvgImage");
        AddGraphButton.Location = new Point(12, 143);
        AddGraphButton.MaximumSize = new Size(40, 40);
        AddGraphButton.Name = "AddGraphButton";
        AddGraphButton.Size = new Size(40, 36);
        AddGraphButton.StyleController = layoutControl1;
        AddGraphButton.TabIndex = 4;
        AddGraphButton.ToolTip = "Add graph";
        AddGraphButton.Click += AddGraphButton_Click;
        // 
        // ShowAllButton
        // 
        ShowAllButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("ShowAllButton.ImageOptions.SvgImage");
        ShowAllButton.Location = new Point(12, 556);
        ShowAllButton.MaximumSize = new Size(100, 0);
        ShowAllButton.Name = "ShowAllButton";
        ShowAllButton.Size = new Size(100, 36);
        ShowAllButton.StyleController = layoutControl1;
        ShowAllButton.TabIndex = 9;
        ShowAllButton.Text = "Show all";
        ShowAllButton.ToolTip = "Show all elements";
        ShowAllButton.Click += ShowAllButton_Click;
        // 
        // RefreshButton
        // 
        RefreshButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("RefreshButton.ImageOptions.SvgImage");
        RefreshButton.Location = new Point(116, 556);
        RefreshButton.MaximumSize = new Size(100, 0);
        RefreshButton.Name = "RefreshButton";
        RefreshButton.Size = new Size(100, 36);
        RefreshButton.StyleController = layoutControl1;
        RefreshButton.TabIndex = 10;
        RefreshButton.Text = "Refresh";
        RefreshButton.ToolTip = "Refresh data in open windows";
        RefreshButton.Click += RefreshButton_Click;
        // 
        // SelectDataButton
        // 
        SelectDataButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("SelectDataButton.ImageOptions.SvgImage");
        SelectDataButton.Location = new Point(12, 12);
        SelectDataButton.MaximumSize = new Size(120, 0);
        SelectDataButton.Name = "SelectDataButton";
        SelectDataButton.Size = new Size(120, 36);
        SelectDataButton.StyleController = layoutControl1;
        SelectDataButton.TabIndex = 0;
        SelectDataButton.Text = "Select data";
        SelectDataButton.ToolTip = "Select files from database";
        SelectDataButton.Click += OpenDatasetScreen;
        // 
        // EquivalentCircuitButton
        // 
        EquivalentCircuitButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("EquivalentCircuitButton.ImageOptions.SvgImage");
        EquivalentCircuitButton.ImageOptions.SvgImageSize = new Size(32, 18);
        EquivalentCircuitButton.Location = new Point(100, 143);
        EquivalentCircuitButton.MaximumSize = new Size(38, 38);
        EquivalentCircuitButton.Name = "EquivalentCircuitButton";
        EquivalentCircuitButton.Size = new Size(38, 36);
        EquivalentCircuitButton.StyleController = layoutControl1;
        EquivalentCircuitButton.TabIndex = 6;
        EquivalentCircuitButton.ToolTip = "Add equivalent circuit";
        EquivalentCircuitButton.Click += AddEquivalentCircuitButton_Click;
        // 
        // AddFileButton
        // 
        AddFileButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("AddFileButton.ImageOptions.SvgImage");
        AddFileButton.Location = new Point(136, 12);
        AddFileButton.MaximumSize = new Size(85, 0);
        AddFileButton.Name = "AddFileButton";
        AddFileButton.Size = new Size(85, 36);
        AddFileButton.StyleController = layoutControl1;
        AddFileButton.TabIndex = 2;
        AddFileButton.Text = "Add file";
        AddFileButton.ToolTip = "Add file manually";
        AddFileButton.Click += AddFileButton_Click;
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5, layoutControlItem3, layoutControlItem6, layoutControlItem1, layoutControlItem2, layoutControlItem7, layoutControlItem4, emptySpaceItem1, layoutControlItem9, layoutControlItem8 });
        Root.Name = "Root";
        Root.Size = new Size(942, 604);
        Root.TextVisible = false;
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = AddGraphButton;
        layoutControlItem5.Location = new Point(0, 131);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Size = new Size(44, 40);
        layoutControlItem5.TextVisible = false;
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = AddTableButton;
        layoutControlItem3.Location = new Point(44, 131);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Size = new Size(44, 40);
        layoutControlItem3.TextVisible = false;
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = ElementLayoutPanel;
        layoutControlItem6.Location = new Point(0, 171);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Size = new Size(922, 373);
        layoutControlItem6.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = ShowAllButton;
        layoutControlItem1.Location = new Point(0, 544);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new Size(104, 40);
        layoutControlItem1.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = RefreshButton;
        layoutControlItem2.Location = new Point(104, 544);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new Size(818, 40);
        layoutControlItem2.TextVisible = false;
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = EquivalentCircuitButton;
        layoutControlItem7.Location = new Point(88, 131);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Size = new Size(42, 40);
        layoutControlItem7.TextVisible = false;
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = SelectDataButton;
        layoutControlItem4.Location = new Point(0, 0);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new Size(124, 40);
        layoutControlItem4.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.Location = new Point(130, 131);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(792, 40);
        // 
        // layoutControlItem9
        // 
        layoutControlItem9.Control = SelectedMeasurementsGridControl;
        layoutControlItem9.Location = new Point(0, 40);
        layoutControlItem9.Name = "layoutControlItem9";
        layoutControlItem9.Size = new Size(922, 91);
        layoutControlItem9.TextVisible = false;
        // 
        // layoutControlItem8
        // 
        layoutControlItem8.Control = AddFileButton;
        layoutControlItem8.Location = new Point(124, 0);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Size = new Size(798, 40);
        layoutControlItem8.TextVisible = false;
        // 
        // AnalysisViewControl
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = "AnalysisViewControl";
        Size = new Size(942, 604);
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)SelectedMeasurementsGridControl).EndInit();
        ((System.ComponentModel.ISupportInitialize)SelectedMeasurementsGridView).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)Root).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
        ResumeLayout(false);
    }
    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.SimpleButton AddTableButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraEditors.SimpleButton AddGraphButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private FlowLayoutPanel ElementLayoutPanel;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraEditors.SimpleButton ShowAllButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.SimpleButton RefreshButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraEditors.SimpleButton SelectDataButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraEditors.SimpleButton EquivalentCircuitButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraEditors.SimpleButton AddFileButton;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraGrid.GridControl SelectedMeasurementsGridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView SelectedMeasurementsGridView;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraGrid.Columns.GridColumn SerialNumberColumn;
    private DevExpress.XtraGrid.Columns.GridColumn ChannelIDChannel;
    private DevExpress.XtraGrid.Columns.GridColumn TitleColumn;
    private DevExpress.XtraGrid.Columns.GridColumn UserColumn;
    private DevExpress.XtraGrid.Columns.GridColumn ProjectColumn;
    private DevExpress.XtraGrid.Columns.GridColumn StartTimeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn EndTime;
    private DevExpress.XtraGrid.Columns.GridColumn DeleteColumn;
    private RepositoryItemButtonEdit repositoryItemButtonEdit1;
}
