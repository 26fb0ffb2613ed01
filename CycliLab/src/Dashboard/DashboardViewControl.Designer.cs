namespace CycliLab.Dashboard;

partial class DashboardViewControl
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
        LiveStatusGridControl = new DevExpress.XtraGrid.GridControl();
        LayoutView = new DevExpress.XtraGrid.Views.Layout.LayoutView();
        SerialNumberColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        ChannelIdColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        StatusColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        TitleColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        UserColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        CurrentValueColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        repositoryItemSpinEditStandardFloat = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        CurrentUnitColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        PotentialValueColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        PotentialUnitColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        ChargeValueColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        ChargeUnitColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        TemperatureColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        repositoryItemSpinEditTemperature = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        TemperatureUnitColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        AhCycleColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        AhCycleUnitColum = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        TimeCycleColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        TimeTotalColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        TimeStartColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        CyclesColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        TaskColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
        layoutViewField2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField4 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField5 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn7 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1_2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1_4 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1_5 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1_6 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn2_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1_7 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn3_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1_8 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1_9 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1_3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField6 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        layoutViewField_layoutViewColumn1_10 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        item1 = new DevExpress.XtraLayout.EmptySpaceItem();
        item2 = new DevExpress.XtraLayout.EmptySpaceItem();
        item3 = new DevExpress.XtraLayout.EmptySpaceItem();
        item4 = new DevExpress.XtraLayout.EmptySpaceItem();
        item5 = new DevExpress.XtraLayout.EmptySpaceItem();
        item6 = new DevExpress.XtraLayout.EmptySpaceItem();
        item7 = new DevExpress.XtraLayout.EmptySpaceItem();
        ((System.ComponentModel.ISupportInitialize)LiveStatusGridControl).BeginInit();
        ((System.ComponentModel.ISupportInitialize)LayoutView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEditStandardFloat).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEditTemperature).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewCard1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn2_1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn3_1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_10).BeginInit();
        ((System.ComponentModel.ISupportInitialize)item1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)item2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)item3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)item4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)item5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)item6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)item7).BeginInit();
        SuspendLayout();
        // 
        // LiveStatusGridControl
        // 
        LiveStatusGridControl.DataSource = typeof(Entities.MeasurementData.MeasurementObjects.DeviceLiveStatus);
        LiveStatusGridControl.Dock = DockStyle.Fill;
        LiveStatusGridControl.Location = new Point(0, 0);
        LiveStatusGridControl.MainView = LayoutView;
        LiveStatusGridControl.Name = "LiveStatusGridControl";
        LiveStatusGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemSpinEditStandardFloat, repositoryItemSpinEditTemperature });
        LiveStatusGridControl.Size = new Size(769, 636);
        LiveStatusGridControl.TabIndex = 1;
        LiveStatusGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { LayoutView });
        // 
        // LayoutView
        // 
        LayoutView.Appearance.Card.BackColor = Color.FromArgb(255, 224, 192);
        LayoutView.Appearance.Card.BorderColor = Color.Red;
        LayoutView.Appearance.Card.ForeColor = Color.White;
        LayoutView.Appearance.Card.Options.UseBackColor = true;
        LayoutView.Appearance.Card.Options.UseBorderColor = true;
        LayoutView.Appearance.Card.Options.UseForeColor = true;
        LayoutView.Appearance.FieldValue.Options.UseTextOptions = true;
        LayoutView.Appearance.FieldValue.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        LayoutView.AppearancePrint.Card.BorderColor = Color.FromArgb(0, 192, 0);
        LayoutView.AppearancePrint.Card.Options.UseBorderColor = true;
        LayoutView.CardCaptionFormat = "{ChannelId}";
        LayoutView.CardHorzInterval = 11;
        LayoutView.CardMinSize = new Size(220, 100);
        LayoutView.CardVertInterval = 5;
        LayoutView.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] { SerialNumberColumn, ChannelIdColumn, StatusColumn, TitleColumn, UserColumn, CurrentValueColumn, CurrentUnitColumn, PotentialValueColumn, PotentialUnitColumn, ChargeValueColumn, ChargeUnitColumn, TemperatureColumn, TemperatureUnitColumn, AhCycleColumn, AhCycleUnitColum, TimeCycleColumn, TimeTotalColumn, TimeStartColumn, CyclesColumn, TaskColumn });
        LayoutView.GridControl = LiveStatusGridControl;
        LayoutView.Name = "LayoutView";
        LayoutView.OptionsBehavior.AllowRuntimeCustomization = false;
        LayoutView.OptionsBehavior.AllowSwitchViewModes = false;
        LayoutView.OptionsHeaderPanel.EnableCarouselModeButton = false;
        LayoutView.OptionsHeaderPanel.EnableColumnModeButton = false;
        LayoutView.OptionsHeaderPanel.EnableCustomizeButton = false;
        LayoutView.OptionsHeaderPanel.EnableMultiColumnModeButton = false;
        LayoutView.OptionsHeaderPanel.EnableMultiRowModeButton = false;
        LayoutView.OptionsHeaderPanel.EnablePanButton = false;
        LayoutView.OptionsHeaderPanel.EnableRowModeButton = false;
        LayoutView.OptionsHeaderPanel.EnableSingleModeButton = false;
        LayoutView.OptionsHeaderPanel.ShowCarouselModeButton = false;
        LayoutView.OptionsHeaderPanel.ShowColumnModeButton = false;
        LayoutView.OptionsHeaderPanel.ShowCustomizeButton = false;
        LayoutView.OptionsHeaderPanel.ShowMultiColumnModeButton = false;
        LayoutView.OptionsHeaderPanel.ShowMultiRowModeButton = false;
        LayoutView.OptionsHeaderPanel.ShowPanButton = false;
        LayoutView.OptionsHeaderPanel.ShowRowModeButton = false;
        LayoutView.OptionsHeaderPanel.ShowSingleModeButton = false;
        LayoutView.OptionsItemText.TextToControlDistance = 8;
        LayoutView.OptionsView.CardsAlignment = DevExpress.XtraGrid.Views.Layout.CardsAlignment.Near;
        LayoutView.OptionsView.ShowHeaderPanel = false;
        LayoutView.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.MultiRow;
        LayoutView.TemplateCard = layoutViewCard1;
        LayoutView.CustomCardStyle += CustomCardStyle;
        LayoutView.CustomFieldValueStyle += CustomFieldValueStyle;
        LayoutView.DoubleClick += DoubleClickStatus_LayoutView;
        // 
        // SerialNumberColumn
        // 
        SerialNumberColumn.Caption = "Serial number";
        SerialNumberColumn.FieldName = "SerialNumber";
        SerialNumberColumn.LayoutViewField = layoutViewField_layoutViewColumn1_2;
        SerialNumberColumn.Name = "SerialNumberColumn";
        SerialNumberColumn.OptionsColumn.AllowEdit = false;
        // 
        // ChannelIdColumn
        // 
        ChannelIdColumn.Caption = "Channel Id";
        ChannelIdColumn.FieldName = "ChannelId";
        ChannelIdColumn.LayoutViewField = layoutViewField_layoutViewColumn1_8;
        ChannelIdColumn.Name = "ChannelIdColumn";
        ChannelIdColumn.OptionsColumn.AllowEdit = false;
        // 
        // StatusColumn
        // 
        StatusColumn.Caption = "Status";
        StatusColumn.FieldName = "DeviceMeasurementStatus";
        StatusColumn.LayoutViewField = layoutViewField2;
        StatusColumn.Name = "StatusColumn";
        StatusColumn.OptionsColumn.AllowEdit = false;
        // 
        // TitleColumn
        // 
        TitleColumn.Caption = "Title";
        TitleColumn.FieldName = "Title";
        TitleColumn.LayoutViewField = layoutViewField_layoutViewColumn1_4;
        TitleColumn.Name = "TitleColumn";
        TitleColumn.OptionsColumn.AllowEdit = false;
        // 
        // UserColumn
        // 
        UserColumn.Caption = "User";
        UserColumn.FieldName = "User";
        UserColumn.LayoutViewField = layoutViewField_layoutViewColumn1_10;
        UserColumn.Name = "UserColumn";
        UserColumn.OptionsColumn.AllowEdit = false;
        // 
        // CurrentValueColumn
        // 
        CurrentValueColumn.Caption = "I";
        CurrentValueColumn.ColumnEdit = repositoryItemSpinEditStandardFloat;
        CurrentValueColumn.FieldName = "Current";
        CurrentValueColumn.LayoutViewField = layoutViewField3;
        CurrentValueColumn.Name = "CurrentValueColumn";
        CurrentValueColumn.OptionsColumn.AllowEdit = false;
        CurrentValueColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
        // 
        // repositoryItemSpinEditStandardFloat
        // 
        repositoryItemSpinEditStandardFloat.DisplayFormat.FormatString = "0.000E00";
        repositoryItemSpinEditStandardFloat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        repositoryItemSpinEditStandardFloat.Name = "repositoryItemSpinEditStandardFloat";
        repositoryItemSpinEditStandardFloat.NullText = "--";
        // 
        // CurrentUnitColumn
        // 
        CurrentUnitColumn.FieldName = "CurrentUnit";
        CurrentUnitColumn.LayoutViewField = layoutViewField_layoutViewColumn7;
        CurrentUnitColumn.Name = "CurrentUnitColumn";
        CurrentUnitColumn.OptionsColumn.AllowEdit = false;
        CurrentUnitColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        CurrentUnitColumn.OptionsColumn.AllowIncrementalSearch = false;
        CurrentUnitColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        CurrentUnitColumn.OptionsColumn.AllowMove = false;
        CurrentUnitColumn.OptionsColumn.AllowSize = false;
        CurrentUnitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        CurrentUnitColumn.OptionsColumn.FixedWidth = true;
        CurrentUnitColumn.OptionsColumn.ReadOnly = true;
        CurrentUnitColumn.OptionsColumn.ShowCaption = false;
        CurrentUnitColumn.OptionsColumn.ShowInCustomizationForm = false;
        CurrentUnitColumn.OptionsColumn.ShowInExpressionEditor = false;
        CurrentUnitColumn.OptionsColumn.TabStop = false;
        CurrentUnitColumn.OptionsFilter.AllowAutoFilter = false;
        CurrentUnitColumn.OptionsFilter.AllowFilter = false;
        // 
        // PotentialValueColumn
        // 
        PotentialValueColumn.Caption = "E";
        PotentialValueColumn.ColumnEdit = repositoryItemSpinEditStandardFloat;
        PotentialValueColumn.FieldName = "Potential";
        PotentialValueColumn.LayoutViewField = layoutViewField4;
        PotentialValueColumn.Name = "PotentialValueColumn";
        PotentialValueColumn.OptionsColumn.AllowEdit = false;
        PotentialValueColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
        // 
        // PotentialUnitColumn
        // 
        PotentialUnitColumn.FieldName = "PotentialUnit";
        PotentialUnitColumn.LayoutViewField = layoutViewField_layoutViewColumn1;
        PotentialUnitColumn.Name = "PotentialUnitColumn";
        PotentialUnitColumn.OptionsColumn.AllowEdit = false;
        PotentialUnitColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        PotentialUnitColumn.OptionsColumn.AllowIncrementalSearch = false;
        PotentialUnitColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        PotentialUnitColumn.OptionsColumn.AllowMove = false;
        PotentialUnitColumn.OptionsColumn.AllowSize = false;
        PotentialUnitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        PotentialUnitColumn.OptionsColumn.FixedWidth = true;
        PotentialUnitColumn.OptionsColumn.ReadOnly = true;
        PotentialUnitColumn.OptionsColumn.ShowCaption = false;
        PotentialUnitColumn.OptionsColumn.ShowInCustomizationForm = false;
        PotentialUnitColumn.OptionsColumn.ShowInExpressionEditor = false;
        PotentialUnitColumn.OptionsColumn.TabStop = false;
        PotentialUnitColumn.OptionsFilter.AllowAutoFilter = false;
        PotentialUnitColumn.OptionsFilter.AllowFilter = false;
        // 
        // ChargeValueColumn
        // 
        ChargeValueColumn.Caption = "Q";
        ChargeValueColumn.ColumnEdit = repositoryItemSpinEditStandardFloat;
        ChargeValueColumn.FieldName = "Charge";
        ChargeValueColumn.LayoutViewField = layoutViewField5;
        ChargeValueColumn.Name = "ChargeValueColumn";
        ChargeValueColumn.OptionsColumn.AllowEdit = false;
        ChargeValueColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
        // 
        // ChargeUnitColumn
        // 
        ChargeUnitColumn.Caption = "layoutViewColumn1";
        ChargeUnitColumn.FieldName = "ChargeUnit";
        ChargeUnitColumn.LayoutViewField = layoutViewField_layoutViewColumn1_1;
        ChargeUnitColumn.Name = "ChargeUnitColumn";
        ChargeUnitColumn.OptionsColumn.AllowEdit = false;
        ChargeUnitColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        ChargeUnitColumn.OptionsColumn.AllowIncrementalSearch = false;
        ChargeUnitColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        ChargeUnitColumn.OptionsColumn.AllowMove = false;
        ChargeUnitColumn.OptionsColumn.AllowSize = false;
        ChargeUnitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        ChargeUnitColumn.OptionsColumn.FixedWidth = true;
        ChargeUnitColumn.OptionsColumn.ReadOnly = true;
        ChargeUnitColumn.OptionsColumn.ShowCaption = false;
        ChargeUnitColumn.OptionsColumn.ShowInCustomizationForm = false;
        ChargeUnitColumn.OptionsColumn.ShowInExpressionEditor = false;
        ChargeUnitColumn.OptionsColumn.TabStop = false;
        ChargeUnitColumn.OptionsFilter.AllowAutoFilter = false;
        ChargeUnitColumn.OptionsFilter.AllowFilter = false;
        // 
        // TemperatureColumn
        // 
        TemperatureColumn.Caption = "T";
        TemperatureColumn.ColumnEdit = repositoryItemSpinEditTemperature;
        TemperatureColumn.CustomizationCaption = "Temperature";
        TemperatureColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        TemperatureColumn.FieldName = "Temperature";
        TemperatureColumn.LayoutViewField = layoutViewField_layoutViewColumn1_5;
        TemperatureColumn.Name = "TemperatureColumn";
        TemperatureColumn.OptionsColumn.AllowEdit = false;
        TemperatureColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
        // 
        // repositoryItemSpinEditTemperature
        // 
        repositoryItemSpinEditTemperature.MaskSettings.Set("mask", "f3");
        repositoryItemSpinEditTemperature.Name = "repositoryItemSpinEditTemperature";
        repositoryItemSpinEditTemperature.NullText = "--";
        repositoryItemSpinEditTemperature.UseMaskAsDisplayFormat = true;
        // 
        // TemperatureUnitColumn
        // 
        TemperatureUnitColumn.Caption = "TemperatureUnit";
        TemperatureUnitColumn.FieldName = "TemperatureUnit";
        TemperatureUnitColumn.LayoutViewField = layoutViewField_layoutViewColumn1_6;
        TemperatureUnitColumn.Name = "TemperatureUnitColumn";
        TemperatureUnitColumn.OptionsColumn.AllowEdit = false;
        TemperatureUnitColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        TemperatureUnitColumn.OptionsColumn.AllowIncrementalSearch = false;
        TemperatureUnitColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        TemperatureUnitColumn.OptionsColumn.AllowMove = false;
        TemperatureUnitColumn.OptionsColumn.AllowSize = false;
        TemperatureUnitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        TemperatureUnitColumn.OptionsColumn.FixedWidth = true;
        TemperatureUnitColumn.OptionsColumn.ReadOnly = true;
        TemperatureUnitColumn.OptionsColumn.ShowCaption = false;
        TemperatureUnitColumn.OptionsColumn.ShowInCustomizationForm = false;
        TemperatureUnitColumn.OptionsColumn.ShowInExpressionEditor = false;
        TemperatureUnitColumn.OptionsColumn.TabStop = false;
        TemperatureUnitColumn.OptionsFilter.AllowAutoFilter = false;
        TemperatureUnitColumn.OptionsFilter.AllowFilter = false;
        // 
        // AhCycleColumn
        // 
        AhCycleColumn.Caption = "Ah-cycle";
        AhCycleColumn.ColumnEdit = repositoryItemSpinEditStandardFloat;
        AhCycleColumn.FieldName = "AhCycle";
        AhCycleColumn.LayoutViewField = layoutViewField_layoutViewColumn2_1;
        AhCycleColumn.Name = "AhCycleColumn";
        AhCycleColumn.OptionsColumn.AllowEdit = false;
        // 
        // AhCycleUnitColum
        // 
        AhCycleUnitColum.Caption = "AhCycleUnit";
        AhCycleUnitColum.FieldName = "AhCycleUnit";
        AhCycleUnitColum.LayoutViewField = layoutViewField_layoutViewColumn1_7;
        AhCycleUnitColum.Name = "AhCycleUnitColum";
        AhCycleUnitColum.OptionsColumn.AllowEdit = false;
        AhCycleUnitColum.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        AhCycleUnitColum.OptionsColumn.AllowIncrementalSearch = false;
        AhCycleUnitColum.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
        AhCycleUnitColum.OptionsColumn.AllowMove = false;
        AhCycleUnitColum.OptionsColumn.AllowSize = false;
        AhCycleUnitColum.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        AhCycleUnitColum.OptionsColumn.FixedWidth = true;
        AhCycleUnitColum.OptionsColumn.ReadOnly = true;
        AhCycleUnitColum.OptionsColumn.ShowCaption = false;
        AhCycleUnitColum.OptionsColumn.ShowInCustomizationForm = false;
        AhCycleUnitColum.OptionsColumn.ShowInExpressionEditor = false;
        AhCycleUnitColum.OptionsColumn.TabStop = false;
        AhCycleUnitColum.OptionsFilter.AllowAutoFilter = false;
        AhCycleUnitColum.OptionsFilter.AllowFilter = false;
        // 
        // TimeCycleColumn
        // 
        TimeCycleColumn.Caption = "t-cycle";
        TimeCycleColumn.DisplayFormat.FormatString = "c";
        TimeCycleColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        TimeCycleColumn.FieldName = "TimeCycleTimeSpan";
        TimeCycleColumn.LayoutViewField = layoutViewField_layoutViewColumn3_1;
        TimeCycleColumn.Name = "TimeCycleColumn";
        TimeCycleColumn.OptionsColumn.AllowEdit = false;
        // 
        // TimeTotalColumn
        // 
        TimeTotalColumn.Caption = "t-total";
        TimeTotalColumn.DisplayFormat.FormatString = "c";
        TimeTotalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        TimeTotalColumn.FieldName = "TimeTotalTimeSpan";
        TimeTotalColumn.LayoutViewField = layoutViewField_layoutViewColumn2;
        TimeTotalColumn.Name = "TimeTotalColumn";
        TimeTotalColumn.OptionsColumn.AllowEdit = false;
        // 
        // TimeStartColumn
        // 
        TimeStartColumn.Caption = "t-start";
        TimeStartColumn.DisplayFormat.FormatString = "G";
        TimeStartColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        TimeStartColumn.FieldName = "TimeStart";
        TimeStartColumn.LayoutViewField = layoutViewField_layoutViewColumn1_9;
        TimeStartColumn.Name = "TimeStartColumn";
        TimeStartColumn.OptionsColumn.AllowEdit = false;
        // 
        // CyclesColumn
        // 
        CyclesColumn.Caption = "Cycles";
        CyclesColumn.FieldName = "CurrentVsTotalCycles";
        CyclesColumn.LayoutViewField = layoutViewField6;
        CyclesColumn.Name = "CyclesColumn";
        CyclesColumn.OptionsColumn.AllowEdit = false;
        // 
        // TaskColumn
        // 
        TaskColumn.Caption = "Task";
        TaskColumn.FieldName = "Task";
        TaskColumn.LayoutViewField = layoutViewField_layoutViewColumn1_3;
        TaskColumn.Name = "TaskColumn";
        TaskColumn.OptionsColumn.AllowEdit = false;
        TaskColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
        // 
        // layoutViewCard1
        // 
        layoutViewCard1.CustomizationFormText = "TemplateCard";
        layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
        layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutViewField2, layoutViewField3, layoutViewField4, layoutViewField5, layoutViewField_layoutViewColumn7, layoutViewField_layoutViewColumn1, layoutViewField_layoutViewColumn1_1, layoutViewField_layoutViewColumn1_2, layoutViewField_layoutViewColumn1_4, layoutViewField_layoutViewColumn2, layoutViewField_layoutViewColumn1_5, layoutViewField_layoutViewColumn1_6, layoutViewField_layoutViewColumn2_1, layoutViewField_layoutViewColumn1_7, layoutViewField_layoutViewColumn3_1, layoutViewField_layoutViewColumn1_8, layoutViewField_layoutViewColumn1_9, layoutViewField_layoutViewColumn1_3, layoutViewField6, layoutViewField_layoutViewColumn1_10, item1, item2, item3, item4, item5, item6, item7 });
        layoutViewCard1.Name = "layoutViewCard1";
        layoutViewCard1.OptionsItemText.TextToControlDistance = 8;
        layoutViewCard1.Text = "TemplateCard";
        layoutViewCard1.TextLocation = DevExpress.Utils.Locations.Default;
        // 
        // layoutViewField2
        // 
        layoutViewField2.EditorPreferredWidth = 217;
        layoutViewField2.Location = new Point(0, 48);
        layoutViewField2.Name = "layoutViewField2";
        layoutViewField2.Size = new Size(223, 24);
        layoutViewField2.TextVisible = false;
        // 
        // layoutViewField3
        // 
        layoutViewField3.EditorPreferredWidth = 119;
        layoutViewField3.Location = new Point(0, 120);
        layoutViewField3.Name = "layoutViewField3";
        layoutViewField3.Size = new Size(178, 24);
        layoutViewField3.TextSize = new Size(45, 13);
        // 
        // layoutViewField4
        // 
        layoutViewField4.EditorPreferredWidth = 119;
        layoutViewField4.Location = new Point(0, 144);
        layoutViewField4.Name = "layoutViewField4";
        layoutViewField4.Size = new Size(178, 24);
        layoutViewField4.TextSize = new Size(45, 13);
        // 
        // layoutViewField5
        // 
        layoutViewField5.EditorPreferredWidth = 119;
        layoutViewField5.Location = new Point(0, 168);
        layoutViewField5.Name = "layoutViewField5";
        layoutViewField5.Size = new Size(178, 24);
        layoutViewField5.TextSize = new Size(45, 13);
        // 
        // layoutViewField_layoutViewColumn7
        // 
        layoutViewField_layoutViewColumn7.EditorPreferredWidth = 41;
        layoutViewField_layoutViewColumn7.Location = new Point(178, 120);
        layoutViewField_layoutViewColumn7.Name = "layoutViewField_layoutViewColumn7";
        layoutViewField_layoutViewColumn7.Size = new Size(45, 24);
        layoutViewField_layoutViewColumn7.TextVisible = false;
        // 
        // layoutViewField_layoutViewColumn1
        // 
        layoutViewField_layoutViewColumn1.EditorPreferredWidth = 41;
        layoutViewField_layoutViewColumn1.Location = new Point(178, 144);
        layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
        layoutViewField_layoutViewColumn1.Size = new Size(45, 24);
        layoutViewField_layoutViewColumn1.TextVisible = false;
        // 
        // layoutViewField_layoutViewColumn1_1
        // 
        layoutViewField_layoutViewColumn1_1.EditorPreferredWidth = 41;
        layoutViewField_layoutViewColumn1_1.Location = new Point(178, 168);
        layoutViewField_layoutViewColumn1_1.Name = "layoutViewField_layoutViewColumn1_1";
        layoutViewField_layoutViewColumn1_1.Size = new Size(45, 24);
        layoutViewField_layoutViewColumn1_1.TextVisible = false;
        // 
        // layoutViewField_layoutViewColumn1_2
        // 
        layoutViewField_layoutViewColumn1_2.EditorPreferredWidth = 217;
        layoutViewField_layoutViewColumn1_2.Location = new Point(0, 0);
        layoutViewField_layoutViewColumn1_2.Name = "layoutViewField_layoutViewColumn1_2";
        layoutViewField_layoutViewColumn1_2.Size = new Size(223, 24);
        layoutViewField_layoutViewColumn1_2.TextVisible = false;
        // 
        // layoutViewField_layoutViewColumn1_4
        // 
        layoutViewField_layoutViewColumn1_4.EditorPreferredWidth = 119;
        layoutViewField_layoutViewColumn1_4.Location = new Point(0, 72);
        layoutViewField_layoutViewColumn1_4.Name = "layoutViewField_layoutViewColumn1_4";
        layoutViewField_layoutViewColumn1_4.Size = new Size(178, 24);
        layoutViewField_layoutViewColumn1_4.TextSize = new Size(45, 13);
        // 
        // layoutViewField_layoutViewColumn2
        // 
        layoutViewField_layoutViewColumn2.EditorPreferredWidth = 119;
        layoutViewField_layoutViewColumn2.Location = new Point(0, 312);
        layoutViewField_layoutViewColumn2.Name = "layoutViewField_layoutViewColumn2";
        layoutViewField_layoutViewColumn2.Size = new Size(178, 24);
        layoutViewField_layoutViewColumn2.TextSize = new Size(45, 13);
        // 
        // layoutViewField_layoutViewColumn1_5
        // 
        layoutViewField_layoutViewColumn1_5.EditorPreferredWidth = 119;
        layoutViewField_layoutViewColumn1_5.Location = new Point(0, 192);
        layoutViewField_layoutViewColumn1_5.Name = "layoutViewField_layoutViewColumn1_5";
        layoutViewField_layoutViewColumn1_5.Size = new Size(178, 24);
        layoutViewField_layoutViewColumn1_5.TextSize = new Size(45, 13);
        // 
        // layoutViewField_layoutViewColumn1_6
        // 
        layoutViewField_layoutViewColumn1_6.EditorPreferredWidth = 41;
        layoutViewField_layoutViewColumn1_6.Location = new Point(178, 192);
        layoutViewField_layoutViewColumn1_6.Name = "layoutViewField_layoutViewColumn1_6";
        layoutViewField_layoutViewColumn1_6.Size = new Size(45, 24);
        layoutViewField_layoutViewColumn1_6.TextVisible = false;
        // 
        // layoutViewField_layoutViewColumn2_1
        // 
        layoutViewField_layoutViewColumn2_1.EditorPreferredWidth = 119;
        layoutViewField_layoutViewColumn2_1.Location = new Point(0, 216);
        layoutViewField_layoutViewColumn2_1.Name = "layoutViewField_layoutViewColumn2_1";
        layoutViewField_layoutViewColumn2_1.Size = new Size(178, 24);
        layoutViewField_layoutViewColumn2_1.TextSize = new Size(45, 13);
        // 
        // layoutViewField_layoutViewColumn1_7
        // 
        layoutViewField_layoutViewColumn1_7.EditorPreferredWidth = 41;
        layoutViewField_layoutViewColumn1_7.Location = new Point(178, 216);
        layoutViewField_layoutViewColumn1_7.Name = "layoutViewField_layoutViewColumn1_7";
        layoutViewField_layoutViewColumn1_7.Size = new Size(45, 24);
        layoutViewField_layoutViewColumn1_7.TextVisible = false;
        // 
        // layoutViewField_layoutViewColumn3_1
        // 
        layoutViewField_layoutViewColumn3_1.EditorPreferredWidth = 119;
        layoutViewField_layoutViewColumn3_1.Location = new Point(0, 288);
        layoutViewField_layoutViewColumn3_1.Name = "layoutViewField_layoutViewColumn3_1";
        layoutViewField_layoutViewColumn3_1.Size = new Size(178, 24);
        layoutViewField_layoutViewColumn3_1.TextSize = new Size(45, 13);
        // 
        // layoutViewField_layoutViewColumn1_8
        // 
        layoutViewField_layoutViewColumn1_8.EditorPreferredWidth = 217;
        layoutViewField_layoutViewColumn1_8.Location = new Point(0, 24);
        layoutViewField_layoutViewColumn1_8.Name = "layoutViewField_layoutViewColumn1_8";
        layoutViewField_layoutViewColumn1_8.Size = new Size(223, 24);
        layoutViewField_layoutViewColumn1_8.TextVisible = false;
        // 
        // layoutViewField_layoutViewColumn1_9
        // 
        layoutViewField_layoutViewColumn1_9.EditorPreferredWidth = 119;
        layoutViewField_layoutViewColumn1_9.Location = new Point(0, 336);
        layoutViewField_layoutViewColumn1_9.Name = "layoutViewField_layoutViewColumn1_9";
        layoutViewField_layoutViewColumn1_9.Size = new Size(178, 24);
        layoutViewField_layoutViewColumn1_9.TextSize = new Size(45, 13);
        // 
        // layoutViewField_layoutViewColumn1_3
        // 
        layoutViewField_layoutViewColumn1_3.EditorPreferredWidth = 119;
        layoutViewField_layoutViewColumn1_3.Location = new Point(0, 240);
        layoutViewField_layoutViewColumn1_3.Name = "layoutViewField_layoutViewColumn1_3";
        layoutViewField_layoutViewColumn1_3.Size = new Size(178, 24);
        layoutViewField_layoutViewColumn1_3.TextSize = new Size(45, 13);
        // 
        // layoutViewField6
        // 
        layoutViewField6.EditorPreferredWidth = 119;
        layoutViewField6.Location = new Point(0, 264);
        layoutViewField6.Name = "layoutViewField6";
        layoutViewField6.Size = new Size(178, 24);
        layoutViewField6.TextSize = new Size(45, 13);
        // 
        // layoutViewField_layoutViewColumn1_10
        // 
        layoutViewField_layoutViewColumn1_10.EditorPreferredWidth = 119;
        layoutViewField_layoutViewColumn1_10.Location = new Point(0, 96);
        layoutViewField_layoutViewColumn1_10.Name = "layoutViewField_layoutViewColumn1_10";
        layoutViewField_layoutViewColumn1_10.Size = new Size(178, 24);
        layoutViewField_layoutViewColumn1_10.TextSize = new Size(45, 13);
        // 
        // item1
        // 
        item1.CustomizationFormText = "item1";
        item1.Location = new Point(178, 72);
        item1.Name = "item1";
        item1.Size = new Size(45, 24);
        item1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        // 
        // item2
        // 
        item2.CustomizationFormText = "item2";
        item2.Location = new Point(178, 96);
        item2.Name = "item2";
        item2.Size = new Size(45, 24);
        item2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        // 
        // item3
        // 
        item3.CustomizationFormText = "item3";
        item3.Location = new Point(178, 240);
        item3.Name = "item3";
        item3.Size = new Size(45, 24);
        item3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        // 
        // item4
        // 
        item4.CustomizationFormText = "item4";
        item4.Location = new Point(178, 264);
        item4.Name = "item4";
        item4.Size = new Size(45, 24);
        item4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        // 
        // item5
        // 
        item5.CustomizationFormText = "item5";
        item5.Location = new Point(178, 288);
        item5.Name = "item5";
        item5.Size = new Size(45, 24);
        item5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        // 
        // item6
        // 
        item6.CustomizationFormText = "item6";
        item6.Location = new Point(178, 312);
        item6.Name = "item6";
        item6.Size = new Size(45, 24);
        item6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        // 
        // item7
        // 
        item7.CustomizationFormText = "item7";
        item7.Location = new Point(178, 336);
        item7.Name = "item7";
        item7.Size = new Size(45, 24);
        item7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        // 
        // DashboardViewControl
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(LiveStatusGridControl);
        Name = "DashboardViewControl";
        Size = new Size(769, 636);
        ((System.ComponentModel.ISupportInitialize)LiveStatusGridControl).EndInit();
        ((System.ComponentModel.ISupportInitialize)LayoutView).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEditStandardFloat).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEditTemperature).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewCard1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn7).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_6).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn2_1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_7).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn3_1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_8).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_9).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField6).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutViewField_layoutViewColumn1_10).EndInit();
        ((System.ComponentModel.ISupportInitialize)item1).EndInit();
        ((System.ComponentModel.ISupportInitialize)item2).EndInit();
        ((System.ComponentModel.ISupportInitialize)item3).EndInit();
        ((System.ComponentModel.ISupportInitialize)item4).EndInit();
        ((System.ComponentModel.ISupportInitialize)item5).EndInit();
        ((System.ComponentModel.ISupportInitialize)item6).EndInit();
        ((System.ComponentModel.ISupportInitialize)item7).EndInit();
        ResumeLayout(false);
    }

    private DevExpress.XtraGrid.GridControl LiveStatusGridControl;
    private DevExpress.XtraGrid.Views.Layout.LayoutView LayoutView;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn StatusColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn PotentialValueColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn ChargeValueColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn CyclesColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn CurrentUnitColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn CurrentValueColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn PotentialUnitColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn ChargeUnitColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn SerialNumberColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditStandardFloat;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn TitleColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn TimeTotalColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn TaskColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn TemperatureColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn TemperatureUnitColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn AhCycleColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn AhCycleUnitColum;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn TimeCycleColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn ChannelIdColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn TimeStartColumn;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn UserColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditTemperature;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_2;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_8;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField2;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_4;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_10;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField3;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn7;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField4;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField5;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_5;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_6;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn2_1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_7;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn3_1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn2;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_9;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField6;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_3;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
    private DevExpress.XtraLayout.EmptySpaceItem item1;
    private DevExpress.XtraLayout.EmptySpaceItem item2;
    private DevExpress.XtraLayout.EmptySpaceItem item3;
    private DevExpress.XtraLayout.EmptySpaceItem item4;
    private DevExpress.XtraLayout.EmptySpaceItem item5;
    private DevExpress.XtraLayout.EmptySpaceItem item6;
    private DevExpress.XtraLayout.EmptySpaceItem item7;
}
