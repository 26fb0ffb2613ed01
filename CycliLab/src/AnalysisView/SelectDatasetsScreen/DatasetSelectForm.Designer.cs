using DevExpress.XtraEditors.Controls;

namespace CycliLab.AnalysisView.SelectDatasetsScreen
{
    partial class DatasetSelectForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AcceptBtn = new DevExpress.XtraEditors.SimpleButton();
            this.CancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.DataSetGridController = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SelectedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositorySelectDataSet = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.SerialNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DeviceAliasColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProjectColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StartTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EndTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UserColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OpenDataFileBtn = new DevExpress.XtraEditors.SimpleButton();
            this.IndexDatabasePath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.NrOfSelectedMeasurementsLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.DataSetGridController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositorySelectDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexDatabasePath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // AcceptBtn
            // 
            this.AcceptBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.AcceptBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.AcceptBtn.Location = new System.Drawing.Point(12, 412);
            this.AcceptBtn.Name = "AcceptBtn";
            this.AcceptBtn.Size = new System.Drawing.Size(75, 23);
            this.AcceptBtn.TabIndex = 0;
            this.AcceptBtn.Text = "Accept";
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(93, 412);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "Cancel";
            // 
            // DataSetGridController
            // 
            this.DataSetGridController.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataSetGridController.Location = new System.Drawing.Point(12, 55);
            this.DataSetGridController.MainView = this.gridView1;
            this.DataSetGridController.Name = "DataSetGridController";
            this.DataSetGridController.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositorySelectDataSet});
            this.DataSetGridController.Size = new System.Drawing.Size(614, 351);
            this.DataSetGridController.TabIndex = 2;
            this.DataSetGridController.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SelectedColumn,
            this.SerialNumberColumn,
            this.DeviceAliasColumn,
            this.TitleColumn,
            this.ProjectColumn,
            this.StartTimeColumn,
            this.EndTimeColumn,
            this.UserColumn});
            this.gridView1.GridControl = this.DataSetGridController;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // SelectedColumn
            // 
            this.SelectedColumn.Caption = "Select datasets";
            this.SelectedColumn.ColumnEdit = this.repositorySelectDataSet;
            this.SelectedColumn.FieldName = "IsSelected";
            this.SelectedColumn.Name = "SelectedColumn";
            this.SelectedColumn.OptionsColumn.ShowCaption = false;
            this.SelectedColumn.Visible = true;
            this.SelectedColumn.VisibleIndex = 0;
            this.SelectedColumn.Width = 31;
            // 
            // repositorySelectDataSet
            // 
            this.repositorySelectDataSet.AutoHeight = false;
            this.repositorySelectDataSet.Name = "repositorySelectDataSet";
            this.repositorySelectDataSet.NullStyle = StyleIndeterminate.Unchecked;
            this.repositorySelectDataSet.EditValueChanged += RepositorySelectDataSet_CheckedChanged;
            // 
            // SerialNumberColumn
            // 
            this.SerialNumberColumn.Caption = "Serial number";
            this.SerialNumberColumn.FieldName = "MeasurementInfo.SerialNumber";
            this.SerialNumberColumn.Name = "SerialNumberColumn";
            this.SerialNumberColumn.OptionsColumn.AllowEdit = false;
            this.SerialNumberColumn.OptionsColumn.ReadOnly = true;
            this.SerialNumberColumn.Visible = true;
            this.SerialNumberColumn.VisibleIndex = 1;
            this.SerialNumberColumn.Width = 78;
            // 
            // DeviceAliasColumn
            // 
            this.DeviceAliasColumn.Caption = "Channel ID";
            this.DeviceAliasColumn.FieldName = "MeasurementInfo.DeviceAlias";
            this.DeviceAliasColumn.Name = "DeviceAliasColumn";
            this.DeviceAliasColumn.OptionsColumn.AllowEdit = false;
            this.DeviceAliasColumn.OptionsColumn.ReadOnly = true;
            this.DeviceAliasColumn.Visible = true;
            this.DeviceAliasColumn.VisibleIndex = 2;
            this.DeviceAliasColumn.Width = 78;
            // 
            // TitleColumn
            // 
            this.TitleColumn.Caption = "Title";
            this.TitleColumn.FieldName = "MeasurementInfo.Title";
            this.TitleColumn.Name = "TitleColumn";
            this.TitleColumn.OptionsColumn.AllowEdit = false;
            this.TitleColumn.OptionsColumn.ReadOnly = true;
            this.TitleColumn.Visible = true;
            this.TitleColumn.VisibleIndex = 3;
            // 
            // ProjectColumn
            // 
            this.ProjectColumn.Caption = "Project";
            this.ProjectColumn.FieldName = "MeasurementInfo.Project";
            this.ProjectColumn.Name = "ProjectColumn";
            this.ProjectColumn.OptionsColumn.AllowEdit = false;
            this.ProjectColumn.OptionsColumn.ReadOnly = true;
            this.ProjectColumn.Visible = true;
            this.ProjectColumn.VisibleIndex = 5;
            this.ProjectColumn.Width = 89;
            // 
            // StartTimeColumn
            // 
            this.StartTimeColumn.Caption = "Start time";
            this.StartTimeColumn.DisplayFormat.FormatString = "G";
            this.StartTimeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StartTimeColumn.FieldName = "MeasurementInfo.StartTime";
            this.StartTimeColumn.Name = "StartTimeColumn";
            this.StartTimeColumn.OptionsColumn.AllowEdit = false;
            this.StartTimeColumn.OptionsColumn.ReadOnly = true;
            this.StartTimeColumn.Visible = true;
            this.StartTimeColumn.VisibleIndex = 6;
            this.StartTimeColumn.Width = 78;
            // 
            // EndTimeColumn
            // 
            this.EndTimeColumn.Caption = "End time";
            this.EndTimeColumn.DisplayFormat.FormatString = "G";
            this.EndTimeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndTimeColumn.FieldName = "MeasurementInfo.EndTime";
            this.EndTimeColumn.Name = "EndTimeColumn";
            this.EndTimeColumn.OptionsColumn.AllowEdit = false;
            this.EndTimeColumn.OptionsColumn.ReadOnly = true;
            this.EndTimeColumn.Visible = true;
            this.EndTimeColumn.VisibleIndex = 7;
            this.EndTimeColumn.Width = 78;
            // 
            // UserColumn
            // 
            this.UserColumn.Caption = "User";
            this.UserColumn.FieldName = "MeasurementInfo.User";
            this.UserColumn.Name = "UserColumn";
            this.UserColumn.OptionsColumn.AllowEdit = false;
            this.UserColumn.Visible = true;
            this.UserColumn.VisibleIndex = 4;
            // 
            // OpenDataFileBtn
            // 
            this.OpenDataFileBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.OpenDataFileBtn.Location = new System.Drawing.Point(551, 16);
            this.OpenDataFileBtn.Name = "OpenDataFileBtn";
            this.OpenDataFileBtn.Size = new System.Drawing.Size(75, 23);
            this.OpenDataFileBtn.TabIndex = 3;
            this.OpenDataFileBtn.Text = "Browse";
            this.OpenDataFileBtn.Click += new System.EventHandler(this.OpenDataFileBtn_Click);
            // 
            // IndexDatabasePath
            // 
            this.IndexDatabasePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.IndexDatabasePath.Location = new System.Drawing.Point(160, 18);
            this.IndexDatabasePath.Name = "IndexDatabasePath";
            this.IndexDatabasePath.Size = new System.Drawing.Size(385, 20);
            this.IndexDatabasePath.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 21);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(130, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Folder with measurements:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(12, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(170, 13);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "Please add the measurement folder";
            // 
            // NrOfSelectedMeasurementsLabel
            // 
            this.NrOfSelectedMeasurementsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NrOfSelectedMeasurementsLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.NrOfSelectedMeasurementsLabel.Appearance.Options.UseFont = true;
            this.NrOfSelectedMeasurementsLabel.Location = new System.Drawing.Point(502, 417);
            this.NrOfSelectedMeasurementsLabel.Name = "NrOfSelectedMeasurementsLabel";
            this.NrOfSelectedMeasurementsLabel.Size = new System.Drawing.Size(124, 13);
            this.NrOfSelectedMeasurementsLabel.TabIndex = 7;
            this.NrOfSelectedMeasurementsLabel.Text = "0 measurements selected";
            // 
            // DatasetSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 444);
            this.Controls.Add(this.NrOfSelectedMeasurementsLabel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.IndexDatabasePath);
            this.Controls.Add(this.OpenDataFileBtn);
            this.Controls.Add(this.DataSetGridController);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.AcceptBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 480);
            this.Name = "DatasetSelectForm";
            this.ShowIcon = false;
            this.Text = "Select Data";
            ((System.ComponentModel.ISupportInitialize)(this.DataSetGridController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositorySelectDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexDatabasePath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton AcceptBtn;
        private DevExpress.XtraEditors.SimpleButton CancelBtn;
        private DevExpress.XtraGrid.GridControl DataSetGridController;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton OpenDataFileBtn;
        private DevExpress.XtraEditors.TextEdit IndexDatabasePath;
        private DevExpress.XtraGrid.Columns.GridColumn SelectedColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TitleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn UserColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StartTimeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EndTimeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SerialNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DeviceAliasColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositorySelectDataSet;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectColumn;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl NrOfSelectedMeasurementsLabel;
    }
}
