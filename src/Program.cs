using System;
using System.Windows.Forms;

internal static class Program
{
    /// <summary>
    /// Sets up the resources first, then runs the main window.
    /// </summary>
    [STAThread]
    internal static void Main()
    {
        ResourceInitializer.Initialize();
        Application.Run(new MainForm());
    }
}
