using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using CycliLab.Events;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.MeasurementData.DatabaseObjects;
using Entities.NewInstructions.Parameters.OrdinalStringParameters.Analysis;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;
using Entities.UIBuilder.PopUp;

namespace CycliLab.AnalysisView
{
    internal class GridElementControl : UserControl
    {
        private readonly IGarteniaParameterSet _parameterSet;

        private IContainer components;
        private VGridControl VGridControl;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        public EventHandler<ElementChangeEventArgs> DeleteElement;
        public EventHandler<ElementChangeEventArgs> DoubleClickElement;
        private DevExpress.XtraEditors.SimpleButton DeleteButton;
        private LayoutControlItem layoutControlItem2;

        private ConfigDatabaseConnection _configConnection;

        public GridElementControl(IGarteniaParameterSet parameterSet)
        {
            _parameterSet = parameterSet;

            this.InitializeComponent();
            this.DrawGrid();
            this.SetSizeVGrid();
            this.InitializeEquivalentCircuit();
            this.SubscribeToEvents();
        }

        private void DrawGrid()
        {
            this.SetGridCaption();

            foreach (var garteniaParameter in this._parameterSet.Parameters)
            {
                var editorRow = garteniaParameter.GetComponent();
                editorRow.Visible = garteniaParameter.ShowInGrid;

                if (editorRow is GarteniaPopupContainerEditorRow equialentcircuitEditorRow)
                {
                    equialentcircuitEditorRow.DeleteSelected += DeleteEquivalentCircuitButton_Click;
                    equialentcircuitEditorRow.EditSelected += EditEquivalentCircuitButton_Click;
                    equialentcircuitEditorRow.AddNew += AddNewEquivalentCircuitButton_Click;
                }

                this.VGridControl.Rows.Add(editorRow);
            }
        }

        private void UpdateVisibilityParameters()
        {
            foreach (var row in this.VGridControl.Rows)
            {
                if (row is GarteniaMultiEditorRow editorRow)
                {
                    editorRow.Visible = editorRow.Parameter.ShowInGrid;
                }
            }
        }

        private void SetSizeVGrid()
        {
            var width = this.VGridControl.Size.Width - 2;

            this.VGridControl.RowHeaderWidth = (int)(0.45 * width);
            this.VGridControl.RecordWidth = (int)(0.55 * width);

        }

        private void SetGridCaption()
        {
            if (this.VGridControl.InvokeRequired)
            {
                this.VGridControl.Invoke(() => this.VGridControl.Caption = this._parameterSet.Description);
                return;
            }

            this.VGridControl.Caption = this._parameterSet.Description;
        }

        private void SubscribeToEvents()
        {
            if (this._parameterSet is EquivalentCircuit eqCircuit)
            {
                eqCircuit.RedrawGrid += OnRedrawGrid;
                eqCircuit.DescriptionChanged += OnDescriptionUpdated;
            }
            else if (this._parameterSet is Graph graph)
            {
                graph.RedrawGrid += OnRedrawGrid;
                graph.DescriptionChanged += OnDescriptionUpdated;
            }
            else if (this._parameterSet is Entities.NewInstructions.ParameterSets.Analysis.Table table)
            {
                table.DescriptionChanged += OnDescriptionUpdated;
            }
        }

        private void OnRedrawGrid(object sender, EventArgs e)
        {
            this.UpdateVisibilityParameters();
        }

        private void OnDescriptionUpdated(object sender, EventArgs e)
        {
            _ = Task.Run(() => this.SetGridCaption());
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            this.DeleteElement?.Invoke(this, new ElementChangeEventArgs(this._parameterSet.Level, this._parameterSet.Guid));
        }

        private void OnDoubleClick(object sender, EventArgs e)
        {
            this.DoubleClickElement?.Invoke(this, new ElementChangeEventArgs(this._parameterSet.Level, this._parameterSet.Guid));
        }

        private void InitializeEquivalentCircuit()
        {
            if (this._parameterSet is EquivalentCircuit eq)
            {
                this._configConnection = new ConfigDatabaseConnection(eq.ConfigDatabaseDirectory);
                this.UpdateEquivalentCircuitParameter(eq, addEquivalentCircuitIfMissing: true);
            }
        }


        private void UpdateEquivalentCircuitParameter(EquivalentCircuit eq, bool addEquivalentCircuitIfMissing = false)
        {
            ArgumentNullException.ThrowIfNull(this._configConnection, nameof(this._configConnection));

            var circuits = this.GetEquivalentCircuitsFromDatabase();

            // The first time this is called, no data is available. 
            // The selected eq is saved in the parameterset, but not in the database. Thus, every time a new analysis is started, this data is not available and copied into the database.
            if (addEquivalentCircuitIfMissing)
            {
                var circuitToCopy = eq.GetEquivalentCircuit();

                if (circuitToCopy != null)
                {
                    bool existsInDatabase = false;

                    // First, check if it already exists in the database

                    foreach (var existingCircuit in circuits)
                    {
                        if (existingCircuit.Description == circuitToCopy.Description &&
                            existingCircuit.Data.SequenceEqual(circuitToCopy.Data))
                        {
                            existsInDatabase = true;
                            break;
                        }
                    }

                    // If it's not in the database, add it and retrieve the circuits from the database
                    if (!existsInDatabase)
                    {
                        _configConnection.AddEquivalentCircuit(circuitToCopy);
                        circuits = GetEquivalentCircuitsFromDatabase();
                    }
                }
            }

            eq.UpdateEquivalentCircuitParameter(circuits);

            this.VGridControl.Rows.Clear();
            this.DrawGrid();
        }

        private List<EquivalentCircuitDefinition> GetEquivalentCircuitsFromDatabase()
        {
            if (this._configConnection == null)
                return new List<EquivalentCircuitDefinition>();

            return this._configConnection.GetEquivalentCircuits();
        }

        private void AddNewEquivalentCircuitButton_Click(object sender, EventArgs e)
        {
            if (this._parameterSet is EquivalentCircuit eq)
            {
                InterfaceDll.EquivalentCircuitDll.CreateEditor(eq.ConfigDatabaseDirectory);

                this.UpdateEquivalentCircuitParameter(eq);
            }
        }

        private void EditEquivalentCircuitButton_Click(object sender, int e)
        {
            if (this._parameterSet is EquivalentCircuit eq)
            {
                InterfaceDll.EquivalentCircuitDll.CreateEditor(eq.ConfigDatabaseDirectory, eq.GetIndexEquivalentCircuit(e));

                this.UpdateEquivalentCircuitParameter(eq);
            }
        }

        private void DeleteEquivalentCircuitButton_Click(object sender, int e)
        {
            if (this._parameterSet is EquivalentCircuit eq && this._configConnection != null)
            {
                var index = eq.GetIndexEquivalentCircuit(e);

                if (index == 1)
                {
                    GarteniaMessageBox.WarningMessageBox("You cannot delete the last equivalent circuit");
                    return;
                }

                var dialogResult = GarteniaMessageBox.WarningMessageBoxWithDialogResult("Are you sure you want to delete the selected equivalent circuit?");

                if (dialogResult == DialogResult.OK)
                {
                    this._configConnection.DeleteEquivalentCircuitEntry(index);

                    this.UpdateEquivalentCircuitParameter(eq);
                }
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GridElementControl));
            this.VGridControl = new VGridControl();
            this.layoutControl1 = new LayoutControl();
            this.DeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            ((ISupportInitialize)(this.VGridControl)).BeginInit();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // VGridControl
            // 
            this.VGridControl.Caption = " ";
            this.VGridControl.Location = new Point(5, 5);
            this.VGridControl.Margin = new Padding(0);
            this.VGridControl.Name = "VGridControl";
            this.VGridControl.OptionsView.ShowCaption = true;
            this.VGridControl.Size = new Size(250, 211);
            this.VGridControl.TabIndex = 0;
            this.VGridControl.DoubleClick += OnDoubleClick;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.VGridControl);
            this.layoutControl1.Controls.Add(this.DeleteButton);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(295, 221);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            this.layoutControl1.DoubleClick += OnDoubleClick;
            // 
            // DeleteButton
            // 
            this.DeleteButton.ImageOptions.SvgImage = ((SvgImage)(resources.GetObject("DeleteButton.ImageOptions.SvgImage")));
            this.DeleteButton.ImageOptions.SvgImageSize = new Size(25, 25);
            this.DeleteButton.Location = new Point(259, 5);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new Size(31, 29);
            this.DeleteButton.StyleController = this.layoutControl1;
            this.DeleteButton.TabIndex = 2;
            this.DeleteButton.ToolTip = "Delete element";
            this.DeleteButton.Click += this.DeleteButton_Click;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2 });
            this.Root.Name = "Root";
            this.Root.OptionsItemText.TextToControlDistance = 3;
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new Size(295, 221);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.VGridControl;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(254, 215);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.DeleteButton;
            this.layoutControlItem2.Location = new Point(254, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(35, 215);
            this.layoutControlItem2.TextVisible = false;
            // 
            // GridElementControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new Padding(0);
            this.Name = "GridElementControl";
            this.Size = new Size(295, 221);
            ((ISupportInitialize)(this.VGridControl)).EndInit();
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
