using System;
using System.Globalization;

namespace Utility
{
    /// <summary>
    /// Where the instrument keeps its files. The main forms build iniPathInstrument from
    /// dataFilePath in their constructors; IniFiles reads it at every call.
    /// </summary>
    public static class ApplicationSettings
    {
        /// <summary>
        /// The folder of the INI files, without a trailing separator: the program's own folder,
        /// unless a panel passes another one on the command line.
        /// </summary>
        public static string dataFilePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>The full path of this instrument's INI file.</summary>
        public static string iniPathInstrument;

        /// <summary>The INI file of an instrument started on its own, appended to dataFilePath.</summary>
        public static string iniFileName = @"\FuelIndicator.ini";
    }

    /// <summary>
    /// Settings of this run. A panel that starts the instrument passes them on the command line
    /// (StartUp.parseCommandLine); an instrument started on its own keeps these defaults.
    /// </summary>
    public static class InstrumentSettings
    {
        public static string panelName = "";
        public static int instrumentNumber = 1;
        /// <summary>A panel may lock the instrument: no context menu, no moving, no zooming.</summary>
        public static bool lockInstrument = false;
        /// <summary>Milliseconds between two reads of the shared memory.</summary>
        public static int valueReadInterval = 100;
        /// <summary>Steps in which a needle eases to a new reading.</summary>
        public static int defaultStepping = 10;
        /// <summary>Licence flag: nothing in this code sets it; unlicensed instruments hide after ten minutes.</summary>
        public static bool instrumentLicensed = false;
        /// <summary>Where commands to the simulator are sent.</summary>
        public static string interfaceIPAddress = "127.0.0.1";
        public static int interfacePortNumber = 5500;
        public static bool showBezel = true;
        /// <summary>"Instance_Lighting" or "Integral_Lighting".</summary>
        public static string instrumentLighting = "Instance_Lighting";
        public static bool enableNightMode = true;

        // Section and keys of the RPM gauge's INI settings.
        public const string strMeterSettings = "MeterSettings";
        public const string strEngineName = "EngineName";
        public const string strParameterName = "ParameterName";
        public const string strMeterMaxVal = "MeterMaxVal";
        public const string strMajorStep = "MajorStep";
        public const string strMinorStep = "MinorStep";
        public const string strMinorDiv = "MinorDiv";
        public const string strGreenArcStart = "GreenArcStart";
        public const string strGreenArcEnd = "GreenArcEnd";
        public const string strYellowArcStart = "YellowArcStart";
        public const string strYellowArcEnd = "YellowArcEnd";
        public const string strRedArcStart = "RedArcStart";
        public const string strRedArcEnd = "RedArcEnd";
        public const string strDualRedArcStart = "DualRedArcStart";
        public const string strOffsetFromRedArc = "OffsetFromRedArc";
        public const string strOffsetFromRedValue = "OffsetFromRedValue";
        public const string strAutoFlash = "AutoFlash";
        public const string strShowEngine1 = "ShowEngine1";
        public const string strShowEngine2 = "ShowEngine2";
        public const string strShowInstrumenmt = "ShowInstrumenmt";
        public const string strShowWhenInSimulation = "ShowWhenInSimulation";
    }

    public static class StartUp
    {
        /// <summary>
        /// Takes the settings a panel passes when it starts an instrument. args is
        /// Environment.GetCommandLineArgs(), so args[0] is the program; then, in this order:
        /// panel name, instrument number, data folder, lock (True/False), read interval in ms,
        /// interface IP address, interface port, show bezel (True/False), lighting
        /// ("Instance_Lighting" or "Integral_Lighting"), night mode (True/False). Arguments after
        /// these are not read.
        /// </summary>
        public static void parseCommandLine(string[] args)
        {
            InstrumentSettings.panelName = args[1];
            InstrumentSettings.instrumentNumber = int.Parse(args[2], CultureInfo.InvariantCulture);
            ApplicationSettings.dataFilePath = args[3].TrimEnd('\\', '/');
            InstrumentSettings.lockInstrument = bool.Parse(args[4]);
            InstrumentSettings.valueReadInterval = int.Parse(args[5], CultureInfo.InvariantCulture);
            InstrumentSettings.interfaceIPAddress = args[6];
            InstrumentSettings.interfacePortNumber = int.Parse(args[7], CultureInfo.InvariantCulture);
            InstrumentSettings.showBezel = bool.Parse(args[8]);
            InstrumentSettings.instrumentLighting = args[9];
            InstrumentSettings.enableNightMode = bool.Parse(args[10]);
        }
    }
}
