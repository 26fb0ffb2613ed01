/*
 * Shows saved method parameters whose stored values were rejected and lets the user enter a
 * replacement for each. The caller passes the list of rejected entries to ShowDialog, which fills
 * one grid row per entry and then shows the form modally. Each row gets an editor cell in its last
 * column that matches the parameter's type, with the parameter's bounds or choices. Only when the
 * user leaves with Continue are the edited cells written back into the parameter objects, with
 * rows matched to entries by display name.
 */
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.IntParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.Parameters.OrdinalStringParameters;
using Entities.UIBuilder.InputControls.DataGridViewControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Entities.UIBuilder.DialogForms
{
    public class MethodLoadingInvalidValuesForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView InvalidParameterValues;
        private InputControls.GarteniaButton ContinueButton;
        private TextBox Description;
        private DataGridViewTextBoxColumn Reason;
        private DataGridViewTextBoxColumn InvalidValue;
        private DataGridViewTextBoxColumn NewValue;
        private DataGridViewTextBoxColumn ErrorMessage;

        /// <summary>
        /// InitializeComponent must run first because FillGrid and SetValues use the grid it
        /// creates.
        /// </summary>
        public MethodLoadingInvalidValuesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ContinueButton is the form's AcceptButton and returns DialogResult.OK, so Continue
        /// or Enter applies the edits. Closing by the title bar returns Cancel, and then no
        /// parameter is changed.
        /// </summary>
        public void ShowDialog(List<InvalidParameterValue> invalidMessages)
        {
            FillGrid(invalidMessages);
            if (ShowDialog() == DialogResult.OK)
            {
                SetValues(invalidMessages);
            }
        }

        /// <summary>
        /// Reuses existing rows and adds one only when the list outgrows them, then removes the
        /// leftovers. For example, 5 old rows and 3 entries leave rows 0 to 2 overwritten and rows
        /// 3 and 4 removed.
        /// </summary>
        private void FillGrid(List<InvalidParameterValue> invalidMessages)
        {
            var i = 0;
            
            foreach (var p in invalidMessages)
            {
                if (InvalidParameterValues.Rows.Count <= i)
                {
                    InvalidParameterValues.Rows.Add();
                }
                InvalidParameterValues.Rows[i].Cells[0].Value = p.ParameterDisplayName; //Name
                InvalidParameterValues.Rows[i].Cells[1].Value = p.ErrorMessage; //Error Message
                InvalidParameterValues.Rows[i].Cells[2].Value = p.InvalidValue; //Invalid value
                
                // Replaces the New value cell with an editor of the parameter's type. Other types
                // keep the column's plain text cell.
                switch (p.Parameter)
                {
                    case GarteniaIntParameter ip:
                        InvalidParameterValues.Rows[i].Cells[3] = new GarteniaDataGridViewNumericIntCell(
                            ip.LowerBound, ip.UpperBound)
                        {
                            Value = p.NewValue
                        };
                        break;
                    case GarteniaFloatParameter ip:
                        InvalidParameterValues.Rows[i].Cells[3] =
                            new GarteniaDataGridViewNumericFloatCell(ip.LowerBound, ip.UpperBound, ip.NumberFormat)
                            {
                                Value = p.NewValue
                            };
                        break;
                    case GarteniaOrdinalStringParameter ip:
                        InvalidParameterValues.Rows[i].Cells[3] = new DataGridViewComboBoxCell
                        {
                            DataSource = ip.OrdinalList,
                            Value = p.NewValue
                        };
                        break;
                    case GarteniaOrdinalParameter ip:
                        // Unlike the other cases, this cell is seeded with the parameter's current
                        // Value, not NewValue.
                        InvalidParameterValues.Rows[i].Cells[3] =
                            new GarteniaDataGridViewComboBoxCell(ip.OrdinalList, ip.Value);
                        break;
                }
                i++;
            }
            // An empty list removes every row.
            while (InvalidParameterValues.Rows.Count > i)
            {
                InvalidParameterValues.Rows.RemoveAt(i);
            }
        }

        private void SetValues(List<InvalidParameterValue> invalidMessages)
        {
            foreach (DataGridViewRow r in InvalidParameterValues.Rows)
            {
                var displayname = r.Cells[0].Value?.ToString() ?? "";
                // Rows are tied back to entries by display name, so rows with the same name all
                // update the first matching entry. A name with no match gives null, and the row is
                // skipped.
                var parameter = invalidMessages.Find(x => x.ParameterDisplayName == displayname)?.Parameter;
                switch (parameter)
                {
                    case GarteniaIntParameter pint:
                        // Convert.ToInt32 turns an empty cell (null) into 0. Convert.ToSingle
                        // below does the same.
                        pint.Value = Convert.ToInt32(r.Cells[3].Value);
                        break;
                    case GarteniaFloatParameter pfloat:
                        pfloat.Value = Convert.ToSingle(r.Cells[3].Value);
                        break;
                    case GarteniaOrdinalStringParameter pstr:
                        pstr.Value = r.Cells[3].Value?.ToString() ?? "";
                        break;
                    case GarteniaOrdinalParameter pord:
                        pord.Value = (Enum)r.Cells[3].Value;
                        break;
                }

            }
        }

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.InvalidParameterValues = new System.Windows.Forms.DataGridView();
            this.ContinueButton = new Entities.UIBuilder.InputControls.GarteniaButton();
            this.Description = new System.Windows.Forms.TextBox();
            this.ErrorMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvalidValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.InvalidParameterValues)).BeginInit();
            this.SuspendLayout();
            // 
            // InvalidParameterValues
            // 
            this.InvalidParameterValues.AllowUserToAddRows = false;
            this.InvalidParameterValues.AllowUserToDeleteRows = false;
            this.InvalidParameterValues.AllowUserToResizeRows = false;
            this.InvalidParameterValues.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.InvalidParameterValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InvalidParameterValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ErrorMessage,
            this.Reason,
            this.InvalidValue,
            this.NewValue});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.InvalidParameterValues.DefaultCellStyle = dataGridViewCellStyle1;
            this.InvalidParameterValues.Location = new System.Drawing.Point(12, 87);
            this.InvalidParameterValues.Name = "InvalidParameterValues";
            this.InvalidParameterValues.RowHeadersVisible = false;
            this.InvalidParameterValues.Size = new System.Drawing.Size(513, 250);
            this.InvalidParameterValues.TabIndex = 0;
            // 
            // ContinueButton
            // 
            this.ContinueButton.BackColor = System.Drawing.SystemColors.Control;
            this.ContinueButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ContinueButton.Location = new System.Drawing.Point(423, 409);
            this.ContinueButton.Name = "ContinueButton";
            this.ContinueButton.Size = new System.Drawing.Size(102, 30);
            this.ContinueButton.TabIndex = 1;
            this.ContinueButton.Text = "Continue";
            // 
            // Description
            // 
            this.Description.Dock = System.Windows.Forms.DockStyle.Top;
            this.Description.Enabled = false;
            this.Description.Location = new System.Drawing.Point(0, 0);
            this.Description.Multiline = true;
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Size = new System.Drawing.Size(537, 69);
            this.Description.TabIndex = 2;
            this.Description.TabStop = false;
            this.Description.Text = "The method could not be loaded with the saved values. \r\nTry connecting the device the method was run/made with and reload this method.\r\n\r\nThe following values are affected, adjust if desired:\r\n";
            // 
            // ErrorMessage
            // 
            this.ErrorMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ErrorMessage.HeaderText = "";
            this.ErrorMessage.Name = "ErrorMessage";
            this.ErrorMessage.ReadOnly = true;
            // 
            // Reason
            // 
            this.Reason.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Reason.HeaderText = "Reason:";
            this.Reason.Name = "Reason";
            this.Reason.ReadOnly = true;
            // 
            // InvalidValue
            // 
            this.InvalidValue.HeaderText = "Invalid value:";
            this.InvalidValue.Name = "InvalidValue";
            this.InvalidValue.ReadOnly = true;
            this.InvalidValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InvalidValue.Width = 85;
            // 
            // NewValue
            // 
            this.NewValue.HeaderText = "New value:";
            this.NewValue.Name = "NewValue";
            this.NewValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NewValue.Width = 85;
            // 
            // MethodLoadingErrorForm
            // 
            this.AcceptButton = this.ContinueButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 451);
            this.Controls.Add(this.Description);
            this.Controls.Add(this.ContinueButton);
            this.Controls.Add(this.InvalidParameterValues);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MethodLoadingErrorForm";
            this.Text = "Loading Method";
            ((System.ComponentModel.ISupportInitialize)(this.InvalidParameterValues)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
