using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Forms, InitConfig.Business and the current folder are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reaches the forms' controls by name, as a user reaches them on screen.
/// </summary>
static class Ui
{
    public static T Get<T>(Control form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    public static void Type(Control form, string name, string text)
    {
        Get<Control>(form, name).Text = text;
    }

    public static void Click(Control form, string name)
    {
        Get<Button>(form, name).PerformClick();
    }

    public static T Open<T>() where T : Form
    {
        return Application.OpenForms.OfType<T>().Last();
    }

    /// <summary>
    /// A new empty folder, with a slash at its end.
    /// </summary>
    public static string TempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
        Directory.CreateDirectory(dir);
        return dir;
    }
}
