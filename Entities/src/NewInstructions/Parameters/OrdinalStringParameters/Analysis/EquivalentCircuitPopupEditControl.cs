/*
 * Shows a popup list of the names in an EquivalentCircuitOptionsParameter's OrdinalList and passes
 * the user's actions to the owner through events. The list is filled once, in the constructor, and
 * then selects the parameter's SelectedIndex. The control's own SelectedIndex follows the list box
 * selection and is the index sent with the delete and edit events. Delete and add re-read the
 * parameter's selection after their handlers return, so a handler must update the parameter before
 * it returns.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms;
using Entities.NewInstructions.Parameters.StringParameters;

namespace Entities.NewInstructions.Parameters.OrdinalStringParameters.Analysis;
/// <summary>
///  Popup control for managing user defined equivalent circuits.
/// </summary>
internal partial class EquivalentCircuitPopupEditControl : UserControl
{
    /// <summary>
    /// The parameter handed to this control's constructor.
    /// </summary>
    private EquivalentCircuitOptionsParameter _parameter;
    public event EventHandler<int> DeleteExisting;

    public event EventHandler<int> EditExisting;

    public event EventHandler AddNew;

    public event EventHandler<EventArgs> DoubleClickEvent;

    public event EventHandler<KeyEventArgs> KeyDownEvent;

    public int SelectedIndex { get; set; }

    public EquivalentCircuitPopupEditControl(EquivalentCircuitOptionsParameter parameter)
    {
        InitializeComponent();
        _parameter = parameter;
        // Needs InitializeComponent to have created the list box first.
        UpdateOptions();
    }

    /// <summary>
    /// Returns the control that is displayed in the popup.
    /// </summary>
    public PopupContainerControl GetControl()
    {
        return PopupContainerControl;
    }

    /// <summary>
    /// Fills the options list with the items of the parameter.
    /// </summary>
    private void UpdateOptions()
    {
        ItemsListBoxControl.Items.Clear();
        List<ImageListBoxItem> items = new List<ImageListBoxItem>();
        // A null parameter gives an empty list.
        foreach (string name in _parameter?.OrdinalList ?? [])
        {
            items.Add(new ImageListBoxItem(name));
        }
        ItemsListBoxControl.Items.AddRange(items.ToArray());
        SetValue();
    }

    /// <summary>
    /// Sets the UI value from the backing parameter.
    /// </summary>
    private void SetValue()
    {
        // With no parameter this selects index 0.
        ItemsListBoxControl.SelectedIndex = _parameter?.SelectedIndex ?? 0;
    }

    /// <summary>
    /// Delete button event handler.
    /// </summary>
    private void DeleteButton_Click(object sender, EventArgs e)
    {
        DeleteExisting?.Invoke(this, SelectedIndex);
        SetValue();
    }

    /// <summary>
    /// Edit button event handler.
    /// </summary>
    private void EditButton_Click(object sender, EventArgs e)
    {
        EditExisting?.Invoke(this, SelectedIndex);
    }

    /// <summary>
    /// Add button event handler.
    /// </summary>
    private void AddNewButton_Click(object sender, EventArgs e)
    {
        AddNew?.Invoke(this, new EventArgs());
        SetValue();
    }

    /// <summary>
    /// Selection changed event handler.
    /// </summary>
    private void ItemsListBoxControl_SelectedValueChanged(object sender, EventArgs e)
    {
        // Keeps SelectedIndex in step with the list, so the delete and edit events report the row
        // the user picked.
        SelectedIndex = ItemsListBoxControl.SelectedIndex;
    }

    /// <summary>
    /// Key down event handler.
    /// </summary>
    private void ItemsListBoxControl_KeyDown(object sender, KeyEventArgs e)
    {
        KeyDownEvent?.Invoke(this, e);
    }

    /// <summary>
    /// Double-click event handler.
    /// </summary>
    private void ItemsListBoxControl_DoubleClick(object sender, EventArgs e)
    {
        DoubleClickEvent?.Invoke(this, e);
    }
}
