namespace CycliLab.DetailView.AnalysisViews
{
    partial class TableDocumentControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableDocumentControl));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            RepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            LoadMoreDataButton = new DevExpress.XtraEditors.SimpleButton();
            ExportButton = new DevExpress.XtraEditors.SimpleButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)advBandedGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RepositoryItemSpinEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(gridControl1);
            layoutControl1.Controls.Add(LoadMoreDataButton);
            layoutControl1.Controls.Add(ExportButton);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(753, 467);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // gridControl1
            // 
            gridControl1.Location = new System.Drawing.Point(12, 12);
            gridControl1.MainView = advBandedGridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { RepositoryItemSpinEdit });
            gridControl1.Size = new System.Drawing.Size(729, 363);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { advBandedGridView1 });
            // 
            // advBandedGridView1
            // 
            advBandedGridView1.GridControl = gridControl1;
            advBandedGridView1.Name = "advBandedGridView1";
            advBandedGridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            advBandedGridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            advBandedGridView1.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            advBandedGridView1.OptionsBehavior.AllowPartialGroups = DevExpress.Utils.DefaultBoolean.False;
            advBandedGridView1.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            advBandedGridView1.OptionsClipboard.AllowCsvFormat = DevExpress.Utils.DefaultBoolean.True;
            advBandedGridView1.OptionsClipboard.AllowExcelFormat = DevExpress.Utils.DefaultBoolean.True;
            advBandedGridView1.OptionsClipboard.AllowHtmlFormat = DevExpress.Utils.DefaultBoolean.True;
            advBandedGridView1.OptionsClipboard.AllowRtfFormat = DevExpress.Utils.DefaultBoolean.True;
            advBandedGridView1.OptionsClipboard.AllowTxtFormat = DevExpress.Utils.DefaultBoolean.True;
            advBandedGridView1.OptionsClipboard.ClipboardMode = DevExpress.Export.ClipboardMode.PlainText;
            advBandedGridView1.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
            advBandedGridView1.OptionsCustomization.AllowFilter = false;
            advBandedGridView1.OptionsCustomization.AllowGroup = false;
            advBandedGridView1.OptionsCustomization.AllowQuickHideColumns = false;
            advBandedGridView1.OptionsDragDrop.AllowDataReordering = false;
            advBandedGridView1.OptionsDragDrop.AllowSortedDataDragDrop = false;
            advBandedGridView1.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;
            advBandedGridView1.OptionsFilter.AllowFilterEditor = false;
            advBandedGridView1.OptionsFilter.AllowMRUFilterList = false;
            advBandedGridView1.OptionsFilter.FilterEditorAllowCustomExpressions = DevExpress.Utils.DefaultBoolean.False;
            advBandedGridView1.OptionsFilter.ShowConditionalFilters = DevExpress.Utils.DefaultBoolean.False;
            advBandedGridView1.OptionsFilter.ShowCustomFunctions = DevExpress.Utils.DefaultBoolean.False;
            advBandedGridView1.OptionsFilter.ShowInHeaderSearchResults = DevExpress.XtraGrid.Views.Grid.ShowInHeaderSearchResultsMode.FilterActive;
            advBandedGridView1.OptionsFind.AllowFindInExpandedDetails = DevExpress.Utils.DefaultBoolean.False;
            advBandedGridView1.OptionsFind.AllowFindPanel = false;
            advBandedGridView1.OptionsFind.AllowMruItems = false;
            advBandedGridView1.OptionsMenu.EnableColumnMenu = false;
            advBandedGridView1.OptionsMenu.EnableFooterMenu = false;
            advBandedGridView1.OptionsMenu.EnableGroupPanelMenu = false;
            advBandedGridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            advBandedGridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            advBandedGridView1.OptionsMenu.ShowSplitItem = false;
            advBandedGridView1.OptionsSelection.MultiSelect = true;
            advBandedGridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            advBandedGridView1.OptionsView.ShowGroupPanel = false;
            advBandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            advBandedGridView1.OptionsView.ShowIndicator = false;
            advBandedGridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            RepositoryItemSpinEdit.DisplayFormat.FormatString = "0.000E00";
            RepositoryItemSpinEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            RepositoryItemSpinEdit.Name = "RepositoryItemSpinEdit";
            // 
            // LoadMoreDataButton
            // 
            LoadMoreDataButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("LoadMoreDataButton.ImageOptions.SvgImage");
            LoadMoreDataButton.Location = new System.Drawing.Point(12, 379);
            LoadMoreDataButton.Name = "LoadMoreDataButton";
            LoadMoreDataButton.Size = new System.Drawing.Size(729, 36);
            LoadMoreDataButton.StyleController = layoutControl1;
            LoadMoreDataButton.TabIndex = 2;
            LoadMoreDataButton.Text = "Load more data ...";
            LoadMoreDataButton.ToolTip = "Load more rows in table above";
            LoadMoreDataButton.Click += LoadMoreDataButton_Click;
            // 
            // ExportButton
            // 
            ExportButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("ExportButton.ImageOptions.SvgImage");
            ExportButton.Location = new System.Drawing.Point(12, 419);
            ExportButton.Name = "ExportButton";
            ExportButton.Size = new System.Drawing.Size(729, 36);
            ExportButton.StyleController = layoutControl1;
            ExportButton.TabIndex = 3;
            ExportButton.Text = "Export";
            ExportButton.ToolTip = "Export all data as CSV";
            ExportButton.Click += ExportButton_Click;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(753, 467);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(733, 367);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = LoadMoreDataButton;
            layoutControlItem2.Location = new System.Drawing.Point(0, 367);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(733, 40);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = ExportButton;
            layoutControlItem3.Location = new System.Drawing.Point(0, 407);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(733, 40);
            layoutControlItem3.TextVisible = false;
            // 
            // TableDocumentControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(layoutControl1);
            Name = "TableDocumentControl";
            Size = new System.Drawing.Size(753, 467);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)advBandedGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)RepositoryItemSpinEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit RepositoryItemSpinEdit;
        private DevExpress.XtraEditors.SimpleButton LoadMoreDataButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton ExportButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
