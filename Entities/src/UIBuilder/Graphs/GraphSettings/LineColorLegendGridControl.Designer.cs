using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using ScottPlot;

namespace Entities.UIBuilder.Graphs.GraphSettings
{
    partial class LineColorLegendGridControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GridControl = new GridControl();
            this.GridView = new GridView();
            this.ItemColumn = new GridColumn();
            this.ColorColumn = new GridColumn();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // GridControl
            // 
            this.GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControl.Location = new System.Drawing.Point(0, 0);
            this.GridControl.MainView = this.GridView;
            this.GridControl.Name = "GridControl";
            ((DevExpress.XtraEditors.Container.EditorContainer)this.GridControl).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemColorEdit1});
            this.GridControl.Size = new System.Drawing.Size(292, 222);
            this.GridControl.TabIndex = 0;
            this.GridControl.UseDisabledStatePainter = false;
            this.GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView});
            // 
            // GridView
            // 
            this.GridView.ActiveFilterEnabled = false;
            this.GridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ItemColumn,
            this.ColorColumn});
            this.GridView.GridControl = this.GridControl;
            this.GridView.Name = "GridView";
            this.GridView.OptionsMenu.EnableColumnMenu = false;
            this.GridView.OptionsMenu.EnableFooterMenu = false;
            this.GridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.GridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.GridView.OptionsView.ShowGroupPanel = false;
            this.GridView.OptionsView.ShowIndicator = false;
            // 
            // ItemColumn
            // 
            this.ItemColumn.Caption = "Item";
            this.ItemColumn.FieldName = "Item";
            this.ItemColumn.Name = "ItemColumn";
            this.ItemColumn.OptionsColumn.AllowEdit = false;
            this.ItemColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ItemColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.ItemColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ItemColumn.OptionsColumn.AllowMove = false;
            this.ItemColumn.OptionsColumn.AllowShowHide = false;
            this.ItemColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ItemColumn.OptionsColumn.ReadOnly = true;
            this.ItemColumn.OptionsFilter.AllowAutoFilter = false;
            this.ItemColumn.OptionsFilter.AllowFilter = false;
            this.ItemColumn.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.ItemColumn.OptionsFilter.AllowInHeaderSearch = DevExpress.Utils.DefaultBoolean.False;
            this.ItemColumn.OptionsFilter.FilterBySortField = DevExpress.Utils.DefaultBoolean.False;
            this.ItemColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.ItemColumn.Visible = true;
            this.ItemColumn.VisibleIndex = 0;
            // 
            // ColorColumn
            // 
            this.ColorColumn.Caption = "Color";
            this.ColorColumn.ColumnEdit = this.repositoryItemColorEdit1;
            this.ColorColumn.FieldName = "Color";
            this.ColorColumn.Name = "ColorColumn";
            this.ColorColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ColorColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.ColorColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ColorColumn.OptionsColumn.AllowMove = false;
            this.ColorColumn.OptionsColumn.AllowShowHide = false;
            this.ColorColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColorColumn.OptionsFilter.AllowAutoFilter = false;
            this.ColorColumn.OptionsFilter.AllowFilter = false;
            this.ColorColumn.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.ColorColumn.OptionsFilter.AllowInHeaderSearch = DevExpress.Utils.DefaultBoolean.False;
            this.ColorColumn.OptionsFilter.FilterBySortField = DevExpress.Utils.DefaultBoolean.False;
            this.ColorColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.ColorColumn.Visible = true;
            this.ColorColumn.VisibleIndex = 1;
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            this.repositoryItemColorEdit1.ShowSystemColors = false;
            this.repositoryItemColorEdit1.ShowWebColors = false;
            this.repositoryItemColorEdit1.ColorChanged += ColorEdit_ColorChanged;
            // 
            // LegendGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridControl);
            this.Name = "LegendGridControl";
            this.Size = new System.Drawing.Size(292, 222);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private GridControl GridControl;
        private GridView GridView;
        private GridColumn ItemColumn;
        private GridColumn ColorColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
    }
}
