using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>Pictures a user picks from a folder of their own, through the program's file dialog.</summary>
public static class Pictures
{
    /// <summary>Writes a small picture into a temporary folder (not file/image) and returns its path.</summary>
    public static string Make(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "sytator-pictures");
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, name);
        using (Bitmap b = new Bitmap(40, 30)) b.Save(path, System.Drawing.Imaging.ImageFormat.Png);
        return path;
    }

    /// <summary>Answers Mono's open-file dialog: types the path into its file name box and presses Open.</summary>
    public static void Pick(Form dlg, string path)
    {
        foreach (Control c in dlg.Controls)
        {
            ComboBox box = c as ComboBox;
            if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = path;
        }
        foreach (Control c in dlg.Controls)
        {
            if (c is Button && c.Text == "Open") ((Button)c).PerformClick();
        }
    }
}
