namespace Entities.UIBuilder.DataOptionsForm
{
    partial class DataOptionsForm
    {
        private System.ComponentModel.IContainer components = null;

        private Entities.UIBuilder.InputControls.GarteniaButton CloseBtn;
        private Entities.UIBuilder.InputControls.GarteniaButton ApplyToAllDataBtn;
        private Entities.UIBuilder.InputControls.GarteniaButton ApplyToSelectedDataBtn;
        private Entities.UIBuilder.InputControls.GarteniaButton DefaultBtn;
        private DevExpress.XtraTab.XtraTabControl TabControlDataOptions;
        private DevExpress.XtraTab.XtraTabPage AnalogInputTab;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelTransform1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelTransformC1;
        private DevExpress.XtraEditors.LabelControl labelTransformB1;
        private DevExpress.XtraEditors.LabelControl labelTransformA1;
        private DevExpress.XtraEditors.SpinEdit TransformCSpinEdit1;
        private DevExpress.XtraEditors.SpinEdit TransformBSpinEdit1;
        private DevExpress.XtraEditors.SpinEdit TransformASpinEdit1;
        private DevExpress.XtraEditors.LabelControl labelAxisUnit1;
        private DevExpress.XtraEditors.TextEdit AxisUnitEdit1;
        private DevExpress.XtraEditors.LabelControl labelAxis1;
        private DevExpress.XtraEditors.TextEdit AxisTitleEdit1;
        private DevExpress.XtraEditors.TextEdit PlotTitleEdit1;
        private DevExpress.XtraEditors.LabelControl labelPlot1;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.LabelControl labelTransform2;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelTransformC2;
        private DevExpress.XtraEditors.LabelControl labelTransformB2;
        private DevExpress.XtraEditors.LabelControl labelTransformA2;
        private DevExpress.XtraEditors.SpinEdit TransformCSpinEdit2;
        private DevExpress.XtraEditors.SpinEdit TransformBSpinEdit2;
        private DevExpress.XtraEditors.SpinEdit TransformASpinEdit2;
        private DevExpress.XtraEditors.LabelControl labelAxisUnit2;
        private DevExpress.XtraEditors.TextEdit AxisUnitEdit2;
        private DevExpress.XtraEditors.LabelControl labelAxis2;
        private DevExpress.XtraEditors.TextEdit AxisTitleEdit2;
        private DevExpress.XtraEditors.TextEdit PlotTitleEdit2;
        private DevExpress.XtraEditors.LabelControl labelPlot2;
        private DevExpress.XtraTab.XtraTabPage EcorrectionsTab;
        private Entities.UIBuilder.DataGridSystem.GarteniaDataGrid AnalogChannelsInputDataGrid;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private ECorrections eCorrections;
        private Entities.UIBuilder.InputControls.GarteniaImageComboBoxEdit TransformComboboxEdit1;
        private Entities.UIBuilder.InputControls.GarteniaImageComboBoxEdit TransformComboboxEdit2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CloseBtn = new Entities.UIBuilder.InputControls.GarteniaButton();
            this.ApplyToAllDataBtn = new Entities.UIBuilder.InputControls.GarteniaButton();
            this.ApplyToSelectedDataBtn = new Entities.UIBuilder.InputControls.GarteniaButton();
            this.DefaultBtn = new Entities.UIBuilder.InputControls.GarteniaButton();
            this.TabControlDataOptions = new DevExpress.XtraTab.XtraTabControl();
            this.AnalogInputTab = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelTransform1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelTransformC1 = new DevExpress.XtraEditors.LabelControl();
            this.labelTransformB1 = new DevExpress.XtraEditors.LabelControl();
            this.labelTransformA1 = new DevExpress.XtraEditors.LabelControl();
            this.TransformCSpinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.TransformBSpinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.TransformASpinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelAxisUnit1 = new DevExpress.XtraEditors.LabelControl();
            this.AxisUnitEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelAxis1 = new DevExpress.XtraEditors.LabelControl();
            this.AxisTitleEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.PlotTitleEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelPlot1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelTransform2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelTransformC2 = new DevExpress.XtraEditors.LabelControl();
            this.labelTransformB2 = new DevExpress.XtraEditors.LabelControl();
            this.labelTransformA2 = new DevExpress.XtraEditors.LabelControl();
            this.TransformCSpinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.TransformBSpinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.TransformASpinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.labelAxisUnit2 = new DevExpress.XtraEditors.LabelControl();
            this.AxisUnitEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelAxis2 = new DevExpress.XtraEditors.LabelControl();
            this.AxisTitleEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.PlotTitleEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelPlot2 = new DevExpress.XtraEditors.LabelControl();
            this.AnalogChannelsInputDataGrid = new Entities.UIBuilder.DataGridSystem.GarteniaDataGrid();
            this.EcorrectionsTab = new DevExpress.XtraTab.XtraTabPage();
            this.eCorrections = new Entities.UIBuilder.DataOptionsForm.ECorrections();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.TransformComboboxEdit1 = new Entities.UIBuilder.InputControls.GarteniaImageComboBoxEdit();
            this.TransformComboboxEdit2 = new Entities.UIBuilder.InputControls.GarteniaImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlDataOptions)).BeginInit();
            this.TabControlDataOptions.SuspendLayout();
            this.AnalogInputTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransformCSpinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransformBSpinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransformASpinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxisUnitEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxisTitleEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlotTitleEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransformCSpinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransformBSpinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransformASpinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxisUnitEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxisTitleEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlotTitleEdit2.Properties)).BeginInit();
            this.EcorrectionsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransformComboboxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransformComboboxEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.CloseBtn.Location = new System.Drawing.Point(412, 435);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(98, 23);
            this.CloseBtn.TabIndex = 10;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // ApplyToAllDataBtn
            // 
            this.ApplyToAllDataBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ApplyToAllDataBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.ApplyToAllDataBtn.Location = new System.Drawing.Point(232, 435);
            this.ApplyToAllDataBtn.Name = "ApplyToAllDataBtn";
            this.ApplyToAllDataBtn.Size = new System.Drawing.Size(132, 23);
            this.ApplyToAllDataBtn.TabIndex = 11;
            this.ApplyToAllDataBtn.Text = "Apply to all data";
            this.ApplyToAllDataBtn.Click += new System.EventHandler(this.ApplyToAllData_Click);
            // 
            // ApplyToSelectedDataBtn
            // 
            this.ApplyToSelectedDataBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ApplyToSelectedDataBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.ApplyToSelectedDataBtn.Location = new System.Drawing.Point(94, 435);
            this.ApplyToSelectedDataBtn.Name = "ApplyToSelectedDataBtn";
            this.ApplyToSelectedDataBtn.Size = new System.Drawing.Size(132, 23);
            this.ApplyToSelectedDataBtn.TabIndex = 12;
            this.ApplyToSelectedDataBtn.Text = "Apply to selected data";
            this.ApplyToSelectedDataBtn.Click += new System.EventHandler(this.ApplyToSelectedData_Click);
            // 
            // DefaultBtn
            // 
            this.DefaultBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DefaultBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.DefaultBtn.Location = new System.Drawing.Point(12, 435);
            this.DefaultBtn.Name = "DefaultBtn";
            this.DefaultBtn.Size = new System.Drawing.Size(77, 23);
            this.DefaultBtn.TabIndex = 13;
            this.DefaultBtn.Text = "Set default";
            this.DefaultBtn.Click += new System.EventHandler(this.SetDefault_Click);
            // 
            // TabControlDataOptions
            // 
            this.TabControlDataOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.TabControlDataOptions.Location = new System.Drawing.Point(12, 7);
            this.TabControlDataOptions.Name = "TabControlDataOptions";
            this.TabControlDataOptions.SelectedTabPage = this.AnalogInputTab;
            this.TabControlDataOptions.Size = new System.Drawing.Size(499, 423);
            this.TabControlDataOptions.TabIndex = 14;
            this.TabControlDataOptions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
            {
                this.AnalogInputTab,
                this.EcorrectionsTab,
                this.xtraTabPage1,
                this.xtraTabPage3
            });
            // 
            // AnalogInputTab
            // 
            this.AnalogInputTab.Controls.Add(this.groupControl1);
            this.AnalogInputTab.Controls.Add(this.groupControl3);
            this.AnalogInputTab.Controls.Add(this.AnalogChannelsInputDataGrid);
            this.AnalogInputTab.Name = "AnalogInputTab";
            this.AnalogInputTab.Size = new System.Drawing.Size(497, 398);
            this.AnalogInputTab.Text = "Analog inputs";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.TransformComboboxEdit1);
            this.groupControl1.Controls.Add(this.labelTransform1);
            this.groupControl1.Controls.Add(this.groupControl2);
            this.groupControl1.Controls.Add(this.labelAxisUnit1);
            this.groupControl1.Controls.Add(this.AxisUnitEdit1);
            this.groupControl1.Controls.Add(this.labelAxis1);
            this.groupControl1.Controls.Add(this.AxisTitleEdit1);
            this.groupControl1.Controls.Add(this.PlotTitleEdit1);
            this.groupControl1.Controls.Add(this.labelPlot1);
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(244, 192);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "Plot 1";
            // 
            // labelTransform1
            // 
            this.labelTransform1.Location = new System.Drawing.Point(14, 109);
            this.labelTransform1.Name = "labelTransform1";
            this.labelTransform1.Size = new System.Drawing.Size(49, 13);
            this.labelTransform1.TabIndex = 9;
            this.labelTransform1.Text = "Transform";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelTransformC1);
            this.groupControl2.Controls.Add(this.labelTransformB1);
            this.groupControl2.Controls.Add(this.labelTransformA1);
            this.groupControl2.Controls.Add(this.TransformCSpinEdit1);
            this.groupControl2.Controls.Add(this.TransformBSpinEdit1);
            this.groupControl2.Controls.Add(this.TransformASpinEdit1);
            this.groupControl2.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControl2.Location = new System.Drawing.Point(5, 132);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(234, 55);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "Transform parameters";
            // 
            // labelTransformC1
            // 
            this.labelTransformC1.Location = new System.Drawing.Point(166, 29);
            this.labelTransformC1.Name = "labelTransformC1";
            this.labelTransformC1.Size = new System.Drawing.Size(7, 13);
            this.labelTransformC1.TabIndex = 9;
            this.labelTransformC1.Text = "C";
            // 
            // labelTransformB1
            // 
            this.labelTransformB1.Location = new System.Drawing.Point(91, 29);
            this.labelTransformB1.Name = "labelTransformB1";
            this.labelTransformB1.Size = new System.Drawing.Size(6, 13);
            this.labelTransformB1.TabIndex = 8;
            this.labelTransformB1.Text = "B";
            // 
            // labelTransformA1
            // 
            this.labelTransformA1.Location = new System.Drawing.Point(12, 29);
            this.labelTransformA1.Name = "labelTransformA1";
            this.labelTransformA1.Size = new System.Drawing.Size(7, 13);
            this.labelTransformA1.TabIndex = 7;
            this.labelTransformA1.Text = "A";
            // 
            // TransformCSpinEdit1
            // 
            this.TransformCSpinEdit1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.TransformCSpinEdit1.Location = new System.Drawing.Point(176, 26);
            this.TransformCSpinEdit1.Name = "TransformCSpinEdit1";
            this.TransformCSpinEdit1.Size = new System.Drawing.Size(51, 20);
            this.TransformCSpinEdit1.TabIndex = 2;
            // 
            // TransformBSpinEdit1
            // 
            this.TransformBSpinEdit1.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.TransformBSpinEdit1.Location = new System.Drawing.Point(100, 26);
            this.TransformBSpinEdit1.Name = "TransformBSpinEdit1";
            this.TransformBSpinEdit1.Size = new System.Drawing.Size(51, 20);
            this.TransformBSpinEdit1.TabIndex = 1;
            // 
            // TransformASpinEdit1
            // 
            this.TransformASpinEdit1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.TransformASpinEdit1.Location = new System.Drawing.Point(22, 26);
            this.TransformASpinEdit1.Name = "TransformASpinEdit1";
            this.TransformASpinEdit1.Size = new System.Drawing.Size(51, 20);
            this.TransformASpinEdit1.TabIndex = 0;
            // 
            // labelAxisUnit1
            // 
            this.labelAxisUnit1.Location = new System.Drawing.Point(14, 83);
            this.labelAxisUnit1.Name = "labelAxisUnit1";
            this.labelAxisUnit1.Size = new System.Drawing.Size(41, 13);
            this.labelAxisUnit1.TabIndex = 6;
            this.labelAxisUnit1.Text = "Axis unit";
            // 
            // AxisUnitEdit1
            // 
            this.AxisUnitEdit1.EditValue = "";
            this.AxisUnitEdit1.Location = new System.Drawing.Point(84, 80);
            this.AxisUnitEdit1.Name = "AxisUnitEdit1";
            this.AxisUnitEdit1.Size = new System.Drawing.Size(150, 20);
            this.AxisUnitEdit1.TabIndex = 5;
            // 
            // labelAxis1
            // 
            this.labelAxis1.Location = new System.Drawing.Point(14, 57);
            this.labelAxis1.Name = "labelAxis1";
            this.labelAxis1.Size = new System.Drawing.Size(41, 13);
            this.labelAxis1.TabIndex = 4;
            this.labelAxis1.Text = "Axis title";
            // 
            // AxisTitleEdit1
            // 
            this.AxisTitleEdit1.EditValue = "";
            this.AxisTitleEdit1.Location = new System.Drawing.Point(84, 54);
            this.AxisTitleEdit1.Name = "AxisTitleEdit1";
            this.AxisTitleEdit1.Size = new System.Drawing.Size(150, 20);
            this.AxisTitleEdit1.TabIndex = 3;
            // 
            // PlotTitleEdit1
            // 
            this.PlotTitleEdit1.EditValue = "";
            this.PlotTitleEdit1.Location = new System.Drawing.Point(84, 28);
            this.PlotTitleEdit1.Name = "PlotTitleEdit1";
            this.PlotTitleEdit1.Size = new System.Drawing.Size(150, 20);
            this.PlotTitleEdit1.TabIndex = 1;
            // 
            // labelPlot1
            // 
            this.labelPlot1.Location = new System.Drawing.Point(14, 31);
            this.labelPlot1.Name = "labelPlot1";
            this.labelPlot1.Size = new System.Drawing.Size(39, 13);
            this.labelPlot1.TabIndex = 2;
            this.labelPlot1.Text = "Plot title";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.TransformComboboxEdit2);
            this.groupControl3.Controls.Add(this.labelTransform2);
            this.groupControl3.Controls.Add(this.groupControl4);
            this.groupControl3.Controls.Add(this.labelAxisUnit2);
            this.groupControl3.Controls.Add(this.AxisUnitEdit2);
            this.groupControl3.Controls.Add(this.labelAxis2);
            this.groupControl3.Controls.Add(this.AxisTitleEdit2);
            this.groupControl3.Controls.Add(this.PlotTitleEdit2);
            this.groupControl3.Controls.Add(this.labelPlot2);
            this.groupControl3.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControl3.Location = new System.Drawing.Point(3, 201);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(244, 192);
            this.groupControl3.TabIndex = 9;
            this.groupControl3.Text = "Plot 2";
            // 
            // labelTransform2
            // 
            this.labelTransform2.Location = new System.Drawing.Point(14, 109);
            this.labelTransform2.Name = "labelTransform2";
            this.labelTransform2.Size = new System.Drawing.Size(49, 13);
            this.labelTransform2.TabIndex = 10;
            this.labelTransform2.Text = "Transform";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelTransformC2);
            this.groupControl4.Controls.Add(this.labelTransformB2);
            this.groupControl4.Controls.Add(this.labelTransformA2);
            this.groupControl4.Controls.Add(this.TransformCSpinEdit2);
            this.groupControl4.Controls.Add(this.TransformBSpinEdit2);
            this.groupControl4.Controls.Add(this.TransformASpinEdit2);
            this.groupControl4.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControl4.Location = new System.Drawing.Point(5, 132);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(234, 55);
            this.groupControl4.TabIndex = 4;
            this.groupControl4.Text = "Transform parameters";
            // 
            // labelTransformC2
            // 
            this.labelTransformC2.Location = new System.Drawing.Point(166, 29);
            this.labelTransformC2.Name = "labelTransformC2";
            this.labelTransformC2.Size = new System.Drawing.Size(7, 13);
            this.labelTransformC2.TabIndex = 9;
            this.labelTransformC2.Text = "C";
            // 
            // labelTransformB2
            // 
            this.labelTransformB2.Location = new System.Drawing.Point(91, 29);
            this.labelTransformB2.Name = "labelTransformB2";
            this.labelTransformB2.Size = new System.Drawing.Size(6, 13);
            this.labelTransformB2.TabIndex = 8;
            this.labelTransformB2.Text = "B";
            // 
            // labelTransformA2
            // 
            this.labelTransformA2.Location = new System.Drawing.Point(12, 29);
            this.labelTransformA2.Name = "labelTransformA2";
            this.labelTransformA2.Size = new System.Drawing.Size(7, 13);
            this.labelTransformA2.TabIndex = 7;
            this.labelTransformA2.Text = "A";
            // 
            // TransformCSpinEdit2
            // 
            this.TransformCSpinEdit2.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.TransformCSpinEdit2.Location = new System.Drawing.Point(176, 26);
            this.TransformCSpinEdit2.Name = "TransformCSpinEdit2";
            this.TransformCSpinEdit2.Size = new System.Drawing.Size(51, 20);
            this.TransformCSpinEdit2.TabIndex = 2;
            // 
            // TransformBSpinEdit2
            // 
            this.TransformBSpinEdit2.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.TransformBSpinEdit2.Location = new System.Drawing.Point(100, 26);
            this.TransformBSpinEdit2.Name = "TransformBSpinEdit2";
            this.TransformBSpinEdit2.Size = new System.Drawing.Size(51, 20);
            this.TransformBSpinEdit2.TabIndex = 1;
            // 
            // TransformASpinEdit2
            // 
            this.TransformASpinEdit2.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.TransformASpinEdit2.Location = new System.Drawing.Point(22, 26);
            this.TransformASpinEdit2.Name = "TransformASpinEdit2";
            this.TransformASpinEdit2.Size = new System.Drawing.Size(51, 20);
            this.TransformASpinEdit2.TabIndex = 0;
            // 
            // labelAxisUnit2
            // 
            this.labelAxisUnit2.Location = new System.Drawing.Point(14, 83);
            this.labelAxisUnit2.Name = "labelAxisUnit2";
            this.labelAxisUnit2.Size = new System.Drawing.Size(41, 13);
            this.labelAxisUnit2.TabIndex = 6;
            this.labelAxisUnit2.Text = "Axis unit";
            // 
            // AxisUnitEdit2
            // 
            this.AxisUnitEdit2.EditValue = "";
            this.AxisUnitEdit2.Location = new System.Drawing.Point(84, 80);
            this.AxisUnitEdit2.Name = "AxisUnitEdit2";
            this.AxisUnitEdit2.Size = new System.Drawing.Size(150, 20);
            this.AxisUnitEdit2.TabIndex = 5;
            // 
            // labelAxis2
            // 
            this.labelAxis2.Location = new System.Drawing.Point(14, 57);
            this.labelAxis2.Name = "labelAxis2";
            this.labelAxis2.Size = new System.Drawing.Size(41, 13);
            this.labelAxis2.TabIndex = 4;
            this.labelAxis2.Text = "Axis title";
            // 
            // AxisTitleEdit2
            // 
            this.AxisTitleEdit2.EditValue = "";
            this.AxisTitleEdit2.Location = new System.Drawing.Point(84, 54);
            this.AxisTitleEdit2.Name = "AxisTitleEdit2";
            this.AxisTitleEdit2.Size = new System.Drawing.Size(150, 20);
            this.AxisTitleEdit2.TabIndex = 3;
            // 
            // PlotTitleEdit2
            // 
            this.PlotTitleEdit2.EditValue = "";
            this.PlotTitleEdit2.Location = new System.Drawing.Point(84, 28);
            this.PlotTitleEdit2.Name = "PlotTitleEdit2";
            this.PlotTitleEdit2.Size = new System.Drawing.Size(150, 20);
            this.PlotTitleEdit2.TabIndex = 1;
            // 
            // labelPlot2
            // 
            this.labelPlot2.Location = new System.Drawing.Point(14, 31);
            this.labelPlot2.Name = "labelPlot2";
            this.labelPlot2.Size = new System.Drawing.Size(39, 13);
            this.labelPlot2.TabIndex = 2;
            this.labelPlot2.Text = "Plot title";
            // 
            // AnalogChannelsInputDataGrid
            // 
            this.AnalogChannelsInputDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.AnalogChannelsInputDataGrid.Location = new System.Drawing.Point(253, 12);
            this.AnalogChannelsInputDataGrid.Name = "AnalogChannelsInputDataGrid";
            this.AnalogChannelsInputDataGrid.Size = new System.Drawing.Size(241, 381);
            this.AnalogChannelsInputDataGrid.TabIndex = 0;
            // 
            // EcorrectionsTab
            // 
            this.EcorrectionsTab.Controls.Add(this.eCorrections);
            this.EcorrectionsTab.Name = "EcorrectionsTab";
            this.EcorrectionsTab.Size = new System.Drawing.Size(497, 398);
            this.EcorrectionsTab.Text = "E corrections";
            // 
            // eCorrections
            // 
            this.eCorrections.Location = new System.Drawing.Point(3, 3);
            this.eCorrections.Name = "eCorrections";
            this.eCorrections.Size = new System.Drawing.Size(491, 145);
            this.eCorrections.TabIndex = 0;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(497, 398);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(497, 398);
            this.xtraTabPage3.Text = "xtraTabPage3";
            // 
            // TransformComboboxEdit1
            // 
            this.TransformComboboxEdit1.Location = new System.Drawing.Point(84, 106);
            this.TransformComboboxEdit1.Name = "TransformComboboxEdit1";
            this.TransformComboboxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.TransformComboboxEdit1.Size = new System.Drawing.Size(150, 20);
            this.TransformComboboxEdit1.TabIndex = 10;
            // 
            // TransformComboboxEdit2
            // 
            this.TransformComboboxEdit2.Location = new System.Drawing.Point(84, 106);
            this.TransformComboboxEdit2.Name = "TransformComboboxEdit2";
            this.TransformComboboxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.TransformComboboxEdit2.Size = new System.Drawing.Size(150, 20);
            this.TransformComboboxEdit2.TabIndex = 11;
            // 
            // DataOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 464);
            this.Controls.Add(this.TabControlDataOptions);
            this.Controls.Add(this.DefaultBtn);
            this.Controls.Add(this.ApplyToSelectedDataBtn);
            this.Controls.Add(this.ApplyToAllDataBtn);
            this.Controls.Add(this.CloseBtn);
            this.MinimizeBox = false;
            this.Name = "DataOptionsForm";
            this.Text = "Data Options";
            ((System.ComponentModel.ISupportInitialize)(this.TabControlDataOptions)).EndInit();
            this.TabControlDataOptions.ResumeLayout(false);
            this.AnalogInputTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransformCSpinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransformBSpinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransformASpinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxisUnitEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxisTitleEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlotTitleEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransformCSpinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransformBSpinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransformASpinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxisUnitEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AxisTitleEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlotTitleEdit2.Properties)).EndInit();
            this.EcorrectionsTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TransformComboboxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransformComboboxEdit2.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
