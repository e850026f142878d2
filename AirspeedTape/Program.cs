using System;

/// <summary>
///  The main entry point for the application.
/// </summary>
static class Program
{
    /// <summary>
    /// Starts the airspeed tape.
    /// </summary>
    [STAThread]
    static void Main()
    {
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        System.Windows.Forms.Application.Run(new AirspeedTapeForm());
    }
}
