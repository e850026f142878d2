using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Opens a dialog class of a built assembly by name, the way its instrument window would: the INI
/// path is set first, then the dialog is shown and disposed.
/// Usage: ShowDialog ASSEMBLY CLASS [INI-FILE], for example ShowDialog CarbTempSettings SettingsDialog.
/// </summary>
internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: ShowDialog ASSEMBLY CLASS [INI-FILE]");
            return 1;
        }
        Utility.ApplicationSettings.iniPathInstrument = args.Length > 2 ? args[2] : Utility.ApplicationSettings.dataFilePath + @"\ShowDialog.ini";
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        var dialog = (Form)Activator.CreateInstance(Assembly.Load(args[0]).GetType(args[1], true));
        dialog.ShowDialog();
        dialog.Dispose();
        return 0;
    }
}
