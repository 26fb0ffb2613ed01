namespace Entities.UIBuilder.DataGridSystem
{
    partial class GarteniaDataGrid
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
            this.gridController = new DevExpress.XtraGrid.GridControl();
            this.MainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Index = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ValueInput = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TimeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridController
            // 
            this.gridController.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridController.Location = new System.Drawing.Point(0, 0);
            this.gridController.MainView = this.MainGridView;
            this.gridController.Name = "gridController";
            this.gridController.Size = new System.Drawing.Size(295, 240);
            this.gridController.TabIndex = 0;
            this.gridController.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.MainGridView});
            // 
            // MainGridView
            // 
            this.MainGridView.ActiveFilterEnabled = false;
            this.MainGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Transparent;
            this.MainGridView.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.Transparent;
            this.MainGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.MainGridView.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.MainGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Index,
            this.ValueInput,
            this.TimeValue});
            this.MainGridView.GridControl = this.gridController;
            this.MainGridView.Name = "MainGridView";
            this.MainGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.MainGridView.OptionsView.ShowGroupPanel = false;
            this.MainGridView.OptionsView.ShowIndicator = false;
            // 
            // Index
            // 
            this.Index.Caption = "Index";
            this.Index.FieldName = "Index";
            this.Index.Name = "Index";
            this.Index.OptionsColumn.AllowEdit = false;
            this.Index.OptionsColumn.ReadOnly = true;
            this.Index.OptionsColumn.ShowCaption = false;
            this.Index.OptionsFilter.AllowAutoFilter = false;
            this.Index.OptionsFilter.AllowFilter = false;
            this.Index.Visible = true;
            this.Index.VisibleIndex = 0;
            this.Index.Width = 46;
            // 
            // ValueInput
            // 
            this.ValueInput.Caption = "E /V";
            this.ValueInput.FieldName = "ValueInput";
            this.ValueInput.Name = "ValueInput";
            this.ValueInput.OptionsFilter.AllowAutoFilter = false;
            this.ValueInput.OptionsFilter.AllowFilter = false;
            this.ValueInput.Visible = true;
            this.ValueInput.VisibleIndex = 1;
            this.ValueInput.Width = 122;
            // 
            // TimeValue
            // 
            this.TimeValue.Caption = "Time /s ";
            this.TimeValue.FieldName = "TimeValue";
            this.TimeValue.Name = "TimeValue";
            this.TimeValue.OptionsFilter.AllowAutoFilter = false;
            this.TimeValue.OptionsFilter.AllowFilter = false;
            this.TimeValue.Visible = true;
            this.TimeValue.VisibleIndex = 2;
            this.TimeValue.Width = 125;
            // 
            // GarteniaDataGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridController);
            this.Name = "DataGrid";
            this.Size = new System.Drawing.Size(295, 240);
            ((System.ComponentModel.ISupportInitialize)(this.gridController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridController;
        private DevExpress.XtraGrid.Columns.GridColumn Index;
        private DevExpress.XtraGrid.Columns.GridColumn ValueInput;
        private DevExpress.XtraGrid.Columns.GridColumn TimeValue;
        public DevExpress.XtraGrid.Views.Grid.GridView MainGridView;
    }
}
