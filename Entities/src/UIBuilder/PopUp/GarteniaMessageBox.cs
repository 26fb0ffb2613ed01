/*
 * Wraps XtraMessageBox.Show with fixed captions, buttons and icons so that every pop-up in the
 * application looks the same. All warning variants share one caption, errors use another, and
 * information boxes take the caller's caption. The methods that return the DialogResult let the
 * caller branch on which button was pressed. The others discard the result because they offer only
 * an OK button.
 */
using System.Text;
using DevExpress.XtraEditors;

namespace Entities.UIBuilder.PopUp;

public static class GarteniaMessageBox
{
    /// <summary>
    /// Caption shared by the plain warning, the OK/Cancel warning and the retry box.
    /// </summary>
    private static readonly string _cycliLabWarning = "CycliLab Warning";
    private static readonly string _cycliLabError = "CycliLab Error";

    /// <summary>
    /// Pop up message box with warning sign
    /// </summary>
    /// <param name="text"></param>
    public static void WarningMessageBox(string text) => XtraMessageBox.Show(
        text, 
        _cycliLabWarning, 
        System.Windows.Forms.MessageBoxButtons.OK, 
        System.Windows.Forms.MessageBoxIcon.Warning);

    /// <summary>
    /// Returns OK or Cancel, so the caller can go on with an action or drop it.
    /// </summary>
    public static System.Windows.Forms.DialogResult WarningMessageBoxWithDialogResult(string text) => XtraMessageBox.Show(
        text, 
        _cycliLabWarning, 
        System.Windows.Forms.MessageBoxButtons.OKCancel, 
        System.Windows.Forms.MessageBoxIcon.Warning);

    /// <summary>
    /// Returns Retry or Cancel, so the caller can repeat a failed step or give up.
    /// </summary>
    public static System.Windows.Forms.DialogResult RetryMessageBox(string text) => XtraMessageBox.Show(
        text, 
        _cycliLabWarning, 
        System.Windows.Forms.MessageBoxButtons.RetryCancel, 
        System.Windows.Forms.MessageBoxIcon.Warning);


    /// <summary>
    /// Pop up message box with error sign
    /// </summary>
    /// <param name="text"></param>
    public static void ErrorMessageBox(string text) => XtraMessageBox.Show(
        text, 
        _cycliLabError,
        System.Windows.Forms.MessageBoxButtons.OK, 
        System.Windows.Forms.MessageBoxIcon.Error);

    /// <summary>
    /// Pop up messege box with information sign
    /// </summary>
    /// <param name="text"></param>
    public static void InformationBox(string text, string caption) => XtraMessageBox.Show(
        text, 
        caption, 
        System.Windows.Forms.MessageBoxButtons.OK, 
        System.Windows.Forms.MessageBoxIcon.Information);

    /// <summary>
    /// Pop up message box with a message followed by files, each file in its own line
    /// </summary>
    /// <param name="files"></param>
    public static void InformationBoxFiles(System.Collections.Generic.List<string> files, string caption)
    {
        StringBuilder sb = new StringBuilder();
        // The plural heading is used only for two or more files. One file gets the singular
        // heading, and so does an empty list, which then shows the heading with no names below it.
        if (files.Count > 1)
            sb.Append("The following files have been created:");
        else
            sb.Append("The following file has been created:");

        // Line breaks come after the heading and after every name, so each file sits on its own
        // line and the text ends with a line break.
        sb.AppendLine();

        foreach (string fileName in files)
        {
            sb.Append(fileName);
            sb.AppendLine();
        }

        XtraMessageBox.Show(
            sb.ToString(), 
            caption,
            System.Windows.Forms.MessageBoxButtons.OK, 
            System.Windows.Forms.MessageBoxIcon.Information);
    }
}
