/*
 * Shows a borderless, always-on-top radio panel drawn by a PerpetuumSoft instrument widget, copies
 * simulator radio data onto it and sends tuning commands back. On load the form binds named
 * instrument objects to fields, applies ini and command-line settings, opens five memory maps and
 * then starts tmrReadValue. Each tick reads the maps, sets the display sliders, the power-off
 * overlay and night lighting, and passes at most one pending hardware button code to sendButton.
 * Mouse clicks and knob turns become bracketed command strings sent through SimulatorConnection,
 * routed by selectedRadio and comUnits. Window position, lock state and zoom are kept per
 * instrument in an ini file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;

using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Framework.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;

using Utility;
using MemoryMap;

/// <summary>
/// All panel state lives in instance fields that the event handlers share. They all run on the UI
/// thread, since tmrReadValue and the licence timer are Windows Forms timers.
/// </summary>
public sealed class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// When true, mouse-wheel zoom, key zoom and window dragging are ignored. readIniFile sets it
    /// from the stored lock key, InstrumentSettings_Load forces it true for a command-line lock,
    /// and lockPosition makes it follow the Lock Position menu item.
    /// </summary>
    private bool disableControls = false;

    /// <summary>
    /// Display sliders that InstrumentStream_Load looks up by name and tmrReadValue_Tick writes
    /// simulator values into. They are null until Load runs. If a name gives no Slider, its field
    /// stays null and the tick's try block stops at that slider on every tick.
    /// </summary>
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_com1_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_com1_st_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_com2_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_com2_st_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_nav1_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_nav1_st_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_nav2_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_nav2_st_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_adf_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_adf_st_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_xpdr_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_xlight_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_dme1_ac;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_dme2_ac;
    /// <summary>
    /// Selection boxes for the four tunable radios. sendButton shows exactly one of them to mark
    /// selectedRadio.
    /// </summary>
    private PerpetuumSoft.Instrumentation.Model.Rectangle boxCom1;
    private PerpetuumSoft.Instrumentation.Model.Rectangle boxCom2;
    private PerpetuumSoft.Instrumentation.Model.Rectangle boxNav1;
    private PerpetuumSoft.Instrumentation.Model.Rectangle boxNav2;
    /// <summary>
    /// knobCom and knobNav are the knob centres whose Radius mouseClick enlarges while pressed.
    /// sldr_COM_freq and sldr_NAV_freq hold the knob positions, and their ValueChanged events turn
    /// rotation into Increase or Decrease commands.
    /// </summary>
    private PerpetuumSoft.Instrumentation.Model.Joint knobCom;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_COM_freq;
    private PerpetuumSoft.Instrumentation.Model.Joint knobNav;
    private PerpetuumSoft.Instrumentation.Model.Slider sldr_NAV_freq;
    /// <summary>
    /// Overlay groups. The lighting groups follow darkness on each tick, groupPowerOff is set by
    /// updatePowerCondition_Avionics, and groupBezel is set by resetGroups.
    /// </summary>
    private PerpetuumSoft.Instrumentation.Model.Group groupIntegralLighting;
    private PerpetuumSoft.Instrumentation.Model.Group groupPowerOff;
    private PerpetuumSoft.Instrumentation.Model.Group groupBezel;
    private PerpetuumSoft.Instrumentation.Model.Group groupNightmodeLighting;

    /// <summary>
    /// loadSettings overwrites both flags. With no key stored, its defaults are avionics true and
    /// battery false, the reverse of these initializers.
    /// </summary>
    private bool needsAvionicsPower = false;
    private bool needsBatteryPower = true;

    /// <summary>
    /// Set when mouseClick enlarges a knob centre and cleared in instrumentMouseUp.
    /// </summary>
    private bool buttonWasHeld = false;

    /// <summary>
    /// Read at construction. Element 0 is the program path, so the count of 12 tested in the
    /// constructor includes it.
    /// </summary>
    public string[] commandLineArgs = System.Environment.GetCommandLineArgs();

    /// <summary>
    /// Zoom factor that setInstrScale applies to the 550 by 580 base size. The wheel, numpad keys
    /// and Reset The Size change it, and writeIni2File saves it.
    /// </summary>
    private double currentZoom = 1.0;

    private System.ComponentModel.IContainer components;
    private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget indicatorWidgetC_Radio;

    private System.Windows.Forms.Timer tmrReadValue;

    /// <summary>
    /// SendMessage and ReleaseCapture are used together in mouseClick to start dragging the
    /// borderless window.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    public static extern bool ReleaseCapture();
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveWindowPositionToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem bezelToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem resetTheSizeToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

    /// <summary>
    /// knobMaximum is the top of both tuning knob scales, the value that wraps to and from 0.
    /// currentSliderValue and currentNavSliderValue keep each knob's previous position so the
    /// change handlers can tell its direction. Both start at 0.
    /// </summary>
    double knobMaximum;
    double currentSliderValue = 0;
    double currentNavSliderValue;

    /// <summary>
    /// comUnits picks between two COM command sets and two COM display scalings, and only the exact
    /// text kHz selects the first of each. selectedRadio is COM1, COM2, NAV1 or NAV2 and decides
    /// which radio the knobs and knob buttons tune.
    /// </summary>
    string comUnits = "kHz";
    string selectedRadio = "COM1";

    /// <summary>
    /// Simulator name copied from MiscData on each tick. It only selects the ADF scaling.
    /// </summary>
    string Simulator = String.Empty;

    /// <summary>
    /// Result of the last power check. groupPowerOff is shown whenever it is false.
    /// </summary>
    private bool instrIllumuniated;

    // Ini sections and keys
    private const string positionSection = "Position";
    private const string monitorKey = "Monitor";
    private const string xPosKey = "XPos";
    private const string yPosKey = "YPos";
    private const string windowLockKey = "Locked";
    private const string zoomSection = "Zoom";
    private const string zoomKey = "Scale";
    private const string knobSection = "Knob";
    private const string knobMaximumKey = "Maximum";
    private const string settingsSection = "Settings";
    private const string avionicsPowerKey = "AvionicsPower";
    private const string batteryPowerKey = "BatteryPower";
    /// <summary>
    /// comSpacingKey and displayModeKey are also the names of the instrument objects that
    /// loadSettings looks up. Renaming either one changes both the ini key and the object lookup.
    /// </summary>
    private const string comSpacingKey = "slider_com_spacing";
    private const string displayModeKey = "slider_display_mode";
    private const string backgroundSection = "Background";
    private const string backgroundKey = "Visible";

    // Constructor
    public MainForm()
    {
        // Must run first, because the widget, the menu items and tmrReadValue used below are
        // created here.
        InitializeComponent();

        // With 12 or more arguments the values come from the parsed command line. With fewer, the
        // settings classes are used as they already are.
        if(commandLineArgs.Length >= 12)
        {
            // Parse the command line into individual variables
            StartUp.parseCommandLine(commandLineArgs);
            // Each instrument gets its own ini file named panelName.instrumentNumber.ini in
            // dataFilePath, so a panel P numbered 3 uses P.3.ini. Several copies of the panel then
            // keep separate positions and settings.
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + @"\" + InstrumentSettings.panelName + @"." + InstrumentSettings.instrumentNumber + @".ini";

            // Hide the exit menu and its separator
            this.exitToolStripMenuItem.Visible = false;
            // toolStripMenuItem2 is the separator directly above Exit in the menu, so the two are
            // hidden together.
            this.toolStripMenuItem2.Visible = false;

            // Set up the IP endpoint
            SimulatorConnection.IPaddr = IPAddress.Parse(InstrumentSettings.interfaceIPAddress.Trim());
            SimulatorConnection.portNumber = InstrumentSettings.interfacePortNumber;
            SimulatorConnection.EndPoint = new IPEndPoint(SimulatorConnection.IPaddr, SimulatorConnection.portNumber);

            if (InstrumentSettings.lockInstrument == true)
            {
                // This clears ContextMenu, not ContextMenuStrip. The strip that
                // InitializeComponent assigns is removed for a locked instrument in
                // InstrumentStream_Load and on every mouse move.
                this.indicatorWidgetC_Radio.ContextMenu = null;
            }
        }
        else
        {
            // Without a full command line every copy shares c_radio.ini. The endpoint is built
            // from whatever IPaddr and portNumber SimulatorConnection already holds.
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + @"\c_radio.ini";
            // Set up the IP endpoint
            SimulatorConnection.EndPoint = new IPEndPoint(SimulatorConnection.IPaddr, SimulatorConnection.portNumber);
        }

        // Setup a Timer to call the elapsed event after 10 minutes
        if (!InstrumentSettings.instrumentLicensed)
        {
            // This timer is never stopped, so OnTimedEvent runs again every 10 minutes. Each later
            // run only repeats the first hide.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Tick += new EventHandler(OnTimedEvent);
            timer.Interval = 600000; // 600000 = 10 minutes
            timer.Enabled = true;
        }
        // Only the widget gets the wheel handler. KeyDown and MouseDown, by contrast, are wired on
        // both the widget and the form in InitializeComponent.
        indicatorWidgetC_Radio.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.instrumentMouseWheel);
    }

    /// <summary>
    /// Stops polling and hides the whole instrument. Nothing in this form turns either one back on.
    /// </summary>
    private void OnTimedEvent(Object obj, EventArgs args)
    {
        tmrReadValue.Enabled = false;
        indicatorWidgetC_Radio.Visible = false;
    }

    #region Instrument Zoom Handling
    /// <summary>
    /// Scales the form from its 550 by 580 base and sizes the widget to match, so the two always
    /// share the same size and origin. A value of 1.5 gives 825 by 870 pixels, rounded to the
    /// nearest integers.
    /// </summary>
    private void setInstrScale(double value)
    {
        this.Size = new Size((int)Math.Round(550 * value), (int)Math.Round(580 * value));
        this.indicatorWidgetC_Radio.Size = this.Size;
        this.indicatorWidgetC_Radio.ZoomScale = value;
    }

    /// <summary>
    /// A standard wheel notch reports a Delta of 120, so one notch changes the zoom by 120 / 1000 /
    /// 16 = 0.0075, the same step as the numpad keys. Scrolling the other way gives -0.0075. Each
    /// notch rewrites the ini.
    /// </summary>
    private void instrumentMouseWheel(object sender, MouseEventArgs e)
    {
        if (!disableControls)
        {
            double zoomChange = ((double)e.Delta / 1000) / 16;

            currentZoom = currentZoom + zoomChange;

            setInstrScale(currentZoom);

            this.writeIni2File();
        }
    }

    /// <summary>
    /// Numpad plus and minus step the zoom by 0.0075, the same as one wheel notch.
    /// </summary>
    private void instrumentKeyDown(object sender, KeyEventArgs e)
    {
        if (disableControls)
            return;
        // Keys other than numpad plus and minus leave zoomChange at 0. The scale is still
        // reapplied and the ini rewritten on every key press while unlocked.
        double zoomChange = 0;

        if (e.KeyCode == Keys.Add)    // zoom in
            zoomChange = 0.0075;
        else if (e.KeyCode == Keys.Subtract)  // zoom out
            zoomChange = -0.0075;

        currentZoom = currentZoom + zoomChange;
        setInstrScale(currentZoom);

        this.writeIni2File();
    }
    #endregion

    #region Window Position / Zoom
    /// <summary>
    /// Stores the monitor index and the form's top-left corner relative to that monitor, so
    /// readIniFile can restore it on layouts where screens have offset or negative coordinates. A
    /// form at X 2000 on a screen whose bounds start at X 1920 stores XPos 80.
    /// </summary>
    private void writeIni2File()
    {
        Screen currScreen = Screen.FromControl(this);
        int screenIndex = Array.IndexOf(Screen.AllScreens, currScreen);

        // Save the location of the top left corner
        int xPos = Location.X - currScreen.Bounds.X;
        int yPos = Location.Y - currScreen.Bounds.Y;

        IniFiles.WriteInstrumentIni(positionSection, monitorKey, screenIndex.ToString());
        IniFiles.WriteInstrumentIni(positionSection, xPosKey, xPos.ToString());
        IniFiles.WriteInstrumentIni(positionSection, yPosKey, yPos.ToString());

        // Every save also records the current Lock Position check state.
        IniFiles.WriteInstrumentIni(positionSection, windowLockKey, saveWindowPositionToolStripMenuItem.Checked.ToString());

        // ToString uses the current culture, as Double.Parse in readIniFile does, so the scale
        // reads back the same under unchanged regional settings.
        IniFiles.WriteInstrumentIni(zoomSection, zoomKey, currentZoom.ToString());
    }

    /// <summary>
    /// Restores monitor, position, lock and zoom only when XPos is stored. Otherwise the form keeps
    /// its start position and only the current zoom is applied. YPos is read whenever XPos exists,
    /// and Int32.Parse throws if it is missing or not a number.
    /// </summary>
    private void readIniFile()
    {
        if (IniFiles.ReadInstrumentIni(positionSection, xPosKey) != null)
        {
            int screenIndex = 0;

            if (IniFiles.ReadInstrumentIni(positionSection, monitorKey) != null)
            {
                screenIndex = Int32.Parse(IniFiles.ReadInstrumentIni(positionSection, monitorKey));
            }

            // A stored index past the last screen falls back to the first screen in AllScreens.
            // For example, index 2 with only two screens connected becomes 0.
            if (screenIndex > Screen.AllScreens.Count() - 1)
            {
                screenIndex = 0;
            }
            Screen currScreen = Screen.AllScreens[screenIndex];

            // Window placement is relative to top-left of the screen, so add the offset of that screen
            int xOffset = currScreen.Bounds.X;
            int yOffset = currScreen.Bounds.Y;

            // Adding the screen offset undoes writeIni2File: a stored 80 on a screen starting at X
            // 1920 gives X 2000.
            int xPos = Int32.Parse(IniFiles.ReadInstrumentIni(positionSection, xPosKey)) + xOffset;
            int yPos = Int32.Parse(IniFiles.ReadInstrumentIni(positionSection, yPosKey)) + yOffset;

            Location = new Point(xPos, yPos);

            // Lock this win in place
            if (IniFiles.ReadInstrumentIni(positionSection, windowLockKey) != null)
            {
                // The command-line lock also wins over a stored False; with no key, or no stored
                // position, InstrumentStream_Load applies it.
                disableControls = (Boolean.Parse(IniFiles.ReadInstrumentIni(positionSection, windowLockKey)) || InstrumentSettings.lockInstrument);
            }
            else
            {
                disableControls = false;
            }
            // The menu check follows the restored lock, so the menu shows the right state.
            saveWindowPositionToolStripMenuItem.Checked = disableControls;

            // Window Size
            if (IniFiles.ReadInstrumentIni(zoomSection, zoomKey) != null)
            {
                currentZoom = Double.Parse(IniFiles.ReadInstrumentIni(zoomSection, zoomKey));
            }
        }
        // Runs even when no position is stored, so the form is always sized from currentZoom,
        // which is 1.0 if nothing was read.
        setInstrScale(currentZoom);
    }
    #endregion

    #region Settings
    /// <summary>
    /// Reads the knob range, power rules, COM spacing and display mode from the ini and pushes them
    /// into the instrument. Any exception, such as a missing object or an unparsable value, is
    /// swallowed, and the remaining steps of that call, including Recalculate, are skipped. It runs
    /// at load and again after the settings dialog closes.
    /// </summary>
    private void loadSettings()
    {
        try
        {
            Slider sldrComSpacing = this.indicatorWidgetC_Radio.Instrument.GetObject(comSpacingKey) as Slider;
            PerpetuumSoft.Instrumentation.Model.Scale scaleComKnob = this.indicatorWidgetC_Radio.Instrument.GetObject("scaleCOM_freq") as PerpetuumSoft.Instrumentation.Model.Scale;
            PerpetuumSoft.Instrumentation.Model.Scale scaleNavKnob = this.indicatorWidgetC_Radio.Instrument.GetObject("scaleNAV_freq") as PerpetuumSoft.Instrumentation.Model.Scale;
            Slider sldrDisplayMode = this.indicatorWidgetC_Radio.Instrument.GetObject(displayModeKey) as Slider;

            // Range of the tuning knobs
            if (IniFiles.ReadInstrumentIni(knobSection, knobMaximumKey) != null)
            {
                scaleComKnob.Maximum = Double.Parse(IniFiles.ReadInstrumentIni(knobSection, knobMaximumKey));
                scaleNavKnob.Maximum = Double.Parse(IniFiles.ReadInstrumentIni(knobSection, knobMaximumKey));
            }
            else
            {
                // Without a stored value the knobs run from 0 to 6, so a move between 6 and 0
                // counts as one wrap step.
                scaleComKnob.Maximum = 6;
                scaleNavKnob.Maximum = 6;
            }
            // Both scales get the same maximum, so the NAV value copied here also serves the wrap
            // test in sldrCOMFreqChanged.
            knobMaximum = scaleNavKnob.Maximum;

            // Power conditions
            if (IniFiles.ReadInstrumentIni(settingsSection, avionicsPowerKey) != null)
            {
                // Convert.ToBoolean accepts true or false in any letter case. Any other text
                // throws and ends loadSettings through the catch.
                needsAvionicsPower = System.Convert.ToBoolean(IniFiles.ReadInstrumentIni(settingsSection, avionicsPowerKey));
            }
            else
            {
                // With neither key stored, avionics power is required and battery power is not, so
                // by default avionics alone lights the panel.
                needsAvionicsPower = true;
            }

            if (IniFiles.ReadInstrumentIni(settingsSection, batteryPowerKey) != null)
            {
                needsBatteryPower = System.Convert.ToBoolean(IniFiles.ReadInstrumentIni(settingsSection, batteryPowerKey));
            }
            else
            {
                needsBatteryPower = false;
            }

            // COM spacing
            if (IniFiles.ReadInstrumentIni(settingsSection, comSpacingKey) != null)
            {
                // The same stored string sets comUnits and the spacing slider. Only the exact text
                // "kHz" selects the FLT and _1 commands and the /100 display, with the slider at
                // 10 as when no value is stored. Any other value, including a number such as "10",
                // selects the 833 and Spacing commands and the /1000 display. Another non-numeric
                // value still sets comUnits before Double.Parse throws, and the throw also skips
                // the display mode.
                comUnits = IniFiles.ReadInstrumentIni(settingsSection, comSpacingKey);
                sldrComSpacing.Value = comUnits == "kHz" ? 10 : Double.Parse(IniFiles.ReadInstrumentIni(settingsSection, comSpacingKey));
            }
            else
            {
                comUnits = "kHz";
                sldrComSpacing.Value = 10;
            }

            // Display mode
            if (IniFiles.ReadInstrumentIni(settingsSection, displayModeKey) != null)
            {
                // Only Mode0, Mode1 and Mode2 are recognised. Any other stored text leaves the
                // display-mode slider unchanged.
                if (IniFiles.ReadInstrumentIni(settingsSection, displayModeKey) == "Mode0")
                {
                    sldrDisplayMode.Value = 0;
                }
                else if (IniFiles.ReadInstrumentIni(settingsSection, displayModeKey) == "Mode1")
                {
                    sldrDisplayMode.Value = 1;
                }
                else if (IniFiles.ReadInstrumentIni(settingsSection, displayModeKey) == "Mode2")
                {
                    sldrDisplayMode.Value = 2;
                }
            }
            else
            {
                sldrDisplayMode.Value = 0;
            }

            indicatorWidgetC_Radio.Instrument.Recalculate();
        }
        catch
        {
        }
    }
    #endregion

    #region Initialize
    /// <summary>
    /// Load handler. It binds each named instrument object to its field, hooks the two knob
    /// sliders, then applies settings and starts polling. If a knob slider name is missing, its
    /// field is null and the ValueChanged subscription below throws.
    /// </summary>
    private void InstrumentStream_Load(object sender, System.EventArgs e)
    {
        // Get a reference to the group
        groupNightmodeLighting = this.indicatorWidgetC_Radio.Instrument.GetObject("groupNightmodeLighting") as Group;
        // The integral lighting, power-off and bezel groups are stored under generic list names in
        // the instrument.
        groupIntegralLighting = this.indicatorWidgetC_Radio.Instrument.GetObject("grpList1") as Group;
        groupPowerOff = this.indicatorWidgetC_Radio.Instrument.GetObject("grpList2") as Group;
        groupBezel = this.indicatorWidgetC_Radio.Instrument.GetObject("grpList3") as Group;

        // Radios
        this.sldr_com1_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_com1_ac") as Slider;
        this.sldr_com1_st_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_com1_st_ac") as Slider;
        this.sldr_com2_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_com2_ac") as Slider;
        this.sldr_com2_st_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_com2_st_ac") as Slider;
        this.sldr_nav1_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_nav1_ac") as Slider;
        this.sldr_nav1_st_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_nav1_st_ac") as Slider;
        this.sldr_nav2_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_nav2_ac") as Slider;
        this.sldr_nav2_st_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_nav2_st_ac") as Slider;
        this.sldr_xpdr_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_xpdr_ac") as Slider;
        this.sldr_adf_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_adf_ac") as Slider;
        this.sldr_adf_st_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_adf_st_ac") as Slider;
        this.sldr_dme1_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_dme1_ac") as Slider;
        this.sldr_dme2_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_dme2_ac") as Slider;
        this.sldr_xlight_ac = this.indicatorWidgetC_Radio.Instrument.GetObject("slider_xlight_ac") as Slider;

        // COM/NAV tuning
        this.boxCom1 = this.indicatorWidgetC_Radio.Instrument.GetObject("vorBoxCom1") as PerpetuumSoft.Instrumentation.Model.Rectangle;
        this.boxCom2 = this.indicatorWidgetC_Radio.Instrument.GetObject("vorBoxCom2") as PerpetuumSoft.Instrumentation.Model.Rectangle;
        this.boxNav1 = this.indicatorWidgetC_Radio.Instrument.GetObject("vorBoxNav1") as PerpetuumSoft.Instrumentation.Model.Rectangle;
        this.boxNav2 = this.indicatorWidgetC_Radio.Instrument.GetObject("vorBoxNav2") as PerpetuumSoft.Instrumentation.Model.Rectangle;
        this.knobCom = this.indicatorWidgetC_Radio.Instrument.GetObject("vorCenterCom") as Joint;
        this.sldr_COM_freq = this.indicatorWidgetC_Radio.Instrument.GetObject("sldr_COM_freq") as Slider;
        this.knobNav = this.indicatorWidgetC_Radio.Instrument.GetObject("vorCenterNav") as Joint;
        this.sldr_NAV_freq = this.indicatorWidgetC_Radio.Instrument.GetObject("sldr_NAV_freq") as Slider;

        #region Monitor Value changes
        // Only the two knob sliders are watched. The display sliders are output only, written by
        // the tick.
        this.sldr_COM_freq.ValueChanged += new PerpetuumSoft.Framework.Model.PropertyEventHandler(sldrCOMFreqChanged);
        this.sldr_NAV_freq.ValueChanged += new PerpetuumSoft.Framework.Model.PropertyEventHandler(sldrNAVFreqChanged);
        #endregion

        // Order matters here. resetGroups needs groupBezel from above. loadSettings sets knobMaximum
        // before any knob change is handled. The memory maps are opened before tmrReadValue
        // starts, so the first tick can read them.
        resetGroups();

        loadSettings();

        this.readIniFile();

        initializeMemoryMap();

        // Runs after readIniFile so the command-line lock wins even when the ini stores no lock
        // key.
        if (InstrumentSettings.lockInstrument == true)
        {
            this.indicatorWidgetC_Radio.ContextMenuStrip = null;
            disableControls = true;
            saveWindowPositionToolStripMenuItem.Checked = disableControls;
        }

        // valueReadInterval is in milliseconds, the unit of Windows Forms timers. The first tick
        // comes one interval after enabling.
        tmrReadValue.Interval = InstrumentSettings.valueReadInterval;
        tmrReadValue.Enabled = true;
    }
    #endregion

    #region COM/NAV changes
    /// <summary>
    /// Turns a change in the COM knob position into one step command by comparing the new value
    /// with the last one. A falling value sends Increase and a rising value sends Decrease, and the
    /// jump between knobMaximum and 0 counts as continuing the same way. With knobMaximum 6: 3 to 2
    /// increases, 2 to 3 decreases, 0 to 6 increases and 6 to 0 decreases. An equal value sends
    /// nothing, and any jump still sends only one step.
    /// </summary>
    private void sldrCOMFreqChanged(object sender, System.EventArgs e)
    {
        double currentValue = this.sldr_COM_freq.Value;

        string increaseDecrease = "stay";

        if (currentValue == knobMaximum && currentSliderValue == 0)
            increaseDecrease = "increase";
        else if (currentValue == 0 && currentSliderValue == knobMaximum)
            increaseDecrease = "decrease";
        else if (currentSliderValue > currentValue)
            increaseDecrease = "increase";
        else if (currentSliderValue < currentValue)
            increaseDecrease = "decrease";

        // The position is recorded even when nothing is sent, so the next event compares against
        // it.
        currentSliderValue = currentValue;
        
        // For COM radios this knob sends the FLT commands when comUnits is exactly kHz and the 833
        // commands otherwise. For NAV radios it sends the NAV FLT commands. A selectedRadio
        // outside the four names sends nothing.
        if (increaseDecrease == "increase")
        {
            if (selectedRadio == "COM1")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1FLT:Increase]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1833:Increase]");
                }
            }
            else if (selectedRadio == "COM2")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2FLT:Increase]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2833:Increase]");
                }
            }
            else if (selectedRadio == "NAV1")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV1FLT:Increase]");
            }
            else if (selectedRadio == "NAV2")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV2FLT:Increase]");
            }
        }
        // The two directions exclude each other, so at most one command goes out per change.
        if(increaseDecrease == "decrease")
        {
            if (selectedRadio == "COM1")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1FLT:Decrease]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1833:Decrease]");
                }
            }
            else if (selectedRadio == "COM2")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2FLT:Decrease]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2833:Decrease]");
                }
            }
            else if (selectedRadio == "NAV1")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV1FLT:Decrease]");
            }
            else if (selectedRadio == "NAV2")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV2FLT:Decrease]");
            }
        }
        
        return;
    }

    /// <summary>
    /// Follows the same direction and wrap rules as sldrCOMFreqChanged, using currentNavSliderValue
    /// and the shared knobMaximum. This knob sends the _1 commands, or, for COM radios when
    /// comUnits is not kHz, the Spacing commands.
    /// </summary>
    private void sldrNAVFreqChanged(object sender, System.EventArgs e)
    {
        double currentValue = this.sldr_NAV_freq.Value;

        string increaseDecrease = "stay";

        if (currentValue == knobMaximum && currentNavSliderValue == 0)
            increaseDecrease = "increase";
        else if (currentValue == 0 && currentNavSliderValue == knobMaximum)
            increaseDecrease = "decrease";
        else if (currentNavSliderValue > currentValue)
            increaseDecrease = "increase";
        else if (currentNavSliderValue < currentValue)
            increaseDecrease = "decrease";

        currentNavSliderValue = currentValue;

        if (increaseDecrease == "increase")
        {
            if (selectedRadio == "COM1")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1_1:Increase]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1Spacing:Increase]");
                }
            }
            else if (selectedRadio == "COM2")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2_1:Increase]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2Spacing:Increase]");
                }
            }
            else if (selectedRadio == "NAV1")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV1_1:Increase]");
            }
            else if (selectedRadio == "NAV2")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV2_1:Increase]");
            }
        }
        if (increaseDecrease == "decrease")
        {
            if (selectedRadio == "COM1")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1_1:Decrease]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1Spacing:Decrease]");
                }
            }
            else if (selectedRadio == "COM2")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2_1:Decrease]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2Spacing:Decrease]");
                }
            }
            else if (selectedRadio == "NAV1")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV1_1:Decrease]");
            }
            else if (selectedRadio == "NAV2")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV2_1:Decrease]");
            }
        }

        return;
    }
    #endregion

    #region Groups Visibility
    /// <summary>
    /// Sets bezel visibility and the bezel menu item. A stored Background Visible value wins and
    /// marks the item checked. Otherwise showBezel decides and the item is unchecked. showHideFace
    /// uses the checked state to tell a stored value from the default.
    /// </summary>
    private void resetGroups()
    {
        if (IniFiles.ReadInstrumentIni(backgroundSection, backgroundKey) != null)
        {
            groupBezel.Visible = System.Convert.ToBoolean(IniFiles.ReadInstrumentIni(backgroundSection, backgroundKey));
            // In this branch the text is Hide when the bezel is hidden, the reverse of the default
            // branch. Because a click always unchecks the item from here, showHideFace takes its
            // else branch and never reads this text.
            if (!groupBezel.Visible)
            {
                bezelToolStripMenuItem.Text = "Hide";
            }
            else
            {
                bezelToolStripMenuItem.Text = "Show";
            }
            bezelToolStripMenuItem.Checked = true;
        }
        else
        {
            groupBezel.Visible = InstrumentSettings.showBezel;
            if (groupBezel.Visible)
            {
                bezelToolStripMenuItem.Text = "Hide";
            }
            else
            {
                bezelToolStripMenuItem.Text = "Show";
            }
            bezelToolStripMenuItem.Checked = false;
        }
        indicatorWidgetC_Radio.Instrument.Recalculate();
    }

    #endregion

    #region Initialize MemoryMap Variables
    /// <summary>
    /// Each map is opened or created and then initialised before the first tick reads it.
    /// ButtonData is later used through getButtonPress and removeButtonPress, not read.
    /// </summary>
    private void initializeMemoryMap()
    {
        AcfSystemsData.openOrCreate();
        AcfSystemsData.initialize();

        EnviroData.openOrCreate();
        EnviroData.initialize();

        RadioData.openOrCreate();
        RadioData.initialize();

        MiscData.openOrCreate();
        MiscData.initialize();

        ButtonData.openOrCreate();
        ButtonData.initialize();
    }
    #endregion

    #region Mouse Handlers
    /// <summary>
    /// MouseDown handler for both the widget and the form. The widget sits at 0,0 with the form's
    /// size, so both give the same coordinates for GetElementAt. The element name decides between
    /// dragging, pressing a knob and sending a button.
    /// </summary>
    private void mouseClick(object sender, MouseEventArgs e)
    {
        PerpetuumSoft.Instrumentation.Model.Element element = this.indicatorWidgetC_Radio.GetElementAt(e.X, e.Y);

        // Anything that is not a control drags the window
        if ((String.Compare(element.Name, "r_1_com1_ac_left") != 0) &&
            (String.Compare(element.Name, "r_1_com1_ac_right") != 0) &&
            (String.Compare(element.Name, "r_1_com2_ac_left") != 0) &&
            (String.Compare(element.Name, "r_1_com2_ac_right") != 0) &&
            (String.Compare(element.Name, "vorCenterNav") != 0) &&
            (String.Compare(element.Name, "vorCenterCom") != 0) &&
            (String.Compare(element.Name, "r_1_adf_ac_left") != 0) &&
            (String.Compare(element.Name, "rectSelectCom1") != 0) &&
            (String.Compare(element.Name, "r_1_adf_ac_right") != 0) &&
            (String.Compare(element.Name, "rectSelectCom2") != 0) &&
            (String.Compare(element.Name, "r_1_adf_st_left") != 0) &&
            (String.Compare(element.Name, "rectSelectNav1") != 0) &&
            (String.Compare(element.Name, "r_1_adf_st_right") != 0) &&
            (String.Compare(element.Name, "rectSelectNav2") != 0) &&
            (String.Compare(element.Name, "r_1_adf_ac_left_1") != 0) &&
            (String.Compare(element.Name, "r_1_adf_ac_right_1") != 0) &&
            (String.Compare(element.Name, "r_1_adf_st_left_1") != 0) &&
            (String.Compare(element.Name, "r_1_adf_st_right_1") != 0) &&
            (String.Compare(element.Name, "r_1_dme_ac_right") != 0) &&
            (String.Compare(element.Name, "r_1_dme_ac_left") != 0) &&
            (String.Compare(element.Name, "r_1_xpdr_ac_left") != 0) &&
            (String.Compare(element.Name, "r_1_xpdr_ac_right") != 0) &&
            (String.Compare(element.Name, "r_1_xpdr_ident") != 0))
        {
            // Only the left button drags. The control branches below run for any mouse button.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // While locked, the cursor shows No and the window stays where it is.
                if (disableControls) { Cursor.Current = Cursors.No; }
                else
                {
                    Cursor.Current = Cursors.Hand;
                    // ReleaseCapture comes first so the widget no longer holds the mouse when
                    // SendMessage starts the window drag.
                    ReleaseCapture();
                    SendMessage(this.Handle, 0xA1, 0x2, 0);
                }
            }
        }
        else if (String.Compare(element.Name, "vorCenterCom") == 0)
        {
            // The knob grows by 1.3 only from its resting radius, 125 to 162.5, so repeated
            // presses without a release don't grow it further. instrumentMouseUp shrinks it back.
            if (this.knobCom.Radius == 125)
            {
                this.knobCom.Radius = this.knobCom.Radius * 1.3;
                this.buttonWasHeld = true;
            }
        }
        else if (String.Compare(element.Name, "vorCenterNav") == 0)
        {
            // The NAV knob grows from its resting radius of 87.5 to 113.75.
            if (this.knobNav.Radius == 87.5)
            {
                this.knobNav.Radius = this.knobNav.Radius * 1.3;
                this.buttonWasHeld = true;
            }
        }
        else
        {
            // Mouse clicks pass the element name with an empty button code.
            this.sendButton(element.Name, String.Empty);
        }
    }

    /// <summary>
    /// Maps one press, given as a mouse element name or a hardware code, to either a radio
    /// selection or one command string.
    /// </summary>
    private void sendButton(string name, string buttonCode)
    {
        // Hardware presses arrive with an empty name, so only buttonCode matters; mouse clicks
        // pass an empty buttonCode. The four COM1/COM2 FLT/STBY codes act on whichever radio is
        // selected, not the one in their name. clickCOM1FLT and clickCOM1STBY send the COM knob's
        // Increase and Decrease. clickCOM2FLT and clickCOM2STBY send the NAV knob's.
        if (buttonCode == "clickCOM1FLT")
        {
            // Sends the same command as the COM knob turning toward Increase in
            // sldrCOMFreqChanged.
            if (selectedRadio == "COM1")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1FLT:Increase]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1833:Increase]");
                }
            }
            else if (selectedRadio == "COM2")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2FLT:Increase]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2833:Increase]");
                }
            }
            else if (selectedRadio == "NAV1")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV1FLT:Increase]");
            }
            else if (selectedRadio == "NAV2")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV2FLT:Increase]");
            }
        }
        else if (buttonCode == "clickCOM1STBY")
        {
            if (selectedRadio == "COM1")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1FLT:Decrease]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1833:Decrease]");
                }
            }
            else if (selectedRadio == "COM2")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2FLT:Decrease]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2833:Decrease]");
                }
            }
            else if (selectedRadio == "NAV1")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV1FLT:Decrease]");
            }
            else if (selectedRadio == "NAV2")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV2FLT:Decrease]");
            }
        }
        else if (buttonCode == "clickCOM2FLT")
        {
            // Sends the same command as the NAV knob turning toward Increase in
            // sldrNAVFreqChanged.
            if (selectedRadio == "COM1")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1_1:Increase]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1Spacing:Increase]");
                }
            }
            else if (selectedRadio == "COM2")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2_1:Increase]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2Spacing:Increase]");
                }
            }
            else if (selectedRadio == "NAV1")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV1_1:Increase]");
            }
            else if (selectedRadio == "NAV2")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV2_1:Increase]");
            }
        }
        else if (buttonCode == "clickCOM2STBY")
        {
            if (selectedRadio == "COM1")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1_1:Decrease]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM1Spacing:Decrease]");
                }
            }
            else if (selectedRadio == "COM2")
            {
                if (comUnits == "kHz")
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2_1:Decrease]");
                }
                else
                {
                    SimulatorConnection.sendData("[RADIO:KnobCOM2Spacing:Decrease]");
                }
            }
            else if (selectedRadio == "NAV1")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV1_1:Decrease]");
            }
            else if (selectedRadio == "NAV2")
            {
                SimulatorConnection.sendData("[RADIO:KnobNAV2_1:Decrease]");
            }
        }
        else
        {
            // The four select branches change only selectedRadio and the boxes; nothing is sent to
            // the simulator. String.Compare is case-sensitive here, so clickADFT and clickADFt are
            // different buttons. A name or code matching nothing is ignored.
            if (String.Compare(name, "rectSelectCom1") == 0 || String.Compare(buttonCode, "clickCOM1") == 0)
            {
                selectedRadio = "COM1";
                this.boxCom1.Visible = true;
                this.boxCom2.Visible = false;
                this.boxNav1.Visible = false;
                this.boxNav2.Visible = false;
            }
            else if (String.Compare(name, "rectSelectCom2") == 0 || String.Compare(buttonCode, "clickCOM2") == 0)
            {
                selectedRadio = "COM2";
                this.boxCom1.Visible = false;
                this.boxCom2.Visible = true;
                this.boxNav1.Visible = false;
                this.boxNav2.Visible = false;
            }
            else if (String.Compare(name, "rectSelectNav1") == 0 || String.Compare(buttonCode, "clickNAV1") == 0)
            {
                selectedRadio = "NAV1";
                this.boxCom1.Visible = false;
                this.boxCom2.Visible = false;
                this.boxNav1.Visible = true;
                this.boxNav2.Visible = false;
            }
            else if (String.Compare(name, "rectSelectNav2") == 0 || String.Compare(buttonCode, "clickNAV2") == 0)
            {
                selectedRadio = "NAV2";
                this.boxCom1.Visible = false;
                this.boxCom2.Visible = false;
                this.boxNav1.Visible = false;
                this.boxNav2.Visible = true;
            }
            else if (String.Compare(name, "r_1_adf_ac_left") == 0 || String.Compare(buttonCode, "clickADFT") == 0)
                SimulatorConnection.sendData("[RADIO:KnobADF_1:Increase]");
            else if (String.Compare(name, "r_1_adf_ac_right") == 0 || String.Compare(buttonCode, "clickADFU") == 0)
                SimulatorConnection.sendData("[RADIO:KnobADF_100:Increase]");
            else if (String.Compare(name, "r_1_adf_st_left") == 0 || String.Compare(buttonCode, "clickADFt") == 0)
                SimulatorConnection.sendData("[RADIO:KnobADFSTBY_1:Increase]");
            else if (String.Compare(name, "r_1_adf_st_right") == 0 || String.Compare(buttonCode, "clickADFu") == 0)
                SimulatorConnection.sendData("[RADIO:KnobADFSTBY_100:Increase]");
            else if (String.Compare(name, "r_1_adf_ac_left_1") == 0 || String.Compare(buttonCode, "clickADFTS") == 0)
                SimulatorConnection.sendData("[RADIO:KnobADF_1:Decrease]");
            else if (String.Compare(name, "r_1_adf_ac_right_1") == 0 || String.Compare(buttonCode, "clickADFUS") == 0)
                SimulatorConnection.sendData("[RADIO:KnobADF_100:Decrease]");
            else if (String.Compare(name, "r_1_adf_st_left_1") == 0 || String.Compare(buttonCode, "clickADFtS") == 0)
                SimulatorConnection.sendData("[RADIO:KnobADFSTBY_1:Decrease]");
            else if (String.Compare(name, "r_1_adf_st_right_1") == 0 || String.Compare(buttonCode, "clickADFuS") == 0)
                SimulatorConnection.sendData("[RADIO:KnobADFSTBY_100:Decrease]");
            else if (String.Compare(name, "r_1_dme_ac_right") == 0 || String.Compare(buttonCode, "clickDME2") == 0)
                SimulatorConnection.sendData("[RADIO:DME_1]");
            else if (String.Compare(name, "r_1_dme_ac_left") == 0 || String.Compare(buttonCode, "clickDME") == 0)
                SimulatorConnection.sendData("[RADIO:DME]");
            else if (String.Compare(name, "r_1_xpdr_ac_left") == 0 || String.Compare(buttonCode, "clickXPDR") == 0)
                SimulatorConnection.sendData("[RADIO:KnobTransponder_10000:Increase]");
            else if (String.Compare(name, "r_1_xpdr_ac_right") == 0 || String.Compare(buttonCode, "clickXPDRS") == 0)
                SimulatorConnection.sendData("[RADIO:KnobTransponder_10000:Decrease]");
            else if (String.Compare(name, "r_1_xpdr_ident") == 0 || String.Compare(buttonCode, "clickIDENT") == 0)
                SimulatorConnection.sendData("[RADIO:TransponderIdent]");
        }
    }

    /// <summary>
    /// Deactivate handler. It saves position, lock and zoom each time the form loses activation,
    /// which also captures moves made by dragging, since a drag writes nothing itself.
    /// </summary>
    private void saveOnDeactivate(object sender, System.EventArgs e)
    {
        this.writeIni2File();
    }
    #endregion

    #region Timers
    /// <summary>
    /// Polls shared memory once per interval. Any exception, such as a null slider or a failed
    /// read, silently skips the rest of that tick, including button handling and lighting, and the
    /// next tick starts again from the top.
    /// </summary>
    private void tmrReadValue_Tick(object sender, System.EventArgs e)
    {
        // Every hardware code that sendButton handles; a new code must be added both here and in
        // sendButton.
        string[] buttons = new string[] 
        {   "clickADFT",
            
            "clickADFU",
            
            "clickADFt",
            
            "clickADFu",

            "clickCOM1",

            "clickCOM2",

            "clickNAV1",

            "clickNAV2",

            "clickADFTS",
            
            "clickADFUS",
            
            "clickADFtS",
            
            "clickADFuS",

            "clickCOM1STBY",

            "clickCOM1FLT",

            "clickCOM2STBY",

            "clickCOM2FLT",
            
            "clickDME2",
            
            "clickDME",
            
            "clickXPDR",
            
            "clickXPDRS",

            "clickIDENT"
        };

        try
        {
            // Read the offsets from their respective memmaps
            EnviroData.read();

            AcfSystemsData.read();

            RadioData.read();

            MiscData.read();

            Simulator = MiscData.data.Simulator;


            #region Monitor COM 
            // COM1           
            if (comUnits == "kHz")
            {
                // In kHz mode the raw values are divided by 100, so 12345 shows as 123.45.
                // Otherwise the 833 fields are divided by 1000, so 123455 shows as 123.455.
                this.sldr_com1_ac.Value = RadioData.data.COM1 / 100.0;
                this.sldr_com1_st_ac.Value = RadioData.data.COM1STBY / 100.0;

                this.sldr_com2_ac.Value = RadioData.data.COM2 / 100.0;
                this.sldr_com2_st_ac.Value = RadioData.data.COM2STBY / 100.0;
            }
            else
            {
                this.sldr_com1_ac.Value = (double) RadioData.data.COM1_833 / 1000;
                this.sldr_com1_st_ac.Value = (double) RadioData.data.COM1STBY_833 / 1000;
                    
                this.sldr_com2_ac.Value = (double) RadioData.data.COM2_833 / 1000;
                this.sldr_com2_st_ac.Value = (double) RadioData.data.COM2STBY_833 / 1000;
            }
            #endregion

            #region Monitor NAV
            // NAV1
            this.sldr_nav1_ac.Value = RadioData.data.NAV1 / 100.0;
            // NAV values always use the divide-by-100 scaling, whatever comUnits is.
            this.sldr_nav1_st_ac.Value = RadioData.data.NAV1STBY / 100.0;

            // NAV2
            this.sldr_nav2_ac.Value = RadioData.data.NAV2 / 100.0;
            this.sldr_nav2_st_ac.Value = RadioData.data.NAV2STBY / 100.0;
            #endregion

            #region Monitor ADF
            // Only FSX divides the ADF values by 10. Every other name, including an empty one,
            // uses them unchanged.
            if (Simulator == "XPlane" || Simulator == "MSFS2020")
            {
                this.sldr_adf_ac.Value = RadioData.data.ADF1 / 1.0;
                this.sldr_adf_st_ac.Value = RadioData.data.ADF1STBY / 1.0;
            }
            else if (Simulator == "FSX")
            {
                this.sldr_adf_ac.Value = RadioData.data.ADF1 / 10.0;
                this.sldr_adf_st_ac.Value = RadioData.data.ADF1STBY / 10.0;
            }
            else     // Prepar3d is full 1000 range
            {
                this.sldr_adf_ac.Value = RadioData.data.ADF1 / 1.0;
                this.sldr_adf_st_ac.Value = RadioData.data.ADF1STBY / 1.0;
            }
            #endregion

            #region Monitor Transponder
            // Transponder
            this.sldr_xpdr_ac.Value = RadioData.data.XPNDR;

            // A positive XIDNT takes the slider's place in preference to XLIGHT.
            if (RadioData.data.XIDNT > 0)
                this.sldr_xlight_ac.Value = RadioData.data.XIDNT;
            else
                this.sldr_xlight_ac.Value = RadioData.data.XLIGHT;
            #endregion

            #region Monitor DME
            // DME
            this.sldr_dme1_ac.Value = RadioData.data.DMEN1;

            this.sldr_dme2_ac.Value = RadioData.data.DMEN2;
            #endregion

            #region Monitor Bus Voltage
            // Each power flag counts as on when its value is above zero.
            this.updatePowerCondition_Avionics((AcfSystemsData.data.AvionicsPowerOn > 0), (AcfSystemsData.data.Battery1PowerOn > 0), (AcfSystemsData.data.Battery2PowerOn > 0));
            #endregion

            // Runs after the display update, so at most one press is handled per tick.
            ButtonData.getButtonPress();

            // Only names in the array are acted on and cleared; any other press stays in
            // ButtonData. The array lists exactly the button codes that sendButton handles.
            if (buttons.Contains(ButtonData.data.ButtonPressed))
            {
                this.sendButton(String.Empty, ButtonData.data.ButtonPressed);

                ButtonData.removeButtonPress();
            }

            #region Lighting
            // Only the group that matches instrumentLighting is updated; with any other setting
            // neither group changes. Both cases need darkness and enableNightMode together.
            if (InstrumentSettings.instrumentLighting == "Instance_Lighting")
            {
                this.groupNightmodeLighting.Visible = (EnviroData.data.IsDark > 0) && InstrumentSettings.enableNightMode;
            }
            else if (InstrumentSettings.instrumentLighting == "Integral_Lighting")
            {
                this.groupIntegralLighting.Visible = (EnviroData.data.IsDark > 0) && InstrumentSettings.enableNightMode;
            }
            #endregion
        }
        catch
        {
            
        }
    }
    #endregion

    #region Night Mode
    /// <summary>
    /// Called on each tick, so a power change shows within one read interval.
    /// </summary>
    private void updatePowerCondition_Avionics(bool AvionicsOn, bool Battery1On, bool Battery2On)
    {
        // With both flags set, the panel needs avionics on and at least one battery. With only
        // needsAvionicsPower, avionics alone counts; with only needsBatteryPower, either battery. With
        // neither, the panel is unlit.
        if (needsAvionicsPower && needsBatteryPower)
        {
            instrIllumuniated = AvionicsOn && (Battery1On || Battery2On);
        }
        else if (needsAvionicsPower)
        {
            instrIllumuniated = AvionicsOn;
        }
        else if (needsBatteryPower)
        {
            instrIllumuniated = (Battery1On || Battery2On);
        }
        else
        {
            instrIllumuniated = false;
        }

        groupPowerOff.Visible = !instrIllumuniated;    // flip to hide
    }
    #endregion

    #region Exit
    /// <summary>
    /// The Exit item that calls this is hidden when the form is started with a full command line.
    /// </summary>
    private void exitProgram(object sender, System.EventArgs e)
    {
        Close();
    }
    #endregion
    #region Settings Form
    /// <summary>
    /// The dialog runs modally and is disposed before loadSettings rereads the ini, so whatever it
    /// stored applies at once. Bezel, position and lock are not reread here.
    /// </summary>
    private void showSettings(object sender, System.EventArgs e)
    {
        OptionsDialog settings = new OptionsDialog();
        settings.ShowDialog();
        settings.Dispose();

        this.loadSettings();
    }
    #endregion
    /// <summary>
    /// Bezel item click handler; CheckOnClick has already flipped Checked when it runs. From the
    /// default state the click checks the item and stores the opposite of the current visibility:
    /// Hide stores False and Show stores True. From a stored state the click unchecks the item and
    /// calls WriteInstrumentIni with a null key and value. resetGroups then falls back to showBezel
    /// if no Visible key remains.
    /// </summary>
    private void showHideFace(object sender, System.EventArgs e)
    {
        if (bezelToolStripMenuItem.Checked == true && bezelToolStripMenuItem.Text == "Hide")
        {
            IniFiles.WriteInstrumentIni(backgroundSection, backgroundKey, false.ToString());
        }
        else if (bezelToolStripMenuItem.Checked == true && bezelToolStripMenuItem.Text == "Show")
        {
            IniFiles.WriteInstrumentIni(backgroundSection, backgroundKey, true.ToString());
        }
        else
        {
            IniFiles.WriteInstrumentIni(backgroundSection, null, null);
        }
        resetGroups();
    }

    /// <summary>
    /// Wired to MouseMove. Over a control, the widget's context menu is removed and
    /// the hand cursor shown; elsewhere the menu comes back unless the panel locked the instrument.
    /// The name list must match the one in mouseClick.
    /// </summary>
    private void indicatorWidgetC_Radio_MouseMove(object sender, MouseEventArgs e)
    {
        PerpetuumSoft.Instrumentation.Model.Element element = this.indicatorWidgetC_Radio.GetElementAt(e.X, e.Y);

        // Over a control the strip is removed, so a right-click there doesn't open the menu.
        if ((String.Compare(element.Name, "r_1_com1_ac_left") == 0) ||
            (String.Compare(element.Name, "r_1_com1_ac_right") == 0) ||
            (String.Compare(element.Name, "r_1_com2_ac_left") == 0) ||
            (String.Compare(element.Name, "r_1_com2_ac_right") == 0) ||
            (String.Compare(element.Name, "vorCenterNav") == 0) ||
            (String.Compare(element.Name, "vorCenterCom") == 0) ||
            (String.Compare(element.Name, "r_1_adf_ac_left") == 0) ||
            (String.Compare(element.Name, "rectSelectCom1") == 0) ||
            (String.Compare(element.Name, "r_1_adf_ac_right") == 0) ||
            (String.Compare(element.Name, "rectSelectCom2") == 0) ||
            (String.Compare(element.Name, "r_1_adf_st_left") == 0) ||
            (String.Compare(element.Name, "rectSelectNav1") == 0) ||
            (String.Compare(element.Name, "r_1_adf_st_right") == 0) ||
            (String.Compare(element.Name, "rectSelectNav2") == 0) ||
            (String.Compare(element.Name, "r_1_adf_ac_left_1") == 0) ||
            (String.Compare(element.Name, "r_1_adf_ac_right_1") == 0) ||
            (String.Compare(element.Name, "r_1_adf_st_left_1") == 0) ||
            (String.Compare(element.Name, "r_1_adf_st_right_1") == 0) ||
            (String.Compare(element.Name, "r_1_dme_ac_right") == 0) ||
            (String.Compare(element.Name, "r_1_dme_ac_left") == 0) ||
            (String.Compare(element.Name, "r_1_xpdr_ac_left") == 0) ||
            (String.Compare(element.Name, "r_1_xpdr_ac_right") == 0) ||
            (String.Compare(element.Name, "r_1_xpdr_ident") == 0))
        {
            this.Cursor = Cursors.Hand;
            this.indicatorWidgetC_Radio.ContextMenuStrip = null;
        }
        else
        {
            this.indicatorWidgetC_Radio.ContextMenuStrip = InstrumentSettings.lockInstrument ? null : contextMenuStrip1;
            this.Cursor = Cursors.Default;
        }
    }

    #region Component Designer generated code
    /// <summary>
    /// Disposing the components container also disposes contextMenuStrip1 and tmrReadValue, which
    /// were created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer setup. It builds the widget from a resource instrumentation stream, creates the
    /// context menu and tmrReadValue, and wires their events. TransparencyKey equals BackColor, so
    /// DarkSlateGray areas of the form are transparent. The form is borderless, topmost and kept
    /// off the taskbar.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.indicatorWidgetC_Radio = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveWindowPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bezelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
        this.resetTheSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
        this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.tmrReadValue = new System.Windows.Forms.Timer(this.components);
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // indicatorWidgetC_Radio
        // 
        this.indicatorWidgetC_Radio.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.indicatorWidgetC_Radio.ContextMenuStrip = this.contextMenuStrip1;
        this.indicatorWidgetC_Radio.Cursor = System.Windows.Forms.Cursors.Default;
        this.indicatorWidgetC_Radio.HideFocusRectangle = true;
        this.indicatorWidgetC_Radio.InstrumentationStream = resources.GetString("indicatorWidgetC_Radio.InstrumentationStream");
        this.indicatorWidgetC_Radio.Location = new System.Drawing.Point(0, 0);
        this.indicatorWidgetC_Radio.Maximum = 0D;
        this.indicatorWidgetC_Radio.Minimum = 0D;
        this.indicatorWidgetC_Radio.Name = "indicatorWidgetC_Radio";
        this.indicatorWidgetC_Radio.Size = new System.Drawing.Size(550, 580);
        this.indicatorWidgetC_Radio.TabIndex = 2;
        this.indicatorWidgetC_Radio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.instrumentKeyDown);
        this.indicatorWidgetC_Radio.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseClick);
        this.indicatorWidgetC_Radio.MouseMove += new System.Windows.Forms.MouseEventHandler(this.indicatorWidgetC_Radio_MouseMove);
        this.indicatorWidgetC_Radio.MouseUp += new System.Windows.Forms.MouseEventHandler(this.instrumentMouseUp);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.settingsToolStripMenuItem,
        this.saveWindowPositionToolStripMenuItem,
        this.bezelToolStripMenuItem,
        this.toolStripMenuItem1,
        this.resetTheSizeToolStripMenuItem,
        this.toolStripMenuItem2,
        this.exitToolStripMenuItem});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(186, 126);
        this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.showCtxMenu);
        // 
        // settingsToolStripMenuItem
        // 
        this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
        this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
        this.settingsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
        this.settingsToolStripMenuItem.Text = "Settings";
        this.settingsToolStripMenuItem.ToolTipText = "Open Settings to configure this instrument";
        this.settingsToolStripMenuItem.Click += new System.EventHandler(this.showSettings);
        // 
        // saveWindowPositionToolStripMenuItem
        // 
        this.saveWindowPositionToolStripMenuItem.CheckOnClick = true;
        this.saveWindowPositionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveWindowPositionToolStripMenuItem.Image")));
        this.saveWindowPositionToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.saveWindowPositionToolStripMenuItem.Name = "saveWindowPositionToolStripMenuItem";
        this.saveWindowPositionToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
        this.saveWindowPositionToolStripMenuItem.Text = "Lock Position";
        this.saveWindowPositionToolStripMenuItem.ToolTipText = "Lock the instrument in place, disable drag and zoom capabilities";
        this.saveWindowPositionToolStripMenuItem.Click += new System.EventHandler(this.lockPosition);
        // 
        // bezelToolStripMenuItem
        // 
        this.bezelToolStripMenuItem.CheckOnClick = true;
        this.bezelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("bezelToolStripMenuItem.Image")));
        this.bezelToolStripMenuItem.Name = "bezelToolStripMenuItem";
        this.bezelToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
        this.bezelToolStripMenuItem.Text = "Hide";
        this.bezelToolStripMenuItem.Click += new System.EventHandler(this.showHideFace);
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
        // 
        // resetTheSizeToolStripMenuItem
        // 
        this.resetTheSizeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("resetTheSizeToolStripMenuItem.Image")));
        this.resetTheSizeToolStripMenuItem.Name = "resetTheSizeToolStripMenuItem";
        this.resetTheSizeToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
        this.resetTheSizeToolStripMenuItem.Text = "Reset The Size";
        this.resetTheSizeToolStripMenuItem.Click += new System.EventHandler(this.resetTheZoom);
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        this.toolStripMenuItem2.Size = new System.Drawing.Size(182, 6);
        // 
        // exitToolStripMenuItem
        // 
        this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
        this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
        this.exitToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
        this.exitToolStripMenuItem.Text = "Exit";
        this.exitToolStripMenuItem.ToolTipText = "Close and exit this instrument";
        this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitProgram);
        // 
        // tmrReadValue
        // 
        this.tmrReadValue.Tick += new System.EventHandler(this.tmrReadValue_Tick);
        // 
        // C_Radio
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkSlateGray;
        this.ClientSize = new System.Drawing.Size(550, 580);
        this.ControlBox = false;
        this.Controls.Add(this.indicatorWidgetC_Radio);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "C_Radio";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
        this.Deactivate += new System.EventHandler(this.saveOnDeactivate);
        this.Load += new System.EventHandler(this.InstrumentStream_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.instrumentKeyDown);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseClick);
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    /// <summary>
    /// MouseUp handler on the widget. A knob radius other than its resting value is divided by 1.3,
    /// undoing the growth from mouseClick, and the cursor is reset.
    /// </summary>
    private void instrumentMouseUp(object sender, MouseEventArgs e)
    {
        if (this.knobCom.Radius != 125)
        {
            this.knobCom.Radius = this.knobCom.Radius / 1.3;
        }
        if (this.knobNav.Radius != 87.5)
        {
            this.knobNav.Radius = this.knobNav.Radius / 1.3;
        }

        this.Cursor = Cursors.Default;
        this.buttonWasHeld = false;
    }

    /// <summary>
    /// Returns to the 550 by 580 base size. Nothing is written here; the next writeIni2File call,
    /// such as on Deactivate, stores the new scale.
    /// </summary>
    private void resetTheZoom(object sender, System.EventArgs e)
    {
        currentZoom = 1.0;

        this.setInstrScale(currentZoom);
    }

    /// <summary>
    /// CheckOnClick has already toggled the item, so this stores and applies the new lock state;
    /// readIniFile reads it back at the next start.
    /// </summary>
    private void lockPosition(object sender, System.EventArgs e)
    {
        IniFiles.WriteInstrumentIni(positionSection, windowLockKey, saveWindowPositionToolStripMenuItem.Checked.ToString());

        disableControls = saveWindowPositionToolStripMenuItem.Checked;
    }

    /// <summary>
    /// Opening handler. While the position is locked, Reset The Size is disabled, so the zoom can't
    /// change through the menu either.
    /// </summary>
    private void showCtxMenu(object sender, System.EventArgs e)
    {
        resetTheSizeToolStripMenuItem.Enabled = !saveWindowPositionToolStripMenuItem.Checked;
    }

    #endregion
}
