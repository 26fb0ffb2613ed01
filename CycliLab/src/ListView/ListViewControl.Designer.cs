namespace CycliLab.ListView
{
#nullable disable
    partial class ListViewControl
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

        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SerialNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ChannelIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UserColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CurrentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.PotentialColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ChargeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TemperatureColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinTemperature = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.CycleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CurrentTaskColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TimeStartColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TimeCycleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AhCycleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinTemperature)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit,
            this.repositoryItemSpinTemperature});
            this.gridControl.Size = new System.Drawing.Size(1164, 463);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.DoubleClick += new System.EventHandler(this.ColumnEdit_DoubleClick);
            // 
            // gridView
            // 
            this.gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.Gray;
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            this.gridView.AppearancePrint.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SerialNumberColumn,
            this.ChannelIdColumn,
            this.StatusColumn,
            this.TitleColumn,
            this.UserColumn,
            this.CurrentColumn,
            this.PotentialColumn,
            this.ChargeColumn,
            this.TemperatureColumn,
            this.CycleColumn,
            this.AhCycleColumn,
            this.CurrentTaskColumn,
            this.TimeStartColumn,
            this.TimeCycleColumn,
            this.TotalTimeColumn});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsPrint.AutoWidth = false;
            this.gridView.OptionsPrint.PrintVertLines = false;
            this.gridView.OptionsSelection.InvertSelection = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // SerialNumberColumn
            // 
            this.SerialNumberColumn.AppearanceCell.Options.UseTextOptions = true;
            this.SerialNumberColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.SerialNumberColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.SerialNumberColumn.AppearanceHeader.Options.UseBackColor = true;
            this.SerialNumberColumn.AppearanceHeader.Options.UseBorderColor = true;
            this.SerialNumberColumn.Caption = "Serial number";
            this.SerialNumberColumn.FieldName = "SerialNumber";
            this.SerialNumberColumn.Name = "SerialNumberColumn";
            this.SerialNumberColumn.OptionsColumn.AllowEdit = false;
            this.SerialNumberColumn.OptionsColumn.ReadOnly = true;
            this.SerialNumberColumn.Visible = true;
            this.SerialNumberColumn.VisibleIndex = 0;
            this.SerialNumberColumn.Width = 79;
            // 
            // ChannelIdColumn
            // 
            this.ChannelIdColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ChannelIdColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ChannelIdColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.ChannelIdColumn.AppearanceHeader.Options.UseBackColor = true;
            this.ChannelIdColumn.Caption = "Channel ID";
            this.ChannelIdColumn.FieldName = "ChannelId";
            this.ChannelIdColumn.Name = "ChannelIdColumn";
            this.ChannelIdColumn.OptionsColumn.AllowEdit = false;
            this.ChannelIdColumn.Visible = true;
            this.ChannelIdColumn.VisibleIndex = 1;
            // 
            // StatusColumn
            // 
            this.StatusColumn.AppearanceCell.Options.UseTextOptions = true;
            this.StatusColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.StatusColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.StatusColumn.AppearanceHeader.Options.UseBackColor = true;
            this.StatusColumn.Caption = "Status";
            this.StatusColumn.FieldName = "DeviceMeasurementStatus";
            this.StatusColumn.Name = "StatusColumn";
            this.StatusColumn.OptionsColumn.AllowEdit = false;
            this.StatusColumn.Visible = true;
            this.StatusColumn.VisibleIndex = 2;
            // 
            // TitleColumn
            // 
            this.TitleColumn.AppearanceCell.Options.UseTextOptions = true;
            this.TitleColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TitleColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.TitleColumn.AppearanceHeader.Options.UseBackColor = true;
            this.TitleColumn.Caption = "Title";
            this.TitleColumn.FieldName = "Title";
            this.TitleColumn.Name = "TitleColumn";
            this.TitleColumn.OptionsColumn.AllowEdit = false;
            this.TitleColumn.Visible = true;
            this.TitleColumn.VisibleIndex = 3;
            this.TitleColumn.Width = 100;
            // 
            // UserColumn
            // 
            this.UserColumn.AppearanceCell.Options.UseTextOptions = true;
            this.UserColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.UserColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.UserColumn.AppearanceHeader.Options.UseBackColor = true;
            this.UserColumn.Caption = "User";
            this.UserColumn.FieldName = "User";
            this.UserColumn.Name = "UserColumn";
            this.UserColumn.OptionsColumn.AllowEdit = false;
            this.UserColumn.Visible = true;
            this.UserColumn.VisibleIndex = 4;
            this.UserColumn.Width = 63;
            // 
            // CurrentColumn
            // 
            this.CurrentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.CurrentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.CurrentColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.CurrentColumn.AppearanceHeader.Options.UseBackColor = true;
            this.CurrentColumn.Caption = "Current (A)";
            this.CurrentColumn.ColumnEdit = this.repositoryItemSpinEdit;
            this.CurrentColumn.FieldName = "Current";
            this.CurrentColumn.Name = "CurrentColumn";
            this.CurrentColumn.OptionsColumn.AllowEdit = false;
            this.CurrentColumn.Visible = true;
            this.CurrentColumn.VisibleIndex = 5;
            this.CurrentColumn.Width = 64;
            // 
            // repositoryItemSpinEdit
            // 
            this.repositoryItemSpinEdit.DisplayFormat.FormatString = "0.000E00";
            this.repositoryItemSpinEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemSpinEdit.Name = "repositoryItemSpinEdit";
            this.repositoryItemSpinEdit.NullText = "--";
            // 
            // PotentialColumn
            // 
            this.PotentialColumn.AppearanceCell.Options.UseTextOptions = true;
            this.PotentialColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.PotentialColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.PotentialColumn.AppearanceHeader.Options.UseBackColor = true;
            this.PotentialColumn.Caption = "Potential (V)";
            this.PotentialColumn.ColumnEdit = this.repositoryItemSpinEdit;
            this.PotentialColumn.FieldName = "Potential";
            this.PotentialColumn.Name = "PotentialColumn";
            this.PotentialColumn.OptionsColumn.AllowEdit = false;
            this.PotentialColumn.Visible = true;
            this.PotentialColumn.VisibleIndex = 6;
            this.PotentialColumn.Width = 71;
            // 
            // ChargeColumn
            // 
            this.ChargeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ChargeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ChargeColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.ChargeColumn.AppearanceHeader.Options.UseBackColor = true;
            this.ChargeColumn.Caption = "Charge (C)";
            this.ChargeColumn.ColumnEdit = this.repositoryItemSpinEdit;
            this.ChargeColumn.FieldName = "Charge";
            this.ChargeColumn.Name = "ChargeColumn";
            this.ChargeColumn.OptionsColumn.AllowEdit = false;
            this.ChargeColumn.Visible = true;
            this.ChargeColumn.VisibleIndex = 7;
            this.ChargeColumn.Width = 64;
            // 
            // TemperatureColumn
            // 
            this.TemperatureColumn.AppearanceCell.Options.UseTextOptions = true;
            this.TemperatureColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TemperatureColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.TemperatureColumn.AppearanceHeader.Options.UseBackColor = true;
            this.TemperatureColumn.Caption = "Temperature (°C)";
            this.TemperatureColumn.ColumnEdit = this.repositoryItemSpinTemperature;
            this.TemperatureColumn.FieldName = "Temperature";
            this.TemperatureColumn.Name = "TemperatureColumn";
            this.TemperatureColumn.OptionsColumn.AllowEdit = false;
            this.TemperatureColumn.Visible = true;
            this.TemperatureColumn.VisibleIndex = 8;
            this.TemperatureColumn.Width = 94;
            // 
            // repositoryItemSpinTemperature
            // 
            this.repositoryItemSpinTemperature.AutoHeight = true;
            this.repositoryItemSpinTemperature.MaskSettings.Set("mask", "f3");
            this.repositoryItemSpinTemperature.Name = "repositoryItemSpinTemperature";
            this.repositoryItemSpinTemperature.NullText = "--";
            this.repositoryItemSpinTemperature.UseMaskAsDisplayFormat = true;
            // 
            // CycleColumn
            // 
            this.CycleColumn.AppearanceCell.Options.UseTextOptions = true;
            this.CycleColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.CycleColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.CycleColumn.AppearanceHeader.Options.UseBackColor = true;
            this.CycleColumn.Caption = "Cycle";
            this.CycleColumn.FieldName = "CurrentVsTotalCycles";
            this.CycleColumn.Name = "CycleColumn";
            this.CycleColumn.OptionsColumn.AllowEdit = false;
            this.CycleColumn.Visible = true;
            this.CycleColumn.VisibleIndex = 10;
            this.CycleColumn.Width = 44;
            // 
            // CurrentTaskColumn
            // 
            this.CurrentTaskColumn.AppearanceCell.Options.UseTextOptions = true;
            this.CurrentTaskColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.CurrentTaskColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.CurrentTaskColumn.AppearanceHeader.Options.UseBackColor = true;
            this.CurrentTaskColumn.Caption = "Task";
            this.CurrentTaskColumn.FieldName = "Task";
            this.CurrentTaskColumn.Name = "CurrentTaskColumn";
            this.CurrentTaskColumn.OptionsColumn.AllowEdit = false;
            this.CurrentTaskColumn.Visible = true;
            this.CurrentTaskColumn.VisibleIndex = 11;
            this.CurrentTaskColumn.Width = 35;
            // 
            // TimeStartColumn
            // 
            this.TimeStartColumn.AppearanceCell.Options.UseTextOptions = true;
            this.TimeStartColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TimeStartColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.TimeStartColumn.AppearanceHeader.Options.UseBackColor = true;
            this.TimeStartColumn.Caption = "t-start";
            this.TimeStartColumn.DisplayFormat.FormatString = "G";
            this.TimeStartColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.TimeStartColumn.FieldName = "TimeStart";
            this.TimeStartColumn.Name = "TimeStartColumn";
            this.TimeStartColumn.OptionsColumn.AllowEdit = false;
            this.TimeStartColumn.Visible = true;
            this.TimeStartColumn.VisibleIndex = 12;
            this.TimeStartColumn.Width = 78;
            // 
            // TimeCycleColumn
            // 
            this.TimeCycleColumn.AppearanceCell.Options.UseTextOptions = true;
            this.TimeCycleColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TimeCycleColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.TimeCycleColumn.AppearanceHeader.Options.UseBackColor = true;
            this.TimeCycleColumn.Caption = "t-cycle";
            this.TimeCycleColumn.DisplayFormat.FormatString = "c";
            this.TimeCycleColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.TimeCycleColumn.FieldName = "TimeCycleTimeSpan";
            this.TimeCycleColumn.Name = "TimeCycleColumn";
            this.TimeCycleColumn.OptionsColumn.AllowEdit = false;
            this.TimeCycleColumn.Visible = true;
            this.TimeCycleColumn.VisibleIndex = 13;
            this.TimeCycleColumn.Width = 56;
            // 
            // TotalTimeColumn
            // 
            this.TotalTimeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.TotalTimeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TotalTimeColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.TotalTimeColumn.AppearanceHeader.Options.UseBackColor = true;
            this.TotalTimeColumn.Caption = "t-total";
            this.TotalTimeColumn.DisplayFormat.FormatString = "c";
            this.TotalTimeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.TotalTimeColumn.FieldName = "TimeTotalTimeSpan";
            this.TotalTimeColumn.Name = "TotalTimeColumn";
            this.TotalTimeColumn.OptionsColumn.AllowEdit = false;
            this.TotalTimeColumn.Visible = true;
            this.TotalTimeColumn.VisibleIndex = 14;
            this.TotalTimeColumn.Width = 57;
            // 
            // AhCycleColumn
            // 
            this.AhCycleColumn.AppearanceCell.Options.UseTextOptions = true;
            this.AhCycleColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.AhCycleColumn.AppearanceHeader.BackColor = Entities.UIBuilder.ColorConstants.GarteniaBlue;
            this.AhCycleColumn.AppearanceHeader.Options.UseBackColor = true;
            this.AhCycleColumn.Caption = "Ah-cycle (Ah)";
            this.AhCycleColumn.ColumnEdit = this.repositoryItemSpinEdit;
            this.AhCycleColumn.FieldName = "AhCycle";
            this.AhCycleColumn.Name = "AhCycleColumn";
            this.AhCycleColumn.OptionsColumn.AllowEdit = false;
            this.AhCycleColumn.Visible = true;
            this.AhCycleColumn.VisibleIndex = 9;
            // 
            // ListViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "ListViewControl";
            this.Size = new System.Drawing.Size(1164, 463);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinTemperature)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn SerialNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ChannelIdColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StatusColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TitleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CurrentColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit;
        private DevExpress.XtraGrid.Columns.GridColumn PotentialColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ChargeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TemperatureColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CycleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CurrentTaskColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TimeStartColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TimeCycleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TotalTimeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn AhCycleColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinTemperature;
        private DevExpress.XtraGrid.Columns.GridColumn UserColumn;
    }
}
