/*
 * Lets the user pick a template file through file dialogs and moves its contents between disk and
 * a string dictionary. Saving writes a version line, one key=value line per property, a "Layout="
 * line, and then the raw bytes of the layout stream. Reading splits each line at its first '=' and
 * gives everything after the Layout line to that key. Failures show an error pop-up and yield an
 * empty dictionary instead of throwing.
 */
using Entities.UIBuilder.PopUp;
using System.Windows.Forms;
namespace CycliLab.Main.FileHelper;

internal static class FileHelpers
{
    /// <summary>
    /// Written as the first line of every saved file and read back as an ordinary "Version" entry.
    /// </summary>
    private const int _version = 1;

    public static Dictionary<string, string> OpenGarteniaAnalysisTemplateFile()
    {
        OpenFileDialog d = new OpenFileDialog
        {
            Filter = "ITF files (*.itf)|*.itf",
            Title = "Select Gartenia Template File"
        };
        return GetFileContent(d, "No ITF found");
    }

    public static string SaveAnalysisParameterToGarteniaAnalysisTemplateFile(Dictionary<string, string> properties, MemoryStream stream)
    {
        SaveFileDialog d = new SaveFileDialog
        {
            Filter = "ITF Files (*.itf)|*.itf|All Files (*.*)|*.*",
            Title = "Save Template",
            FileName = "New Template",
            DefaultExt = "itf",
            AddExtension = true
        };
        SaveFileContent(d, properties, stream, "Error saving Gartenia Template File");
        // The name is taken from the dialog whether or not the user confirmed it or the write
        // succeeded.
        return d.FileName;
    }

    private static Dictionary<string, string> GetFileContent(OpenFileDialog openFileDialog, string message)
    {
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        Dictionary<string, string> result;
        // If the dialog is cancelled, the empty dictionary is returned without reading anything.
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                result = ReadGarteniaTemplateAttributesFromFile(openFileDialog.FileName);
            }
            catch (Exception ex)
            {
                GarteniaMessageBox.ErrorMessageBox($"{message}: {ex}");
                result = dictionary;
            }
        }
        else
        {
            return dictionary;
        }
        return result;
    }

    private static void SaveFileContent(SaveFileDialog saveFileDialog, Dictionary<string, string> properties, MemoryStream stream, string message)
    {
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            string fileName = saveFileDialog.FileName;
            try
            {
                using StreamWriter streamWriter = new StreamWriter(fileName);
                streamWriter.WriteLine($"Version={_version}");
                foreach (KeyValuePair<string, string> property in properties)
                {
                    streamWriter.WriteLine(property.Key + "=" + property.Value);
                }
                streamWriter.WriteLine("Layout=");
                // Flushing pushes the buffered text lines into the file before the layout bytes go
                // straight to the underlying stream; without it the bytes would land ahead of the
                // header.
                streamWriter.Flush();
                var v = stream.ToArray();
                streamWriter.BaseStream.Write(v);
            }
            catch (Exception ex)
            {
                GarteniaMessageBox.ErrorMessageBox($"{message}: {ex}");
            }
        }
    }

    public static Dictionary<string, string> ReadGarteniaTemplateAttributesFromFile(string filePath)
    {
        try
        {
            using FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            using StreamReader streamReader = new StreamReader(stream, System.Text.Encoding.UTF8);
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            string line;
            while ((line = streamReader.ReadLine()) != null)
            {
                // Splitting into at most two parts keeps any '=' inside a value. A line with no
                // '=' makes array[1] throw, and the catch turns that into an empty result.
                string[] array = line.Split(new char[] { '=' }, 2);
                string text = array[0];
                // For Layout, the rest of the file, decoded as UTF-8, becomes the value and ends
                // the loop. For example, "Version=1", "Rate=5", "Layout=" followed by bytes gives
                // Version 1, Rate 5, and Layout holding the bytes as text.
                string value = ((!(text == "Layout")) ? array[1] : streamReader.ReadToEnd());
                // Add throws on a repeated key, so any duplicate line, including a property named
                // Version or Layout, fails the whole read.
                dictionary.Add(text, value);
            }
            return dictionary;
        }
        catch (Exception ex)
        {
            GarteniaMessageBox.ErrorMessageBox($"Error while reading file: {ex}");
            return new Dictionary<string, string>();
        }
    }
}
