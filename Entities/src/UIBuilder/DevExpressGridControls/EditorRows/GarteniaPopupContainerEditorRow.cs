/*
 * Builds the row for choosing equivalent-circuit options from a popup. The popup content comes
 * from an EquivalentCircuitPopupEditControl built on the same parameter. When the popup returns
 * its result, the control's selected index is written to the parameter's SelectedIndex, and the
 * matching OrdinalList entry becomes the cell text. Delete, edit and add requests made inside the
 * popup are raised again as this row's own events, so whoever owns the row handles changes to the
 * list. Enter and double-click close the popup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.NewInstructions.Parameters.OrdinalStringParameters.Analysis;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows
{
    public class GarteniaPopupContainerEditorRow : GarteniaMultiEditorRow
    {
        /// <summary>
        /// The int argument is the list index that the popup control reported for the delete or
        /// edit request.
        /// </summary>
        public event EventHandler<int> DeleteSelected;
        public event EventHandler<int> EditSelected;
        public event EventHandler AddNew;
        private readonly EquivalentCircuitOptionsParameter _parameter;
        private readonly PopupContainerControl _popupContainerControl;
        private readonly EquivalentCircuitPopupEditControl _equivalentCircuitPopupEditControl;

        private System.ComponentModel.IContainer components;

        public GarteniaPopupContainerEditorRow(NewInstructions.Parameters.GarteniaParameter parameter) : base(parameter)
        {
            if (parameter is EquivalentCircuitOptionsParameter popupContainerParameter)
            {
                _parameter = popupContainerParameter;
            }
            else
            {
                throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
            }
            _equivalentCircuitPopupEditControl = new EquivalentCircuitPopupEditControl(_parameter);
            // This one PopupContainerControl is used both as the editor's popup and by the key and
            // double-click handlers to reach OwnerEdit.
            _popupContainerControl = _equivalentCircuitPopupEditControl.GetControl();
            RegisterPopupControlEvents();
            var editor = new RepositoryItemPopupContainerEdit
            {
                AutoHeight = false,
                Name = "GarteniaPopupContainerEdit",
                ShowPopupCloseButton = false,
                PopupControl = _popupContainerControl
            };
            editor.QueryResultValue += RowEdit_QueryResultValue;
            ValueRow.RowEdit = editor;
            // The starting text is OrdinalList[SelectedIndex], so SelectedIndex must already be a
            // valid index into OrdinalList when the row is built.
            ValueRow.Value = _parameter.OrdinalList[_parameter.SelectedIndex];
            InitializeComponent();
        }

        private void RowEdit_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // For example, if the popup control reports index 2, the parameter's SelectedIndex
            // becomes 2 and the cell shows OrdinalList[2].
            _parameter.SelectedIndex = _equivalentCircuitPopupEditControl.SelectedIndex;
            e.Value = _parameter.OrdinalList[_parameter.SelectedIndex];
        }

        private void RegisterPopupControlEvents()
        {
            _equivalentCircuitPopupEditControl.DeleteExisting += OnDeleteExisting;
            _equivalentCircuitPopupEditControl.EditExisting += OnEditExisting;
            _equivalentCircuitPopupEditControl.AddNew += OnAddNew;
            _equivalentCircuitPopupEditControl.KeyDownEvent += RowEdit_KeyDown;
            _equivalentCircuitPopupEditControl.DoubleClickEvent += RowEdit_DoubleClick;
        }

        private void RowEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The form is validated first so that pending edits inside the popup are committed
                // before closing asks for the result value.
                _popupContainerControl.FindForm()?.Validate();
                _popupContainerControl.OwnerEdit.ClosePopup();
            }
        }
        private void RowEdit_DoubleClick(object sender, EventArgs e)
        {
            _popupContainerControl.OwnerEdit?.ClosePopup();
        }

        /// <summary>
        /// The original sender is passed on unchanged, so handlers see the popup control rather
        /// than this row.
        /// </summary>
        private void OnDeleteExisting(object sender, int index)
        {
            DeleteSelected?.Invoke(sender, index);
        }
        private void OnEditExisting(object sender, int index)
        {
            EditSelected?.Invoke(sender, index);
        }
        private void OnAddNew(object sender, EventArgs e)
        {
            AddNew?.Invoke(sender, e);
        }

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
            components = new System.ComponentModel.Container();
        }
    }
}
