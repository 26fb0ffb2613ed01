/*
 * Base dialog form for list editors, and both constructors leave all setup to the derived form.
 */
using System.Windows.Forms;
using Entities.NewInstructions.Parameters;
using DevExpress.XtraVerticalGrid;

namespace Entities.UIBuilder.DialogForms;

public partial class ListForm : Form
{
    public ListForm(VGridControl grid, GarteniaParameter parentParameter)
    {
    }

    public ListForm()
    {
    }
}
