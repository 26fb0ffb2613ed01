/*
 * The push button of the program's dialogs: a DevExpress SimpleButton whose ButtonStyle picks a
 * flat or raised look, so every dialog button is set up the same way in the designers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

namespace Entities.UIBuilder.InputControls;

public class GarteniaButton : SimpleButton
{
    private BorderStyles _buttonStyle = BorderStyles.Default;

    /// <summary>
    /// Style3D gives a raised button; the flat styles a flat one.
    /// </summary>
    public BorderStyles ButtonStyle
    {
        get => _buttonStyle;
        set
        {
            _buttonStyle = value;
            FlatStyle = value switch
            {
                BorderStyles.Style3D => FlatStyle.Standard,
                BorderStyles.Flat or BorderStyles.HotFlat or BorderStyles.UltraFlat or BorderStyles.NoBorder => FlatStyle.Flat,
                _ => FlatStyle.System
            };
        }
    }
}
