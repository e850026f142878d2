/*
 * Runs a borderless, topmost window that hosts an instrumentation widget, whose needles, flags and
 * labels follow values read from shared flight, HSI, navigation, GPS, autopilot and misc data. On
 * each read-timer tick, values are picked by panel side, nav source, heading source and simulator
 * string. For animated needles the tick stores a per-tick increment and a step count, and a
 * separate 50 ms calc timer applies them so needles glide rather than jump. Button presses taken
 * from shared button data change course or bug values and are sent out through StatusChannel and
 * CommandChannel. Window position, lock state and zoom are kept in an instrument INI file and
 * restored in the load handler before either timer starts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using MemoryMap;
using Utility;
using Label = PerpetuumSoft.Instrumentation.Model.Label;

public sealed class FlightInstrumentForm : Form
{
    /// <summary>
    /// Holds the full command line, including the program path as its first entry; the constructor
    /// treats twelve or more entries as a launch with panel settings to parse.
    /// </summary>
    public string[] commandLineArgs = Environment.GetCommandLineArgs();
    /// <summary>
    /// Multiplier applied to the 250 x 280 base size by resizeWindow; changed by wheel and keypad
    /// zoom, reset by the default-zoom menu item, and persisted by PositionWrite.
    /// </summary>
    private double zoomScale = 1;
    /// <summary>
    /// While true, wheel and key zoom are ignored and a left mouse press only shows the No cursor;
    /// set from the INI, the lock menu item, or InstrumentSettings.lockInstrument.
    /// </summary>
    private bool Locked;
    /// <summary>
    /// Number of calc-timer ticks over which one change is spread; each read tick copies it into
    /// the step counter of any channel whose target differs from what is shown.
    /// </summary>
    private int stepping = InstrumentSettings.defaultStepping;
    /// <summary>
    /// Each Diff/Step pair below is one animated channel: Diff is added to the widget value on
    /// every calc tick while Step is above zero, and Step counts the ticks left.
    /// </summary>
    private double headingDiff;
    private int headingStep;
    private double headingBugDiff;
    private int headingBugStep;
    private double NavBugDiff;
    private int NavBugStep;
    private double GlideSlopeDiff;
    private int GlideSlopeStep;
    private double LocalizerDiff;
    private int LocalizerStep;
    private double bearing2Diff;
    private int bearing2Step;
    private double bearing1Diff;
    private int bearing1Step;
    private double turnrateDiff;
    private int turnrateStep;
    /// <summary>
    /// DisplayPage, DisplayUnit, ShowAlways and ShowOnDemand come from LoadWidgetOptions and are
    /// only passed to EFISUtils.SetVisible to decide whether the widget is shown.
    /// </summary>
    private int DisplayPage = 1;
    private int DisplayUnit = 1;
    private bool ShowAlways = true;
    private bool ShowOnDemand;
    /// <summary>
    /// These initial values hold only until LoadWidgetOptions runs in the load handler, which sets
    /// each one from the INI or from its own fallback value.
    /// </summary>
    private string PanelSide = "PILOT";
    private string NavSource = "VOR1";
    private string HeadingSource = "VACUUM";
    private string Bearing1Source = "NAV2";
    private string Bearing2Source = "ADF1";
    /// <summary>
    /// Latest identifiers copied from shared data on each read tick; SetNavIdent picks one of them
    /// for the CurrentNavID label.
    /// </summary>
    private string nav1Ident = string.Empty;
    private string nav2Ident = string.Empty;
    private string gpsIdent = string.Empty;
    /// <summary>
    /// Widget parts bound in OnFormLoad by the object name passed to GetObject; the name string,
    /// not the field name, decides which drawn part each field drives.
    /// </summary>
    private Slider HeadingDiffTo;
    private Slider HeadingFromTo;
    private Label CurrentNavID;
    private Slider ToFromFlag;
    private Slider GlideSlopeFlag;
    private Slider VORType;
    private Needle ToArrow;
    private Needle FromArrow;
    private Slider LocalizerNeedle;
    private Slider GlideSlopeNeedle;
    private Slider TurnRateNeedle;
    private static Slider CourseNeedle;
    private static Slider Bearing1Needle;
    private Label Bearing1Label;
    private static Slider Bearing2Needle;
    private Label Bearing2Label;
    private Joint Nav1i;
    private Joint Nav2i;
    private Slider DMEIndicator;
    private Slider DMEDistance;
    private Slider DMESpeed;
    private Slider TimeToStation;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Timer timerCalc;
    private Widget widgetEFIS;
    private System.Windows.Forms.Timer timerRead;
    private ContextMenuStrip contextMenuEFIS;
    private ToolStripMenuItem menuItemWidgetOptions;
    private ToolStripMenuItem menuItemLockPosition;
    private ToolStripSeparator menuItemSeparator1;
    private ToolStripMenuItem menuItemDefaultZoom;
    private ToolStripSeparator menuItemSeparator2;
    private ToolStripMenuItem menuItemExit;

    public FlightInstrumentForm()
    {
        // Must run first, since the menu items, widget and timers used below are created there.
        this.InitializeComponent();

        // With enough arguments the panel settings are parsed and the INI path and both network
        // endpoints are built from them; otherwise a fixed dev INI is used and the endpoints use
        // whatever CommandChannel and StatusChannel already hold.
        if (commandLineArgs.Length >= 12)
        {
            StartUp.parseCommandLine(commandLineArgs);
            // Builds the per-instrument INI path as
            // dataFilePath\INIData\<panelName>.<instrumentNumber>.ini, so each panel and
            // instrument number keeps its own position and options.
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + @"\INIData\" + InstrumentSettings.panelName + "." + InstrumentSettings.instrumentNumber + ".ini";
            // When launched with panel arguments, the Exit entry and the separator above it are
            // hidden, leaving no way to close the form from the menu.
            menuItemExit.Visible = false;
            menuItemSeparator2.Visible = false;
            // IPAddress.Parse throws on a malformed address, so a bad address setting stops
            // construction here.
            CommandChannel.serverIP = IPAddress.Parse(InstrumentSettings.interfaceIPAddress.Trim());
            CommandChannel.serverPort = InstrumentSettings.interfacePortNumber;
            CommandChannel.localEP = new IPEndPoint(CommandChannel.serverIP, CommandChannel.serverPort);

            StatusChannel.serverIP = IPAddress.Parse(InstrumentSettings.interfaceIPAddress.Trim());
            // The status channel always uses the next port after the command port, for example
            // 5000 for commands and 5001 for status.
            StatusChannel.serverPort = InstrumentSettings.interfacePortNumber + 1;
            StatusChannel.localEP = new IPEndPoint(StatusChannel.serverIP, StatusChannel.serverPort);
            if (InstrumentSettings.lockInstrument == true)
            {
                widgetEFIS.ContextMenu = null;
            }
            
        }
        else
        {
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + @"\INIData\dev.EFIS1.ini";
            CommandChannel.localEP = new IPEndPoint(CommandChannel.serverIP, CommandChannel.serverPort);
            StatusChannel.localEP = new IPEndPoint(StatusChannel.serverIP, StatusChannel.serverPort);
        }

        // For an unlicensed instrument a ten-minute timer (600000 ms) is started; its handler
        // stops reading and hides the widget, and since the timer stays enabled it repeats that
        // every ten minutes.
        if (!InstrumentSettings.instrumentLicensed)
        {
            var LicenseRenewTimer = new System.Windows.Forms.Timer();
            LicenseRenewTimer.Tick += new EventHandler(LicenseRenewTimer_EventAction);
            LicenseRenewTimer.Interval = 600000; // in miliseconds
            LicenseRenewTimer.Enabled = true;
        }
        // MouseWheel is wired here rather than in InitializeComponent, so wheel zoom reaches the
        // widget only through this subscription.
        widgetEFIS.MouseWheel += new MouseEventHandler(OnWidgetMouseZoomInOut);

    }

    /// <summary>
    /// Stops further shared-memory reads and hides the widget; the calc timer keeps running but
    /// only finishes moves already scheduled.
    /// </summary>
    private void LicenseRenewTimer_EventAction(object sender, EventArgs e)
    {
        timerRead.Enabled = false;
        widgetEFIS.Visible = false;
    }

    /// <summary>
    /// Scales the 250 x 280 base size and rounds to whole pixels, so a scale of 1.2 gives 300 x
    /// 336; the widget is given the same size and zoom so the drawing fills the form.
    /// </summary>
    private void resizeWindow(double scale)
    {
        this.Size = new Size((int)Math.Round(250 * scale), (int)Math.Round(280 * scale));
        widgetEFIS.Size = this.Size;
        widgetEFIS.ZoomScale = scale;

    }


    /// <summary>
    /// Ignored while locked; otherwise the new zoom is applied at once and written to the INI along
    /// with the window position.
    /// </summary>
    private void OnWidgetMouseZoomInOut(object sender, MouseEventArgs args)
    {
        if (Locked == false)
        {
            // A standard wheel notch reports a Delta of 120, giving 120 / 1000 / 16 = 0.0075, the
            // same step as one keypad press; scrolling down gives a negative Delta and shrinks the
            // window.
            double wheel = (double)args.Delta / 1000 / 16;
            zoomScale = zoomScale + wheel;
            resizeWindow(zoomScale);
            PositionWrite();
        }

    }

    /// <summary>
    /// Keypad plus and minus change zoom by 0.0075; any other key leaves zoomScale unchanged but
    /// still resizes and rewrites the INI.
    /// </summary>
    private void OnWidgetKeyDownZoom(object sender, KeyEventArgs args)
     {
        if (Locked)
            return;
        double keyPress = 0;
        if (args.KeyCode == Keys.Add)
        {
            keyPress = 0.0075;
        }

        else if (args.KeyCode == Keys.Subtract)
        {
            keyPress = -0.0075;
        }
        zoomScale = zoomScale + keyPress;
        resizeWindow(zoomScale);
        PositionWrite();
    }

    /// <summary>
    /// Saves the location relative to the current screen's origin, so a form at X = 2000 on a
    /// screen starting at X = 1920 is stored as 80, and PositionLoad adds that screen's origin
    /// back.
    /// </summary>
    private void PositionWrite()
    {
        var screen = Screen.FromControl(this);
        // Index of the screen holding the form, stored so the same screen can be picked on
        // restore.
        int i = Array.IndexOf(Screen.AllScreens, screen);
        int boundX = screen.Bounds.X;
        int boundY = screen.Bounds.Y;
        int locationX = this.Location.X - boundX;
        int locationY = this.Location.Y - boundY;
        IniFiles.WriteInstrumentIni("WINDOW_POSITION", "SCREEN", i.ToString());
        IniFiles.WriteInstrumentIni("WINDOW_POSITION", "X", locationX.ToString());
        IniFiles.WriteInstrumentIni("WINDOW_POSITION", "Y", locationY.ToString());
        // The lock state is taken from the menu check mark, not from the Locked field.
        IniFiles.WriteInstrumentIni("WINDOW_POSITION", "Locked", menuItemLockPosition.Checked.ToString());
        // zoomScale is saved under the WIDGET_OPTIONS OPACITY key, and PositionLoad reads the zoom
        // back from that same key.
        IniFiles.WriteInstrumentIni("WIDGET_OPTIONS", "OPACITY", zoomScale.ToString());
    }



    /// <summary>
    /// Restores position, lock and zoom only when an X value exists; with no saved X, the form
    /// keeps its current location and is just resized to the current zoom.
    /// </summary>
    private void PositionLoad()

    {
        if (IniFiles.ReadInstrumentIni("WINDOW_POSITION", "X") != null)
        {
            
            int i = 0;
            if (IniFiles.ReadInstrumentIni("WINDOW_POSITION", "SCREEN") != null)
            {
                i = (int.Parse(IniFiles.ReadInstrumentIni("WINDOW_POSITION", "SCREEN")));
            }
            // A saved screen index beyond the present screen count falls back to the first screen,
            // so a disconnected monitor does not leave the form off-screen.
            if (i > Screen.AllScreens.Count() - 1)
            {
                i = 0;
            }
            var screen = Screen.AllScreens[i];
            int boundX = screen.Bounds.X;
            int boundY = screen.Bounds.Y;
            // X and Y are parsed with int.Parse, so a non-numeric value throws and the load
            // handler stops here.
            int locationX = int.Parse(IniFiles.ReadInstrumentIni("WINDOW_POSITION", "X")) + boundX;
            int locationY = int.Parse(IniFiles.ReadInstrumentIni("WINDOW_POSITION", "Y")) + boundY;
            Location = new Point(locationX, locationY);
            if (IniFiles.ReadInstrumentIni("WINDOW_POSITION", "Locked") != null)
            {
                // A saved unlocked state cannot override InstrumentSettings.lockInstrument; either
                // one being true locks the form.
                Locked = (bool.Parse(IniFiles.ReadInstrumentIni("WINDOW_POSITION", "Locked")) || InstrumentSettings.lockInstrument);
            }
            else
            {
                Locked = false;
            }
            menuItemLockPosition.Checked = Locked;


            if (IniFiles.ReadInstrumentIni("WIDGET_OPTIONS", "OPACITY") != null)
            {
                zoomScale = double.Parse(IniFiles.ReadInstrumentIni("WIDGET_OPTIONS", "OPACITY"));
            }

        }

        // Runs whether or not a position was saved, so the form and widget always match zoomScale
        // after loading.
        resizeWindow(zoomScale);
    }

    /// <summary>
    /// The order matters: widget parts are bound first so LoadWidgetOptions and the timers can use
    /// them, then options and position are restored, then the shared data is opened, and the timers
    /// start last.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        
        // Each lookup uses as, so a name missing from the instrument stream leaves the field null,
        // and later use of that field throws.
        HeadingDiffTo = widgetEFIS.Instrument.GetObject("HeadingDiffTo") as Slider;
        HeadingFromTo = widgetEFIS.Instrument.GetObject("HeadingFromTo") as Slider;
        CurrentNavID = widgetEFIS.Instrument.GetObject("CurrentPONG") as Label;
        CurrentNavID.Text = string.Empty;
        Bearing1Needle = widgetEFIS.Instrument.GetObject("LocalizerDiffTo") as Slider;
        Bearing1Label = widgetEFIS.Instrument.GetObject("CurrentTELE") as Label;
        Bearing1Label.Text = string.Empty;
        Bearing2Needle = widgetEFIS.Instrument.GetObject("HeadingBugFromTo") as Slider;
        Bearing2Label = widgetEFIS.Instrument.GetObject("CurrentTRIV") as Label;
        Bearing2Label.Text = string.Empty;
        TurnRateNeedle = widgetEFIS.Instrument.GetObject("HeadingBugDiffTo") as Slider;
        ToFromFlag = widgetEFIS.Instrument.GetObject("LocalizerFromTo") as Slider;
        GlideSlopeFlag = widgetEFIS.Instrument.GetObject("GlideSlopeDiffTo") as Slider;
        ToArrow = widgetEFIS.Instrument.GetObject("GlideSlopeNeedle") as Needle;
        FromArrow = widgetEFIS.Instrument.GetObject("LocalizerNeedle") as Needle;
        VORType = widgetEFIS.Instrument.GetObject("TurnRateNeedle") as Slider;
        LocalizerNeedle = widgetEFIS.Instrument.GetObject("LocalizerDeviation") as Slider;
        GlideSlopeNeedle = widgetEFIS.Instrument.GetObject("NavNeedleDiffTo") as Slider;
        CourseNeedle = widgetEFIS.Instrument.GetObject("NavNeedleFromTo") as Slider;
        DMEIndicator = widgetEFIS.Instrument.GetObject("NavBugDiffTo") as Slider;
        DMEDistance = widgetEFIS.Instrument.GetObject("DMEDistance") as Slider;
        DMESpeed = widgetEFIS.Instrument.GetObject("DMESpeed") as Slider;
        TimeToStation = widgetEFIS.Instrument.GetObject("VORType") as Slider;
        Nav1i = widgetEFIS.Instrument.GetObject("Nav1i") as Joint;
        Nav2i = widgetEFIS.Instrument.GetObject("Nav2i") as Joint;


        // Recalculates the widget after the label texts above are cleared.
        widgetEFIS.Instrument.Recalculate();


        LoadWidgetOptions();


        PositionLoad();

        // Every shared data block that timerRead_Tick reads is opened and initialized here, before
        // timerRead is enabled.
        FlightData.openOrCreate();
        FlightData.initialize();
        HSIData.openOrCreate();
        HSIData.initialize();
        NavigationData.openOrCreate();
        NavigationData.initialize();
        GPSData.openOrCreate();
        GPSData.initialize();
        AutoPilotData.openOrCreate();
        AutoPilotData.initialize();
        MiscData.openOrCreate();
        MiscData.initialize();
        ButtonData.openOrCreate();
        ButtonData.initialize();
        EFISUtils.initialize();

        // A forced lock removes the context menu and overrides any lock state read from the INI.
        if (InstrumentSettings.lockInstrument == true)
        {
            widgetEFIS.ContextMenuStrip = null;
            Locked = true;
            menuItemLockPosition.Checked = Locked;
        }
        // The calc timer runs at the fixed 50 ms set in InitializeComponent, while the read
        // interval comes from settings.
        timerCalc.Enabled = true;

        timerRead.Interval = InstrumentSettings.valueReadInterval;
        timerRead.Enabled = true;
    }

    /// <summary>
    /// Reads the HSI_OPTIONS section, using a fixed fallback for each missing key; it runs again
    /// after the options dialog closes so changes apply without restarting.
    /// </summary>
    private void LoadWidgetOptions()
    {
        // The key named PILOT holds the panel side string; the later comparisons look for PILOT
        // and COPILOT.
        if (IniFiles.ReadInstrumentIni("HSI_OPTIONS", "PILOT") != null)
        {
            PanelSide = IniFiles.ReadInstrumentIni("HSI_OPTIONS", "PILOT");
        }
        else
        {
            PanelSide = "PILOT";
        }

        if (IniFiles.ReadInstrumentIni("HSI_OPTIONS", "HEADING_SOURCE") != null)
        {
            HeadingSource = IniFiles.ReadInstrumentIni("HSI_OPTIONS", "HEADING_SOURCE");
        }
        else
        {
            HeadingSource = "AHARS";
        }

        if (IniFiles.ReadInstrumentIni("HSI_OPTIONS", "BEARING1_SOURCE") != null)
        {
            Bearing1Source = IniFiles.ReadInstrumentIni("HSI_OPTIONS", "BEARING1_SOURCE");
        }
        else
        {
            Bearing1Source = "ADF1";
        }

        if (IniFiles.ReadInstrumentIni("HSI_OPTIONS", "BEARING2_SOURCE") != null)
        {
            Bearing2Source = IniFiles.ReadInstrumentIni("HSI_OPTIONS", "BEARING2_SOURCE");
        }
        else
        {
            Bearing2Source = "NAV2";
        }

        Scale compassScale = widgetEFIS.Instrument.GetObject("CompassScale") as Scale;
        if (IniFiles.ReadInstrumentIni("HSI_OPTIONS", "NavNeedleDiffTo") != null)
        {
            // Convert.ToBoolean accepts only True or False text, ignoring case, so any other
            // stored text throws.
            compassScale.Visible = Convert.ToBoolean(IniFiles.ReadInstrumentIni("HSI_OPTIONS", "NavNeedleDiffTo"));
        }
        else
        {
            compassScale.Visible = true;
        }

        Group bearing1Group = widgetEFIS.Instrument.GetObject("Bearing1Group") as Group;
        Label bearing1Text = widgetEFIS.Instrument.GetObject("Bearing1Text") as Label;
        Group bearing2Group = widgetEFIS.Instrument.GetObject("Bearing2Group") as Group;
        Label bearing2Text = widgetEFIS.Instrument.GetObject("Bearing2Text") as Label;

        // A bearing source of OFF hides its whole group; any other value is shown as the label
        // text and makes the group visible.
        if (Bearing1Source == "OFF")
        {
            bearing1Group.Visible = false;
        }
        else
        {
            bearing1Text.Text = Bearing1Source;
            bearing1Group.Visible = true;
        }

        if (Bearing2Source == "OFF")
        {
            bearing2Group.Visible = false;
        }
        else
        {
            bearing2Text.Text = Bearing2Source;
            bearing2Group.Visible = true;
        }

        if (IniFiles.ReadInstrumentIni("HSI_OPTIONS", "DISPLAY_PAGE") != null)
        {
            // Convert.ToInt32 throws on non-numeric text, which would stop LoadWidgetOptions
            // before the later options are read.
            DisplayPage = Convert.ToInt32(IniFiles.ReadInstrumentIni("HSI_OPTIONS", "DISPLAY_PAGE"));
        }
        else
        {
            DisplayPage = 1;
        }

        if (IniFiles.ReadInstrumentIni("HSI_OPTIONS", "DISPLAY_UNIT") != null)
        {
            DisplayUnit = Convert.ToInt32(IniFiles.ReadInstrumentIni("HSI_OPTIONS", "DISPLAY_UNIT"));
        }
        else
        {
            DisplayUnit = 1;
        }

        if (IniFiles.ReadInstrumentIni("HSI_OPTIONS", "SHOW_ALWAYS") != null)
        {
            ShowAlways = Convert.ToBoolean(IniFiles.ReadInstrumentIni("HSI_OPTIONS", "SHOW_ALWAYS"));
        }
        else
        {
            ShowAlways = true;
        }

        if (IniFiles.ReadInstrumentIni("HSI_OPTIONS", "SHOW_ON_DEMAND") != null)
        {
            ShowOnDemand = Convert.ToBoolean(IniFiles.ReadInstrumentIni("HSI_OPTIONS", "SHOW_ON_DEMAND"));
        }
        else
        {
            ShowOnDemand = false;
        }

        if (IniFiles.ReadInstrumentIni("HSI_OPTIONS", "NAV_SOURCE") != null)
        {
            NavSource = IniFiles.ReadInstrumentIni("HSI_OPTIONS", "NAV_SOURCE");
        }
        else
        {
            NavSource = "VOR1";
        }
    }

    /// <summary>
    /// Attached to both the widget and the form; it acts only on a left press while the widget is
    /// visible.
    /// </summary>
    private void widgetEFIS_MouseDown(object sender, MouseEventArgs e)
    {
        if (widgetEFIS.Visible)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (Locked)
                {
                    Cursor.Current = Cursors.No;
                }
                else
                {
                    Cursor.Current = Cursors.Hand;
                    // Frees the mouse capture first, then sends the given message to the form's
                    // own window handle; this happens only while the form is unlocked.
                    ReleaseCapture();
                    SendMessage(this.Handle, 0xA1, 0x2, 0);
                }
            }
        }

        
    }

    /// <summary>
    /// Position, lock and zoom are written each time the form loses focus, which also saves a zoom
    /// that was reset through the menu.
    /// </summary>
    private void OnFormDeactivate(object sender, EventArgs e)
    {
        PositionWrite();
    }

    /// <summary>
    /// Returns the value's default text form.
    /// </summary>
    private string FormatDataTip(double value)
    {
        return value.ToString();
    }

    private void OnformMouseUp_ChangePointer(object sender, MouseEventArgs e)
    {
        Cursor.Current = Cursors.Default; // The arrow shape
    }

    /// <summary>
    /// The dialog is modal, so LoadWidgetOptions runs only after it closes, picking up whatever it
    /// wrote to the INI.
    /// </summary>
    private void menuItemWidgetOptions_Click(object sender, EventArgs e)
    {
        InfoDialog optionsDialog = new InfoDialog();
        optionsDialog.ShowDialog();
        optionsDialog.Dispose();
        LoadWidgetOptions();
    }
    /// Lock the instrument from moving.
    private void menuItemLockPosition_Click(object sender, EventArgs e)
    {
        // CheckOnClick flips Checked before Click fires, so the state written and copied to Locked
        // is the new one.
        IniFiles.WriteInstrumentIni("WINDOW_POSITION", "Locked", menuItemLockPosition.Checked.ToString());
        Locked = menuItemLockPosition.Checked;
    }

    /// <summary>
    /// Brings an angle back by one turn: 370 gives 10, and -5 gives 355. Zero gives 360, not 0, and
    /// only a single 360 is added or removed, so inputs must lie within one turn of the range.
    /// </summary>
    private static double WrapDegrees(double value)
    {
        if (value >= 360)
        {
            return value - 360;
        }
        else if (value <= 0)
        {
            return 360 + value;
        }
        return value;
    }

    /// <summary>
    /// Advances each animated channel whose step count is above zero by its per-tick increment;
    /// angles are wrapped, while glide slope, localizer and turn rate are added without wrapping.
    /// </summary>
    private void timerCalc_Tick(object sender, System.EventArgs e)
    {
        if (headingStep > 0)
        {
            // HeadingDiffTo holds the heading negated, so it is negated back, moved and wrapped as
            // a positive heading, then negated again to store.
            HeadingDiffTo.Value = WrapDegrees(HeadingDiffTo.Value * -1 + headingDiff) * -1;
            headingStep--;
        }

        if (headingBugStep > 0)
        {
            HeadingFromTo.Value = WrapDegrees(HeadingFromTo.Value + headingBugDiff);
            headingBugStep--;
        }

        if (NavBugStep > 0)
        {
            CourseNeedle.Value = WrapDegrees(CourseNeedle.Value + NavBugDiff);
            NavBugStep--;
        }

        if (GlideSlopeStep > 0)
        {
            GlideSlopeNeedle.Value = GlideSlopeNeedle.Value + GlideSlopeDiff;
            GlideSlopeStep--;
        }

        if (LocalizerStep > 0)
        {
            LocalizerNeedle.Value = LocalizerNeedle.Value + LocalizerDiff;
            LocalizerStep--;
        }

        if (bearing2Step > 0)
        {
            Bearing2Needle.Value = WrapDegrees(Bearing2Needle.Value + bearing2Diff);
            bearing2Step--;
        }

        if (bearing1Step > 0)
        {
            Bearing1Needle.Value = WrapDegrees(Bearing1Needle.Value + bearing1Diff);
            bearing1Step--;
        }

        if (turnrateStep > 0)
        {
            TurnRateNeedle.Value = TurnRateNeedle.Value + turnrateDiff;
            turnrateStep--;
        }
    }

    /// <summary>
    /// Sets the arrows from a code: 0 hides both and clears the flag, 1 shows only ToArrow, and 2
    /// shows only FromArrow, both setting the flag to 1; any other code changes nothing.
    /// </summary>
    private void SetToFrom(double toFrom)
    {
        if (toFrom == 0)
        {
            FromArrow.Visible = false;
            ToArrow.Visible = false;
            ToFromFlag.Value = 0;
        }
        else if (toFrom == 1)
        {
            FromArrow.Visible = false;
            ToArrow.Visible = true;
            ToFromFlag.Value = 1;
        }
        else if (toFrom == 2)
        {
            FromArrow.Visible = true;
            ToArrow.Visible = false;
            ToFromFlag.Value = 1;
        }
    }

    /// <summary>
    /// Picks the label text from the source code: 0 for the nav1 ident, 1 for nav2, and 2 for the
    /// GPS ident; any other value leaves the label as it is.
    /// </summary>
    private void SetNavIdent(double sourceType)
    {
        if (sourceType == 0)
        {
            CurrentNavID.Text = nav1Ident;
        }
        else if (sourceType == 1)
        {
            CurrentNavID.Text = nav2Ident;
        }
        else if (sourceType == 2)
        {
            CurrentNavID.Text = gpsIdent;
        }
    }

    /// <summary>
    /// Time in minutes is distance / speed * 60, so 30 at 120 gives 15; results of 99 or more show
    /// 99, and a zero or negative input shows 0.
    /// </summary>
    private void SetTimeToStation(double speed, double distance)
    {
        if (speed > 0 && distance > 0)
        {
            if (distance / speed * 60 >= 99)
            {
                TimeToStation.Value = 99;
            }
            else
            {
                TimeToStation.Value = Math.Round(distance / speed * 60);
            }
        }
        else
        {
            TimeToStation.Value = 0;
        }
    }

    /// <summary>
    /// Each tick reads the shared data, sets new targets and step counts for animated needles,
    /// writes flags and readouts directly, handles one pending button press, and decides whether
    /// the widget is shown.
    /// </summary>
    private void timerRead_Tick(object sender, System.EventArgs e)
    {

        double datavalueDouble;
        bool ShowEFIS;
        // Only a press named in the list for this panel side is handled and removed; others stay
        // in the shared button data.
        string[] pilotButtons = { "AP_P_INC_TO", "AP_P_INC", "HDG_INC", "HDG_DEC", "AP_I_INC_TO", "NDL_DEC_TO" };
        string[] copilotButtons = { "AP_I_INC_TO", "AP_I_INC", "HDG_BUG_INC", "HDG_BUG_DEC", "NDL_INC_TO", "AP_I_DEC_TO" };
        // Any exception ends the tick silently; values assigned before the failure stay, and the
        // next tick tries again.
        try
        {
            FlightData.read();
            AutoPilotData.read();
            NavigationData.read();
            HSIData.read();
            GPSData.read();
            MiscData.read();
            datavalueDouble = 0;

            // Picks the heading to follow. On the pilot side VACUUM uses the vacuum value, while
            // ELECTRIC and AHARS use their own values only when the simulator string matches the
            // one tested and otherwise fall back to the pilot vacuum heading; other sides use
            // copilot values under the same simulator test. An unrecognized heading source leaves
            // 0.
            if (PanelSide == "PILOT")
            {

                if (HeadingSource == "VACUUM")
                {
                    datavalueDouble = FlightData.data.VacuumHeadingPilot;
                }
                else if (HeadingSource == "ELECTRIC")
                {

                    if (MiscData.data.Simulator == "MSFS2024")
                    {
                        datavalueDouble = FlightData.data.ElectricHeadingPilot;
                    }

                    else
                    {

                        datavalueDouble = FlightData.data.VacuumHeadingPilot;
                    }

                }

                else if (HeadingSource == "AHARS")
                {

                    if (MiscData.data.Simulator == "MSFS2024")
                    {
                        datavalueDouble = FlightData.data.AHARSHeadingPilot;
                    }

                    else
                    {

                        datavalueDouble = FlightData.data.VacuumHeadingPilot;
                    }
                }

            }

            else if (HeadingSource == "VACUUM")
            {

                if (MiscData.data.Simulator == "MSFS2024")
                {
                    datavalueDouble = FlightData.data.VacuumHeadingCopilot;
                }

                else
                {

                    datavalueDouble = FlightData.data.VacuumHeadingPilot;
                }


            }

            else if (HeadingSource == "ELECTRIC")
            {

                if (MiscData.data.Simulator == "MSFS2024")
                {
                    datavalueDouble = FlightData.data.ElectricHeadingCopilot;
                }

                else
                {

                    datavalueDouble = FlightData.data.VacuumHeadingPilot;
                }


            }

            else if (HeadingSource == "AHARS")
            {

                if (MiscData.data.Simulator == "MSFS2024")
                {
                    datavalueDouble = FlightData.data.AHARSHeadingCopilot;
                }

                else
                {

                    datavalueDouble = FlightData.data.VacuumHeadingPilot;
                }


            }


            // The heading slider stores the negated heading, so it is negated to compare with the
            // positive heading read above.
            double datavalueForDiff = HeadingDiffTo.Value * -1;

            // Moves by the shorter way round: a gap over 200 degrees goes the other way. With a
            // target of 10, a display of 350 and a stepping of 10, the gap of 340 gives (10 + 360
            // - 350) / 10 = 2 per tick, so 350 rises to 370, and WrapDegrees turns that into 10.
            if (datavalueDouble != datavalueForDiff)
            {
                headingStep = stepping;

                if (datavalueDouble > datavalueForDiff)
                {
                    if ((datavalueDouble - datavalueForDiff) > 200)
                    {
                        headingDiff = ((datavalueDouble - datavalueForDiff) - 360) / headingStep;
                    }
                    else
                    {
                        headingDiff = (datavalueDouble - datavalueForDiff) / headingStep;
                    }
                }
                else
                {
                    if ((datavalueForDiff - datavalueDouble) > 200)
                    {
                        // A target below the current value by more than 200 degrees goes up past
                        // 360; a target of 350 with a display of 10 goes the other way, giving
                        // (350 - 360 - 10) / 10 = -2 per tick through 0.
                        headingDiff = ((datavalueDouble + 360) - datavalueForDiff) / headingStep;
                    }
                    else
                    {
                        headingDiff = (datavalueDouble - datavalueForDiff) / headingStep;
                    }
                }

            }
            else
            {
                // An exact match stops any move still in progress from a previous tick.
                headingStep = 0; headingDiff = 0;
            }



            // The selected heading comes from the copilot field only on a non-pilot side with the
            // matching simulator string; every other case uses the pilot value.
            if (PanelSide == "PILOT")
            {
                datavalueDouble = AutoPilotData.data.HeadingSelectedPilot;
            }

            else if (MiscData.data.Simulator == "MSFS2024")
            {
                datavalueDouble = AutoPilotData.data.HeadingSelectedCopilot;
            }

            else
            {

                datavalueDouble = AutoPilotData.data.HeadingSelectedPilot;
            }


            // The bug slider stores its angle positive, unlike the heading slider, and uses the
            // same shorter-way rule.
            datavalueForDiff = HeadingFromTo.Value;

            if (datavalueDouble != datavalueForDiff)
            {
                headingBugStep = stepping;
                if (datavalueDouble > datavalueForDiff)
                {
                    if ((datavalueDouble - datavalueForDiff) > 200)
                    {
                        headingBugDiff = ((datavalueDouble - datavalueForDiff) - 360) / headingBugStep;
                    }
                    else
                    {
                        headingBugDiff = (datavalueDouble - datavalueForDiff) / headingBugStep;
                    }
                }
                else
                {
                    if ((datavalueForDiff - datavalueDouble) > 200)
                    {
                        headingBugDiff = ((datavalueDouble + 360) - datavalueForDiff) / headingBugStep;
                    }
                    else
                    {
                        headingBugDiff = (datavalueDouble - datavalueForDiff) / headingBugStep;
                    }
                }
            }
            else
            {
                headingBugStep = 0; headingBugDiff = 0;
            }


            // Course comes from the HSI block for VOR1 and from the two navigation-block sets for
            // VOR2 and VOR3; any other nav source leaves the value from the previous step in
            // place.
            if (NavSource == "VOR1")
            {
                if (PanelSide == "PILOT")
                {
                    datavalueDouble = HSIData.data.CRSPilot;

                }
                else
                {
                    datavalueDouble = HSIData.data.CRSCopilot;
                }
            }
            else if (NavSource == "VOR2")
            {
                if (PanelSide == "PILOT")
                {
                    datavalueDouble = NavigationData.data.N1OBSPilot;

                }
                else
                {
                    datavalueDouble = NavigationData.data.N1OBSCopilot;
                }
            }
            else if (NavSource == "VOR3")
            {
                if (PanelSide == "PILOT")
                {
                    datavalueDouble = NavigationData.data.N2OBSPilot;

                }
                else
                {
                    datavalueDouble = NavigationData.data.N2OBSCopilot;
                }
            }


            datavalueForDiff = CourseNeedle.Value;

            if (datavalueDouble != datavalueForDiff)
            {
                NavBugStep = stepping;
                if (datavalueDouble > datavalueForDiff)
                {
                    if ((datavalueDouble - datavalueForDiff) > 200)
                    {
                        NavBugDiff = ((datavalueDouble - datavalueForDiff) - 360) / NavBugStep;
                    }
                    else
                    {
                        NavBugDiff = (datavalueDouble - datavalueForDiff) / NavBugStep;
                    }
                }
                else
                {
                    if ((datavalueForDiff - datavalueDouble) > 200)
                    {
                        NavBugDiff = ((datavalueDouble + 360) - datavalueForDiff) / NavBugStep;
                    }
                    else
                    {
                        NavBugDiff = (datavalueDouble - datavalueForDiff) / NavBugStep;
                    }
                }
            }
            else
            {
                NavBugStep = 0; NavBugDiff = 0;
            }


            // Vertical deviation is interpolated linearly over the step count, without the wrap
            // rule used for angles.
            if (NavSource == "VOR1")
            {
                if (PanelSide == "PILOT")
                {
                    datavalueDouble = HSIData.data.VDEFPilot;
                }
                else
                {
                    datavalueDouble = HSIData.data.VDEFCopilot;
                }
            }

            else if (NavSource == "VOR2")
            {
                if (PanelSide == "PILOT")
                {
                    datavalueDouble = NavigationData.data.N1VDEFPilot;
                }
                else
                {
                    datavalueDouble = NavigationData.data.N1VDEFCopilot;
                }
            }

            else if (NavSource == "VOR3")
            {
                if (PanelSide == "PILOT")
                {
                    datavalueDouble = NavigationData.data.N2VDEFPilot;
                }
                else
                {
                    datavalueDouble = NavigationData.data.N2VDEFCopilot;
                }
            }

            datavalueForDiff = GlideSlopeNeedle.Value;

            if (datavalueDouble != datavalueForDiff)
            {
                GlideSlopeStep = stepping;
                GlideSlopeDiff = (datavalueDouble - datavalueForDiff) / GlideSlopeStep;
            }
            else
            {
                GlideSlopeStep = 0; GlideSlopeDiff = 0;
            }

            // Horizontal deviation is handled the same way, feeding LocalizerNeedle.
            if (NavSource == "VOR1")
            {
                if (PanelSide == "PILOT")
                {
                    datavalueDouble = HSIData.data.HDEFPilot;
                }
                else
                {
                    datavalueDouble = HSIData.data.HDEFCopilot;
                }
            }

            else if (NavSource == "VOR2")
            {
                if (PanelSide == "PILOT")
                {
                    datavalueDouble = NavigationData.data.N1HDEFPilot;
                }
                else
                {
                    datavalueDouble = NavigationData.data.N1HDEFCopilot;
                }
            }

            else if (NavSource == "VOR3")
            {
                if (PanelSide == "PILOT")
                {
                    datavalueDouble = NavigationData.data.N2HDEFPilot;
                }
                else
                {
                    datavalueDouble = NavigationData.data.N2HDEFCopilot;
                }
            }

            datavalueForDiff = LocalizerNeedle.Value;

            if (datavalueDouble != datavalueForDiff)
            {
                LocalizerStep = stepping;
                LocalizerDiff = (datavalueDouble - datavalueForDiff) / LocalizerStep;
            }
            else
            {
                LocalizerStep = 0; LocalizerDiff = 0;
            }

            if (PanelSide == "PILOT")
            {
                datavalueDouble = FlightData.data.TurnRatePilot;
            }
            else
            {
                datavalueDouble = FlightData.data.TurnRateCopilot;
            }


            // Turn rate is scaled to three quarters before display, so a reading of 4 targets 3 on
            // the needle.
            datavalueDouble = datavalueDouble * 0.75;

            datavalueForDiff = TurnRateNeedle.Value;

            if (datavalueDouble != datavalueForDiff)
            {
                turnrateStep = stepping;
                turnrateDiff = (datavalueDouble - datavalueForDiff) / turnrateStep;
            }
            else
            {
                turnrateStep = 0; turnrateDiff = 0;
            }

            // The to/from code is applied only when the panel side is exactly PILOT or COPILOT;
            // any other side text leaves the arrows unchanged.
            if (NavSource == "VOR1")
            {
                if (PanelSide == "PILOT")
                {
                    SetToFrom(HSIData.data.TFPilot);
                }

                else if (PanelSide == "COPILOT")
                {
                    SetToFrom(HSIData.data.TFCopilot);
                }
            }

            else if (NavSource == "VOR2")
            {
                if (PanelSide == "PILOT")
                {
                    SetToFrom(NavigationData.data.N1TFPilot);
                }

                else if (PanelSide == "COPILOT")
                {
                    SetToFrom(NavigationData.data.N1TFCopilot);
                }
            }

            else if (NavSource == "VOR3")
            {
                if (PanelSide == "PILOT")
                {
                    SetToFrom(NavigationData.data.N2TFPilot);
                }

                else if (PanelSide == "COPILOT")
                {
                    SetToFrom(NavigationData.data.N2TFCopilot);
                }
            }

            // With the matching simulator string, the glide slope value is inverted into the flag,
            // so 0 gives 1 and anything else gives 0; otherwise the raw value is written.
            if (NavSource == "VOR1")
            {
                if (PanelSide == "PILOT")
                {
                    if (MiscData.data.Simulator == "MSFS2024")
                    {
                        if (HSIData.data.GSPilot == 0)
                        {
                            GlideSlopeFlag.Value = 1;
                        }
                        else
                        {
                            GlideSlopeFlag.Value = 0;
                        }
                    }
                    else
                    {
                        GlideSlopeFlag.Value = HSIData.data.GSPilot;
                    }
                }

                else if (PanelSide == "COPILOT")
                {
                    if (MiscData.data.Simulator == "MSFS2024")
                    {
                        if (HSIData.data.GSCopilot == 0)
                        {
                            GlideSlopeFlag.Value = 1;
                        }
                        else
                        {
                            GlideSlopeFlag.Value = 0;
                        }
                    }
                    else
                    {
                        GlideSlopeFlag.Value = HSIData.data.GSCopilot;
                    }
                }
            }

            else if (NavSource == "VOR2")
            {
                if (MiscData.data.Simulator == "MSFS2024")
                {
                    if (NavigationData.data.N1GS == 0)
                    {
                        GlideSlopeFlag.Value = 1;
                    }
                    else
                    {
                        GlideSlopeFlag.Value = 0;
                    }
                }
                else
                {
                    GlideSlopeFlag.Value = NavigationData.data.N1GS;
                }
            }

            else if (NavSource == "VOR3")
            {
                if (MiscData.data.Simulator == "MSFS2024")
                {
                    if (NavigationData.data.N2GS == 0)
                    {
                        GlideSlopeFlag.Value = 1;
                    }
                    else
                    {
                        GlideSlopeFlag.Value = 0;
                    }
                }
                else
                {
                    GlideSlopeFlag.Value = NavigationData.data.N2GS;
                }
            }

            // VOR1 takes the source code from the HSI block, while VOR2 and VOR3 set it to 0 and
            // 1; SetNavIdent then uses this slider value to choose the ident.
            if (NavSource == "VOR1")
            {
                if (PanelSide == "PILOT")
                {
                    VORType.Value = HSIData.data.SRCPilot;

                }
                else if (PanelSide == "COPILOT")
                {
                    VORType.Value = HSIData.data.SRCCopilot;
                }
            }

            else if (NavSource == "VOR2")
            {
                VORType.Value = 0;
            }

            else if (NavSource == "VOR3")
            {
                VORType.Value = 1;
            }

            // The identifiers are refreshed before SetNavIdent, so the label shows this tick's
            // ident.
            nav1Ident = NavigationData.data.N1ID;
            nav2Ident = NavigationData.data.N2ID;
            gpsIdent = GPSData.data.NAVID;

            SetNavIdent(VORType.Value);

            // DME values are written straight to the sliders without animation, picked by nav
            // source and, for VOR1, by panel side.
            if (NavSource == "VOR1")
            {
                if (PanelSide == "PILOT")
                {
                    DMEIndicator.Value = HSIData.data.DMEPilot;

                }

                else if (PanelSide == "COPILOT")
                {
                    DMEIndicator.Value = HSIData.data.DMECopilot;
                }
            }

            else if (NavSource == "VOR2")
            {
                DMEIndicator.Value = NavigationData.data.N1DME;
            }

            else if (NavSource == "VOR3")
            {
                DMEIndicator.Value = NavigationData.data.N2DME;
            }

            if (NavSource == "VOR1")
            {
                if (PanelSide == "PILOT")
                {
                    DMESpeed.Value = HSIData.data.SPDPilot;
                }

                else if (PanelSide == "COPILOT")
                {
                    DMESpeed.Value = HSIData.data.SPDCopilot;
                }
            }

            else if (NavSource == "VOR2")
            {
                DMESpeed.Value = NavigationData.data.N1SPD;
            }

            else if (NavSource == "VOR3")
            {
                DMESpeed.Value = NavigationData.data.N2SPD;
            }

            // Distance is capped at 999.9 before display, and time to station is computed from the
            // slider values just written, so it uses the capped distance and this tick's speed.
            if (NavSource == "VOR1")
            {
                if (PanelSide == "PILOT")
                {
                    DMEDistance.Value = LimitValue(HSIData.data.DISPilot);
                    SetTimeToStation(DMESpeed.Value, DMEDistance.Value);
                }

                else if (PanelSide == "COPILOT")
                {
                    DMEDistance.Value = LimitValue(HSIData.data.DISCopilot);
                    SetTimeToStation(DMESpeed.Value, DMEDistance.Value);
                }
            }

            else if (NavSource == "VOR2")
            {
                DMEDistance.Value = LimitValue(NavigationData.data.N1DIS);
                SetTimeToStation(DMESpeed.Value, DMEDistance.Value);
            }

            else if (NavSource == "VOR3")
            {
                DMEDistance.Value = LimitValue(NavigationData.data.N2DIS);
                SetTimeToStation(DMESpeed.Value, DMEDistance.Value);
            }

            // Each bearing pointer follows its chosen source with the same shorter-way rule as
            // heading; the label shows that source's station ident. An OFF source clears the label
            // and stops any move in progress.
            if (Bearing1Source != "OFF")
            {
                // An unrecognized source name keeps the value from the previous step as the
                // target.
                datavalueForDiff = Bearing1Needle.Value;

                if (Bearing1Source == "ADF1")
                {
                    datavalueDouble = NavigationData.data.ADF1Bearing;
                    Bearing1Label.Text = NavigationData.data.NDB1ID;
                }

                else if (Bearing1Source == "ADF2")
                {
                    datavalueDouble = NavigationData.data.ADF2Bearing;
                    Bearing1Label.Text = NavigationData.data.NDB2ID;
                }

                else if (Bearing1Source == "NAV1")
                {
                    datavalueDouble = NavigationData.data.N1BRG;
                    Bearing1Label.Text = NavigationData.data.N1ID;
                }

                else if (Bearing1Source == "NAV2")
                {
                    datavalueDouble = NavigationData.data.N2BRG;
                    Bearing1Label.Text = NavigationData.data.N2ID;
                }

                if (datavalueDouble != datavalueForDiff)
                {
                    bearing1Step = stepping;
                    if (datavalueDouble > datavalueForDiff)
                    {
                        if ((datavalueDouble - datavalueForDiff) > 200)
                        {
                            bearing1Diff = (datavalueDouble - datavalueForDiff - 360) / bearing1Step;
                        }
                        else
                        {
                            bearing1Diff = (datavalueDouble - datavalueForDiff) / bearing1Step;
                        }
                    }
                    else
                    {
                        if ((datavalueForDiff - datavalueDouble) > 200)
                        {
                            bearing1Diff = (datavalueDouble + 360 - datavalueForDiff) / bearing1Step;
                        }
                        else
                        {
                            bearing1Diff = (datavalueDouble - datavalueForDiff) / bearing1Step;
                        }
                    }
                }
                else
                {
                    bearing1Step = 0;
                    bearing1Diff = 0;
                }
            }

            else
            {
                Bearing1Label.Text = string.Empty;
                bearing1Step = 0;
                bearing1Diff = 0;
            }

            if (Bearing2Source != "OFF")
            {
                datavalueForDiff = Bearing2Needle.Value;

                if (Bearing2Source == "ADF1")
                {
                    datavalueDouble = NavigationData.data.ADF1Bearing;
                    Bearing2Label.Text = NavigationData.data.NDB1ID;
                }

                else if (Bearing2Source == "ADF2")
                {
                    datavalueDouble = NavigationData.data.ADF2Bearing;
                    Bearing2Label.Text = NavigationData.data.NDB2ID;
                }

                else if (Bearing2Source == "NAV1")
                {
                    datavalueDouble = NavigationData.data.N1BRG;
                    Bearing2Label.Text = NavigationData.data.N1ID;
                }

                else if (Bearing2Source == "NAV2")
                {
                    datavalueDouble = NavigationData.data.N2BRG;
                    Bearing2Label.Text = NavigationData.data.N2ID;
                }

                if (datavalueDouble != datavalueForDiff)
                {
                    bearing2Step = stepping;
                    if (datavalueDouble > datavalueForDiff)
                    {
                        if ((datavalueDouble - datavalueForDiff) > 200)
                        {
                            bearing2Diff = (datavalueDouble - datavalueForDiff - 360) / bearing2Step;
                        }
                        else
                        {
                            bearing2Diff = (datavalueDouble - datavalueForDiff) / bearing2Step;
                        }
                    }
                    else
                    {
                        if ((datavalueForDiff - datavalueDouble) > 200)
                        {
                            bearing2Diff = (datavalueDouble + 360 - datavalueForDiff) / bearing2Step;
                        }
                        else
                        {
                            bearing2Diff = (datavalueDouble - datavalueForDiff) / bearing2Step;
                        }
                    }
                }
                else
                {
                    bearing2Step = 0;
                    bearing2Diff = 0;
                }
            }

            else
            {
                Bearing2Label.Text = string.Empty;
                bearing2Step = 0;
                bearing2Diff = 0;
            }

            if (GPSData.data.NAVID != gpsIdent)
            {
                gpsIdent = GPSData.data.NAVID;
            }

            // The pending button press is fetched, handled if it belongs to this side, then
            // removed so it is not repeated on the next tick.
            ButtonData.getButtonPress();
            if (pilotButtons.Contains(ButtonData.data.ButtonPressed) && PanelSide == "PILOT")
            {
                ButtonSwitch(ButtonData.data.ButtonPressed);
                ButtonData.removeButtonPress();
            }
            else if (copilotButtons.Contains(ButtonData.data.ButtonPressed) && PanelSide == "COPILOT")
            {
                ButtonSwitch(ButtonData.data.ButtonPressed);
                ButtonData.removeButtonPress();
            }

            // Visibility is set only when it changes; becoming visible also brings the form to the
            // front.
            ShowEFIS = EFISUtils.SetVisible(this.ShowAlways, this.ShowOnDemand, this.DisplayPage, this.DisplayUnit);

            if (widgetEFIS.Visible != ShowEFIS)
            {
                widgetEFIS.Visible = ShowEFIS;
                if (widgetEFIS.Visible == true)
                {
                    this.BringToFront();
                }
            }
        }

        catch
        {
            // Reading shared memory failed, do nothing
        }
    }


    /// <summary>
    /// Caps a distance at 999.9; smaller and negative values pass through unchanged.
    /// </summary>
    private double LimitValue(double v)
    {
        if (v >= 999.9)
        {
            return 999.9;
        }
        else
        {
            return v;
        }
    }


    /// <summary>
    /// Handles a button press by name. The HDG and HDG_BUG names move CourseNeedle one degree and
    /// send it; AP_I_INC and the NDL_BUG and NDL names move HeadingFromTo; the _TO names toggle the
    /// Nav1i or Nav2i joint; any other name does nothing.
    /// </summary>
    private void ButtonSwitch(string Switch)
    {
        if (Switch == "HDG_DEC")
        {
            // Going down from 0 gives 359, so the value stays within 0 to 360.
            if ((CourseNeedle.Value - 1) < 0)
            {
                CourseNeedle.Value = CourseNeedle.Value - 1 + 360;
            }
            else
            {
                CourseNeedle.Value = CourseNeedle.Value - 1;
            }

            // The new value is sent as text after a prefix chosen by nav source, followed by a
            // matching command button; an unrecognized nav source moves the needle locally and
            // sends nothing.
            if (NavSource == "VOR1")
            {
                StatusChannel.SendStringOSBS("XMLVAR_SwitchGLSPilot-1-----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("GYRO_SetHeading");
            }

            else if (NavSource == "VOR2")
            {
                StatusChannel.SendStringOSBS("XMLVAR_AHARS_Select_Heading_Pilot----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("AHARS_SetHeading");
            }


            else if (NavSource == "VOR3")
            {
                StatusChannel.SendStringOSBS("XMLVAR_HDGBug-----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("HDG_BUG_SetValue");
            }


        }

        else if (Switch == "HDG_BUG_DEC")
        {
            if ((CourseNeedle.Value - 1) < 0)
            {
                CourseNeedle.Value = CourseNeedle.Value - 1 + 360;
            }
            else
            {
                CourseNeedle.Value = CourseNeedle.Value - 1;
            }
            if (NavSource == "VOR1")
            {
                StatusChannel.SendStringOSBS("XMLVAR_SwitchGLSPilot-1-----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("GYRO_SetHeading");
            }

            else if (NavSource == "VOR2")
            {
                StatusChannel.SendStringOSBS("XMLVAR_AHARS_Select_Heading_Pilot----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("AHARS_SetHeading");
            }

            else if (NavSource == "VOR3")
            {
                StatusChannel.SendStringOSBS("XMLVAR_HDGBug-----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("HDG_BUG_SetValue");
            }
        }

        else if (Switch == "HDG_INC")
        {
            // Going up from 360 gives 1, while 359 rises to 360.
            if ((CourseNeedle.Value + 1) > 360)
            {
                CourseNeedle.Value = CourseNeedle.Value + 1 - 360;
            }
            else
            {
                CourseNeedle.Value = CourseNeedle.Value + 1;
            }
            if (NavSource == "VOR1")
            {
                StatusChannel.SendStringOSBS("XMLVAR_SwitchGLSPilot-1-----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("GYRO_SetHeading");
            }

            else if (NavSource == "VOR2")
            {
                StatusChannel.SendStringOSBS("XMLVAR_AHARS_Select_Heading_Pilot----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("AHARS_SetHeading");
            }

            else if (NavSource == "VOR3")
            {
                StatusChannel.SendStringOSBS("XMLVAR_HDGBug-----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("HDG_BUG_SetValue");
            }
        }

        else if (Switch == "HDG_BUG_INC")
        {
            if ((CourseNeedle.Value + 1) > 360)
            {
                CourseNeedle.Value = CourseNeedle.Value + 1 - 360;
            }
            else
            {
                CourseNeedle.Value = CourseNeedle.Value + 1;
            }
            if (NavSource == "VOR1")
            {
                StatusChannel.SendStringOSBS("XMLVAR_SwitchGLSPilot-1-----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("GYRO_SetHeading");
            }

            else if (NavSource == "VOR2")
            {
                StatusChannel.SendStringOSBS("XMLVAR_AHARS_Select_Heading_Pilot----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("AHARS_SetHeading");
            }

            else if (NavSource == "VOR3")
            {
                StatusChannel.SendStringOSBS("XMLVAR_HDGBug-----" + CourseNeedle.Value.ToString());
                CommandChannel.SendButton("HDG_BUG_SetValue");
            }
        }

        else if (Switch == "AP_I_INC")
        {
            // AP_I_INC lowers HeadingFromTo by one degree with the same wrap, then sends the value
            // and a command button that do not depend on nav source.
            if ((HeadingFromTo.Value - 1) < 0)
            {
                HeadingFromTo.Value = HeadingFromTo.Value - 1 + 360;
            }
            else
            {
                HeadingFromTo.Value = HeadingFromTo.Value - 1;
            }

            StatusChannel.SendStringOSBS("XMLVAR_BRG-1-----" + HeadingFromTo.Value.ToString());
            CommandChannel.SendButton("AP_VOR_BC_SET_S_SLOT_INDEX");
        }

        else if (Switch == "NDL_BUG_DEC")
        {
            if ((HeadingFromTo.Value - 1) < 0)
            {
                HeadingFromTo.Value = HeadingFromTo.Value - 1 + 360;
            }
            else
            {
                HeadingFromTo.Value = HeadingFromTo.Value - 1;
            }
            StatusChannel.SendStringOSBS("XMLVAR_BRG-1-----" + HeadingFromTo.Value.ToString());
            CommandChannel.SendButton("AP_VOR_BC_SET_S_SLOT_INDEX");
        }

        else if (Switch == "NDL_INC")
        {
            if ((HeadingFromTo.Value + 1) > 360)
            {
                HeadingFromTo.Value = HeadingFromTo.Value + 1 - 360;
            }
            else
            {
                HeadingFromTo.Value = HeadingFromTo.Value + 1;
            }
            StatusChannel.SendStringOSBS("XMLVAR_BRG-1-----" + HeadingFromTo.Value.ToString());
            CommandChannel.SendButton("AP_VOR_BC_SET_S_SLOT_INDEX");
        }

        else if (Switch == "NDL_BUG_INC")
        {
            if ((HeadingFromTo.Value + 1) > 360)
            {
                HeadingFromTo.Value = HeadingFromTo.Value + 1 - 360;
            }
            else
            {
                HeadingFromTo.Value = HeadingFromTo.Value + 1;
            }
            StatusChannel.SendStringOSBS("XMLVAR_BRG-1-----" + HeadingFromTo.Value.ToString());
            CommandChannel.SendButton("AP_VOR_BC_SET_S_SLOT_INDEX");
        }

        else if (Switch == "AP_I_INC_TO")
        {
            // The _TO names only toggle joint visibility and send nothing.
            Nav1i.Visible = !Nav1i.Visible;
        }
        else if (Switch == "NDL_INC_TO")
        {
            Nav1i.Visible = !Nav1i.Visible;
        }

        else if (Switch == "NDL_DEC_TO")
        {
            Nav2i.Visible = !Nav2i.Visible;
        }
        else if (Switch == "AP_I_DEC_TO")
        {
            Nav2i.Visible = !Nav2i.Visible;
        }

    }


    /// <summary>
    /// Resets the zoom and resizes at once; the reset value reaches the INI the next time
    /// PositionWrite runs, for example when the form loses focus.
    /// </summary>
    private void menuItemDefaultZoom_Click(object sender, EventArgs e)
    {
        zoomScale = 1;
        resizeWindow(zoomScale);
    }

    private void menuItemExit_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Default zoom is disabled whenever the lock is checked, matching how wheel and key zoom are
    /// ignored while locked.
    /// </summary>
    private void menuItemLockPosition_CheckedChanged(object sender, EventArgs e)
    {
        menuItemDefaultZoom.Enabled = !menuItemLockPosition.Checked;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the widget, context menu and timers, fixes the calc timer at 50 ms, and makes the
    /// form borderless, topmost and hidden from the taskbar. The transparency key equals the back
    /// colour, so uncovered areas show through. The form and the widget share the mouse and key
    /// handlers, and the read timer's interval is set later in the load handler.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlightInstrumentForm));
        this.timerCalc = new System.Windows.Forms.Timer(this.components);
        this.widgetEFIS = new PerpetuumSoft.Instrumentation.Windows.Forms.Widget();
        this.contextMenuEFIS = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuItemWidgetOptions = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemLockPosition = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.menuItemDefaultZoom = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
        this.timerRead = new System.Windows.Forms.Timer(this.components);
        this.contextMenuEFIS.SuspendLayout();
        this.SuspendLayout();
        // 
        // timerCalc
        // 
        this.timerCalc.Interval = 50;
        this.timerCalc.Tick += new System.EventHandler(this.timerCalc_Tick);
        // 
        // widgetEFIS
        // 
        this.widgetEFIS.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.widgetEFIS.ContextMenuStrip = this.contextMenuEFIS;
        this.widgetEFIS.Cursor = System.Windows.Forms.Cursors.Default;
        this.widgetEFIS.HideFocusRectangle = true;
        this.widgetEFIS.InstrumentationStream = resources.GetString("widgetEFIS.InstrumentationStream");
        this.widgetEFIS.Location = new System.Drawing.Point(0, 0);
        this.widgetEFIS.Name = "widgetEFIS";
        this.widgetEFIS.Size = new System.Drawing.Size(250, 280);
        this.widgetEFIS.TabIndex = 1;
        this.widgetEFIS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.widgetEFIS_MouseDown);
        this.widgetEFIS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnWidgetKeyDownZoom);
        this.widgetEFIS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnformMouseUp_ChangePointer);
        // 
        // contextMenuEFIS
        // 
        this.contextMenuEFIS.Font = new System.Drawing.Font("Franklin Gothic Book", 9F);
        this.contextMenuEFIS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemWidgetOptions,
            this.menuItemLockPosition,
            this.menuItemSeparator1,
            this.menuItemDefaultZoom,
            this.menuItemSeparator2,
            this.menuItemExit});
        this.contextMenuEFIS.Name = "contextMenuEFIS";
        this.contextMenuEFIS.Size = new System.Drawing.Size(182, 104);
        // 
        // menuItemWidgetPosition
        // 
        this.menuItemWidgetOptions.Image = ((System.Drawing.Image)(resources.GetObject("menuItemWidgetPosition.Image")));
        this.menuItemWidgetOptions.Name = "menuItemWidgetPosition";
        this.menuItemWidgetOptions.Size = new System.Drawing.Size(181, 22);
        this.menuItemWidgetOptions.Text = "Widget Options";
        this.menuItemWidgetOptions.ToolTipText = "Displays Shortcut Menu";
        this.menuItemWidgetOptions.Click += new System.EventHandler(this.menuItemWidgetOptions_Click);
        // 
        // menuItemLockPosition
        // 
        this.menuItemLockPosition.CheckOnClick = true;
        this.menuItemLockPosition.Image = ((System.Drawing.Image)(resources.GetObject("menuItemLockPosition.Image")));
        this.menuItemLockPosition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.menuItemLockPosition.Name = "menuItemLockPosition";
        this.menuItemLockPosition.Size = new System.Drawing.Size(181, 22);
        this.menuItemLockPosition.Text = "Lock Widget Position ";
        this.menuItemLockPosition.ToolTipText = "Locks the widget in position";
        this.menuItemLockPosition.CheckedChanged += new System.EventHandler(this.menuItemLockPosition_CheckedChanged);
        this.menuItemLockPosition.Click += new System.EventHandler(this.menuItemLockPosition_Click);
        // 
        // menuItemSeparator1
        // 
        this.menuItemSeparator1.Name = "menuItemSeparator1";
        this.menuItemSeparator1.Size = new System.Drawing.Size(178, 6);
        // 
        // menuItemDefaultZoom
        // 
        this.menuItemDefaultZoom.Image = ((System.Drawing.Image)(resources.GetObject("menuItemDefaultZoom.Image")));
        this.menuItemDefaultZoom.Name = "menuItemDefaultZoom";
        this.menuItemDefaultZoom.Size = new System.Drawing.Size(181, 22);
        this.menuItemDefaultZoom.Text = "Default Size / Zoom";
        this.menuItemDefaultZoom.Click += new System.EventHandler(this.menuItemDefaultZoom_Click);
        // 
        // menuItemSeparator2
        // 
        this.menuItemSeparator2.Name = "menuItemSeparator2";
        this.menuItemSeparator2.Size = new System.Drawing.Size(178, 6);
        // 
        // menuItemExit
        // 
        this.menuItemExit.Image = ((System.Drawing.Image)(resources.GetObject("menuItemExit.Image")));
        this.menuItemExit.Name = "menuItemExit";
        this.menuItemExit.Size = new System.Drawing.Size(181, 22);
        this.menuItemExit.Text = "Exit";
        this.menuItemExit.ToolTipText = "Exits Simulator";
        this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
        // 
        // timerRead
        // 
        this.timerRead.Tick += new System.EventHandler(this.timerRead_Tick);
        // 
        // EICAS
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkSlateGray;
        this.ClientSize = new System.Drawing.Size(250, 280);
        this.ControlBox = false;
        this.Controls.Add(this.widgetEFIS);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "EICAS";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
        this.Deactivate += new System.EventHandler(this.OnFormDeactivate);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.widgetEFIS_MouseDown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnWidgetKeyDownZoom);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnformMouseUp_ChangePointer);
        this.contextMenuEFIS.ResumeLayout(false);
        this.ResumeLayout(false);
    }

        /// <summary>
        /// Imported window message call used by the mouse-down handler with the form's handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
     
        /// <summary>
        /// Imported call that releases mouse capture before the message is sent.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
}
