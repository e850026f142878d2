using System;
using System.Windows.Forms;

/// <summary>
/// Program runner for WinForms-based application.
/// </summary>
internal static class Program
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Visual styles and text rendering must be set before the first window is created, so they
        // come before Run.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }

}
