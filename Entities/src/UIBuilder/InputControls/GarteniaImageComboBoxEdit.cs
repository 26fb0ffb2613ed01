/*
 * The drop-down of enum choices in the data-options dialogs: a DevExpress ImageComboBoxEdit whose
 * items are filled with Properties.Items.AddEnum and read back through SelectedIndex or EditValue.
 */
using DevExpress.XtraEditors;

namespace Entities.UIBuilder.InputControls;

public class GarteniaImageComboBoxEdit : ImageComboBoxEdit
{
}
