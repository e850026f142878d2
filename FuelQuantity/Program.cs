/*
 * Starts the Windows Forms app and runs FuelIndicatorForm as the main window until it closes.
 */
using System;
using System.Windows.Forms;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		// This must run before any form is created, or it throws.
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new FuelIndicatorForm());
	}
}
