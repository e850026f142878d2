/*
 * A borderless, always-on-top Windows Forms window that shows one torque reading on an
 * instrumentation gauge. On load it reads scale, band and unit settings from the instrument INI
 * file and restores the saved position and zoom. It then opens the engine data source and starts
 * two timers: dataTimer reads a new target value and shows or hides the gauge, and valueTimer
 * moves the needle toward that target in equal steps and recolours the readout. Position, lock
 * state and zoom are written back whenever the window loses focus or the zoom changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using System.Runtime.InteropServices;
using Utility;
using MemoryMap;

public sealed class MainForm : Form
{
    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    public static extern Int32 SendMessage(IntPtr hWnd, Int32 wMsg, Int32 wParam, Int32 lParam);
    [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
    public static extern bool ReleaseCapture();

    /// <summary>
    /// Element 0 is the executable path, so the 12-argument check in the constructor counts it as
    /// one of the twelve.
    /// </summary>
    public string[] commandLineArgs = Environment.GetCommandLineArgs();

    /// <summary>
    /// Current zoom factor, where 1.0 is the 164x144 base size. Changed by the wheel, the +/- keys
    /// and Reset, and restored from the "Zoom" INI key.
    /// </summary>
    double zoomScale = 1.0d;
    /// <summary>
    /// When true, the wheel, the +/- keys and dragging are ignored. It mirrors
    /// instrumentMenuLock.Checked.
    /// </summary>
    bool locked = false;

    private Slider indicator;
    private bool showAlways;

    private PerpetuumSoft.Instrumentation.Model.Rectangle outOfLimit;
    private PerpetuumSoft.Instrumentation.Model.Label torqueValue;
    /// <summary>
    /// Upper bound of the limit warning band. It is copied from the scale maximum in
    /// AssignTickLabels after that maximum has been loaded.
    /// </summary>
    double gaugeMaximum;

    string unitType = "E-Force Torque";
    double maximumValue = 3000d;

    /// <summary>
    /// Lower bound of the limit warning band, from the MinValueRPM key, or 1300 when that key is
    /// missing.
    /// </summary>
    double limitStart;
    string torqueText = "ft.Lbs";

    /// <summary>
    /// power and rpm are only passed on to EFISUtils.SetVisible to decide whether the gauge is
    /// shown.
    /// </summary>
    int power = 1;
    int rpm = 1;
    bool fixedOnTop = true;

    /// <summary>
    /// Steps still left in the current needle move. DataTick sets it, and ValueTimer counts it down
    /// one step per tick.
    /// </summary>
    int changes = 0;
    /// <summary>
    /// Amount added to the needle on each ValueTimer tick, so that changes steps cover the whole
    /// gap to the latest reading.
    /// </summary>
    double delta = 0;
    int maxChanges = InstrumentSettings.defaultStepping;

    private System.ComponentModel.IContainer components;

    private IndicatorWidget instrument;
    private Timer dataTimer;
    private Timer valueTimer;
    private ContextMenuStrip instrumentMenu;
    private ToolStripMenuItem instrumentMenuConfigure;
    private ToolStripMenuItem instrumentMenuLock;
    private ToolStripSeparator instrumentMenuSepB;
    private ToolStripMenuItem instrumentMenuReset;
    private ToolStripSeparator instrumentMenuSepC;
    private ToolStripMenuItem instrumentMenuExit;

    public MainForm()
    {
        InitializeComponent();

        // With at least 12 arguments the window is treated as launched with parameters: its INI
        // file is named from the panel name and instrument number, and Close is hidden from the
        // menu. With fewer, a fixed default INI file is used.
        if (commandLineArgs.Length >= 12)
        {
            StartUp.parseCommandLine(commandLineArgs);

            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + "\\Perpetuum \"" + InstrumentSettings.panelName + "\" (Instrument #" + InstrumentSettings.instrumentNumber + ").ini";

            instrumentMenuExit.Visible = false;
            instrumentMenuSepC.Visible = false;

            if (InstrumentSettings.lockInstrument)
            {
                instrument.ContextMenu = null;
            }
        }
        else
        {
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + "\\Perpetuum E-Force 3.0 Instrument #1.ini";
        }

        // Make updates once static data read.
        if (InstrumentSettings.instrumentLicensed == false)
        {
            // An unlicensed instrument gets a timer that fires once after 600000 ms, which is ten
            // minutes. Its handler stops data reads and hides the gauge, and no handler re-enables
            // them.
            Timer licenseTimer = new Timer();
            licenseTimer.Tick += new EventHandler(LicenseTimerTick);
            licenseTimer.Interval = 600000;
            licenseTimer.Enabled = true;
        }

        // MouseWheel is hooked up here because the designer code does not wire it.
        instrument.MouseWheel += new MouseEventHandler(Instrument_MouseWheel);
    }

    private void LicenseTimerTick(object sender, EventArgs e)
    {
        dataTimer.Enabled = false;
        instrument.Visible = false;
    }

    /// <summary>
    /// Sets the zoomscale.
    /// </summary>
    /// <param name="zoomscale"> the amount of zoom, 1.0 is 100%, 2.0 is 200%, and so on.</param>
    private void SetZoomScale(double zoomscale)
    {
        // Example: zoom 1.5 gives round(164*1.5) by round(144*1.5), that is 246 by 216. The widget
        // is sized to match, so the gauge fills the form.
        Size = new System.Drawing.Size((int)System.Math.Round(164 * zoomscale), (int)System.Math.Round(144 * zoomscale));

        instrument.Size = Size;
        instrument.ZoomScale = zoomscale;
    }

    private void Instrument_MouseWheel(object sender, MouseEventArgs e)
    {
        if (locked == false)
        {
            // change the zoom scale by the wheel delta
            zoomScale += e.Delta / 1000.0d / 16.0d;
            // adjust the size
            SetZoomScale(zoomScale);
            // persist the value
            SaveSettings();
        }
    }


    // These are for when the plus or minus keys are pressed.
    private void Instrument_KeyDown(object sender, KeyEventArgs e)
    {
        if (locked)
            return;
        double d = 0;
        // Any key other than numeric-pad plus or minus leaves d at 0, but the zoom is still
        // reapplied and the settings are still saved.
        if (e.KeyCode == Keys.Add)
            d = 0.0075d;
        else if (e.KeyCode == Keys.Subtract)
            d = -0.0075d;

        zoomScale += d;
        SetZoomScale(zoomScale);
        SaveSettings();
    }

    /// <summary>
    /// Position is stored relative to the screen the form is on, together with that screen's index.
    /// Example: a second screen starting at X=1920 with the form at X=2000 stores Left=80 and
    /// Screen=1. LoadPosition reverses this, so the window lands in the same spot on that screen.
    /// </summary>
    void SaveSettings()
    {
        Screen instrScreen = Screen.FromControl(this);
        int screenNumber = Array.IndexOf(Screen.AllScreens, instrScreen);
        System.Drawing.Rectangle bounds = instrScreen.Bounds;
        int screenX = bounds.X, screenY = bounds.Y;
        int left = Location.X - screenX;
        int top = Location.Y - screenY;
        IniFiles.WriteInstrumentIni("Window", "Screen", screenNumber.ToString());
        IniFiles.WriteInstrumentIni("Window", "Left", left.ToString());
        IniFiles.WriteInstrumentIni("Window", "Top", top.ToString());
        IniFiles.WriteInstrumentIni("Window", "Locked", instrumentMenuLock.Checked.ToString());
        IniFiles.WriteInstrumentIni("Window", "Zoom", zoomScale.ToString());
    }

    void LoadPosition()
    {
        // Nothing is restored unless Left exists. Once it does, Top is parsed as well, which
        // relies on SaveSettings always writing both.
        if (IniFiles.ReadInstrumentIni("Window", "Left") != null)
        {
            int screenNumber = 0;
            if (IniFiles.ReadInstrumentIni("Window", "Screen") != null)
            {
                screenNumber = int.Parse(IniFiles.ReadInstrumentIni("Window", "Screen"));
            }
            // A stored index beyond the current screen count falls back to the primary entry, 0,
            // and the offsets are applied to that screen.
            if (screenNumber > Screen.AllScreens.Length - 1)
            {
                screenNumber = 0;
            }
            Screen instrScreen = Screen.AllScreens[screenNumber];
            int screenX = instrScreen.Bounds.X;
            int screenY = instrScreen.Bounds.Y;
            int left = int.Parse(IniFiles.ReadInstrumentIni("Window", "Left")) + screenX;
            int top = int.Parse(IniFiles.ReadInstrumentIni("Window", "Top")) + screenY;
            Location = new System.Drawing.Point(left, top);
            if (IniFiles.ReadInstrumentIni("Window", "Locked") != null)
            {
                // The INI lock state is combined with lockInstrument, so a locked launch can't be
                // unlocked by the saved value.
                locked = bool.Parse(IniFiles.ReadInstrumentIni("Window", "Locked")) || InstrumentSettings.lockInstrument;
            }
            else
            {
                locked = false;
            }
            instrumentMenuLock.Checked = locked;
            if (IniFiles.ReadInstrumentIni("Window", "Zoom") != null)
            {
                zoomScale = double.Parse(IniFiles.ReadInstrumentIni("Window", "Zoom"));
            }
        }
        // Applied even without saved values, so the window always gets its size from zoomScale
        // here.
        SetZoomScale(zoomScale);
    }

    /// <summary>
    /// Reads every gauge setting from the [Indicators] section of the INI file, using a fixed
    /// default for each missing key, and applies them to the named objects in the instrument. It
    /// needs indicator to be set first (see Instrument_Load). It runs again after the configure
    /// dialog closes, so every value is re-read each time.
    /// </summary>
    void AssignTickLabels()
    {
        double subDivisions, step;
        int powerMarked = 0, powerMaximum = 0, rpmMarked = 0;
        double indicatorValue = 100;

        rpmMarked = 0;
        step = 500;
        subDivisions = 5;

        Scale gaugeScale = null;

        Ticks gaugeTicks = null;
        PerpetuumSoft.Instrumentation.Model.Label gaugeUnits = null;

        RingSector powerRing = null;
        RingSector rpmRing = null;

        gaugeScale = indicator.Instrument.GetObject("torqueGaugeScale") as Scale;

        gaugeUnits = indicator.Instrument.GetObject("torqueUnits") as PerpetuumSoft.Instrumentation.Model.Label;
        ScaleLabels gaugeLabels = indicator.Instrument.GetObject("torqueLabel") as ScaleLabels;
        gaugeTicks = indicator.Instrument.GetObject("tickMarks") as Ticks;

        Slider valueIndicator = indicator.Instrument.GetObject("valueIndicator") as Slider;

        powerRing = indicator.Instrument.GetObject("powerRing") as RingSector;
        rpmRing = indicator.Instrument.GetObject("rpmRing") as RingSector;

        // load unit type
        if (IniFiles.ReadInstrumentIni("Indicators", "UnitType") != null)
        {
            unitType = IniFiles.ReadInstrumentIni("Indicators", "UnitType");
        }
        else
        {
            unitType = "E-Force Torque";
        }

        // load gauge maximum
        if (IniFiles.ReadInstrumentIni("Indicators", "MaximumValue") != null)
        {
            gaugeScale.Maximum = double.Parse(IniFiles.ReadInstrumentIni("Indicators", "MaximumValue"));
        }
        else
        {
            gaugeScale.Maximum = 1600;
        }

        // load start of the power band
        if (IniFiles.ReadInstrumentIni("Indicators", "EngineID") != null)
        {
            powerMarked = int.Parse(IniFiles.ReadInstrumentIni("Indicators", "EngineID"));
        }
        else
        {
            powerMarked = 0;
        }

        // load end of the power band
        if (IniFiles.ReadInstrumentIni("Indicators", "MaxValueRPM") != null)
        {
            powerMaximum = int.Parse(IniFiles.ReadInstrumentIni("Indicators", "MaxValueRPM"));
        }
        else
        {
            powerMaximum = 1300;
        }

        // load start of the limit band
        if (IniFiles.ReadInstrumentIni("Indicators", "MinValueRPM") != null)
        {
            rpmMarked = int.Parse(IniFiles.ReadInstrumentIni("Indicators", "MinValueRPM"));
            // limitStart and gaugeMaximum set the bounds of the limit warning. gaugeMaximum
            // is taken after the scale maximum is loaded above.
            limitStart = double.Parse(IniFiles.ReadInstrumentIni("Indicators", "MinValueRPM"));
            // gaugeMaximum follows the scale maximum set just above, so the warning band ends
            // where the scale ends.
            gaugeMaximum = gaugeScale.Maximum;
        }
        else
        {
            rpmMarked = 1300;
            limitStart = 1300;
            gaugeMaximum = gaugeScale.Maximum;
        }

        // load maximum used for percentages
        if (IniFiles.ReadInstrumentIni("Indicators", "MaximumAllowed") != null)
        {
            maximumValue = double.Parse(IniFiles.ReadInstrumentIni("Indicators", "MaximumAllowed"));
        }
        else
        {
            maximumValue = 1600;
        }

        if (IniFiles.ReadInstrumentIni("Indicators", "valueIndicator") != null)
        {
            indicatorValue = double.Parse(IniFiles.ReadInstrumentIni("Indicators", "valueIndicator"));
        }
        else
        {
            indicatorValue = 100;
        }
        valueIndicator.Value = indicatorValue;

        // load gauge step
        if (IniFiles.ReadInstrumentIni("Indicators", "GaugeStep") != null)
        {
            step = double.Parse(IniFiles.ReadInstrumentIni("Indicators", "GaugeStep"));
        }
        else
        {
            step = 500;
        }

        // load gauge subdivisions
        if (IniFiles.ReadInstrumentIni("Indicators", "GaugeSubdivisions") != null)
        {
            subDivisions = int.Parse(IniFiles.ReadInstrumentIni("Indicators", "GaugeSubdivisions"));
        }
        else
        {
            subDivisions = 5;
        }
        gaugeTicks.SubDivisions = (int)subDivisions;

        // load Units
        if (IniFiles.ReadInstrumentIni("Indicators", "Units") != null)
        {
            // Only "E-Force Torque" and "nMt" are matched exactly. Any other stored value selects
            // percent.
            if (IniFiles.ReadInstrumentIni("Indicators", "Units") == "E-Force Torque")
            {
                gaugeUnits.Text = "ft.Lbs";
                torqueText = "ft.Lbs";
            }
            else if (IniFiles.ReadInstrumentIni("Indicators", "Units") == "nMt")
            {
                gaugeUnits.Text = "nMt";
                torqueText = "nMt";
            }
            else
            {
                gaugeUnits.Text = "%";
                torqueText = "%";
            }
        }
        else
        {
            gaugeUnits.Text = "ft.Lbs";
            torqueText = "ft.Lbs";
        }

        gaugeLabels.Step = step;
        gaugeTicks.Step = step;
        gaugeLabels.Formula = "round(SliderValue, 0)" + indicatorValue.ToString();
        // The scale spans 220 degrees starting at 140. With maximum 1600 the factor is 0.1375: a
        // power band from 0 to 1300 starts at 140 and sweeps 178.75, and a limit band from 1300
        // starts at 318.75 and sweeps 41.25, ending at 360 = 140 + 220.
        double scale = 220.0 / gaugeScale.Maximum;

        powerRing.StartAngle = (scale * powerMarked) + 140;
        powerRing.SweepAngle = (scale * (powerMaximum - powerMarked));

        rpmRing.StartAngle = (scale * rpmMarked) + 140;
        rpmRing.SweepAngle = (scale * (gaugeScale.Maximum - rpmMarked));

        // load Power
        if (IniFiles.ReadInstrumentIni("Indicators", "EngPowered") != null)
        {
            power = Convert.ToInt32(IniFiles.ReadInstrumentIni("Indicators", "EngPowered"));
        }
        else
        {
            power = 1;
        }

        // load RPM
        if (IniFiles.ReadInstrumentIni("Indicators", "EngStop") != null)
        {
            rpm = Convert.ToInt32(IniFiles.ReadInstrumentIni("Indicators", "EngStop"));
        }
        else
        {
            rpm = 1;
        }

        // load whether the gauge always shows, whatever the power state
        if (IniFiles.ReadInstrumentIni("Indicators", "WarnLightEnable") != null)
        {
            showAlways = Convert.ToBoolean(IniFiles.ReadInstrumentIni("Indicators", "WarnLightEnable"));
        }
        else
        {
            showAlways = false;
        }

        // loads if Indicator is to be fixed on top of other active windows
        if (IniFiles.ReadInstrumentIni("Indicators", "FixedOnTop") != null)
        {
            fixedOnTop = Convert.ToBoolean(IniFiles.ReadInstrumentIni("Indicators", "FixedOnTop"));
        }
        else
        {
            fixedOnTop = true;
        }
        // Recalculate makes the widget pick up the changed maximum, steps, angles and text.
        instrument.Instrument.Recalculate();
    }

    private void Instrument_Load(object sender, EventArgs e)
    {
        // These objects must be fetched before AssignTickLabels and the timers run, because both
        // use indicator, outOfLimit and torqueValue.
        indicator = instrument.Instrument.GetObject("torqueGaugeScaleControl") as Slider;
        outOfLimit = instrument.Instrument.GetObject("outOfLimit") as PerpetuumSoft.Instrumentation.Model.Rectangle;
        torqueValue = instrument.Instrument.GetObject("torqueValue") as PerpetuumSoft.Instrumentation.Model.Label;

        AssignTickLabels();
        LoadPosition();
        // The engine data source is opened before dataTimer is enabled, because each DataTick
        // starts with EngineData.read.
        engineDataControl();

        if (InstrumentSettings.lockInstrument)
        {
            instrument.ContextMenuStrip = null;
            locked = true;
            instrumentMenuLock.Checked = locked;
        }

        // Both timers start last, after settings and position are in place. The read interval
        // comes from InstrumentSettings, while valueTimer keeps its designer interval of 50 ms.
        valueTimer.Enabled = true;
        dataTimer.Interval = InstrumentSettings.valueReadInterval;
        dataTimer.Enabled = true;
    }

    static void engineDataControl()
    {
        EngineData.openOrCreate();
        EngineData.initialize();
        Utility.EFISUtils.initialize();
    }

    private void Instrument_MouseDown(object sender, MouseEventArgs e)
    {
        if (instrument.Visible == true)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (locked)
                {
                    Cursor.Current = Cursors.No;
                    return;
                }

                Cursor.Current = Cursors.Hand;

                // ReleaseCapture and then WM_NCLBUTTONDOWN (0xA1) with HTCAPTION (2) make Windows
                // treat the press as a title-bar drag, so the borderless form can be moved with
                // the mouse.
                ReleaseCapture();
                SendMessage(this.Handle, 0xA1, 0x02, 0);
            }
        }
    }

    private void Instrument_MouseUp(object sender, MouseEventArgs e)
    {
        this.Cursor = Cursors.Default;
    }

    private string unitText(double inputTorque)
    {
        return (inputTorque.ToString());
    }

    private void Instrument_Deactivate(object sender, EventArgs e)
    {
        SaveSettings();
    }

    /// <summary>
    /// Because the item has CheckOnClick set, Checked has already flipped when this runs, so the
    /// new state is stored and applied.
    /// </summary>
    private void InstrumentMenuLock(object sender, EventArgs e)
    {
        IniFiles.WriteInstrumentIni("Window", "Locked", instrumentMenuLock.Checked.ToString());
        locked = instrumentMenuLock.Checked;
    }

    /// <summary>
    /// Only the zoom is reset, not the location. The new zoom is written to the INI file the next
    /// time SaveSettings runs.
    /// </summary>
    private void InstrumentMenuResetPosition(object sender, EventArgs e)
    {
        zoomScale = 1.0;
        SetZoomScale(zoomScale);
    }

    private void InstrumentMenuExit(object sender, EventArgs e)
    {
        Close();
    }

    private void ShowLimitWarning(double torqueReading)
    {
        // Both ends of the band are inclusive. Example: with limitStart 1300 and gaugeMaximum
        // 1600, 1300 and 1600 show red, while 1299 or 1601 show green.
        if ((torqueReading >= limitStart) && (torqueReading <= gaugeMaximum))
        {
            outOfLimit.Visible = true;
            torqueValue.Fill = new PerpetuumSoft.Framework.Drawing.SolidFill(Color.Red);
        }
        else
        {
            outOfLimit.Visible = false;
            torqueValue.Fill = new PerpetuumSoft.Framework.Drawing.SolidFill(Color.LimeGreen);
        }
    }

    /// <summary>
    /// Converts the selected torque channel into the chosen unit and sets up a stepped needle move
    /// toward it. Any exception is swallowed, so a failed read leaves the needle, the pending steps
    /// and the visibility as they were for that tick.
    /// </summary>
    private void DataTick(object sender, EventArgs e)
    {
        try
        {
            EngineData.read();

            double readingTorque = 0;
            double currentValue = indicator.Value;

            // unitType picks one of Torque1 to Torque4, and torqueText picks the unit.
            // 0.7375621... converts newton-metres to foot-pounds, and percent divides by
            // maximumValue (800 of 1600 gives 50). If no pair matches, the target stays 0.
            if (unitType == "E-Force Torque" && torqueText == "ft.Lbs")
            {
                readingTorque = EngineData.data.Torque1 * 0.737562179565429686;
            }    /* m/t */
            else if (unitType == "E-Force Torque" && torqueText == "nMt")
            {
                readingTorque = EngineData.data.Torque1;
            }    /* m/t */
            else if (unitType == "E-Force Torque" && torqueText == "%")
            {
                readingTorque = (EngineData.data.Torque1 / maximumValue) * 100;  /* m/t */
            }
            else if (unitType == "RDW 1 Prop Edge Torque" && torqueText == "ft.Lbs")
            {
                readingTorque = EngineData.data.Torque2 * 0.737562179565429686;
            }    /* P e */
            else if (unitType == "RDW 1 Prop Edge Torque" && torqueText == "nMt")
            {
                readingTorque = EngineData.data.Torque2;
            }    /* P e */
            else if (unitType == "RDW 1 Prop Edge Torque" && torqueText == "%")
            {
                readingTorque = (EngineData.data.Torque2 / maximumValue) * 100;  /* P e */
            }
            else if (unitType == "RDW 4 High Torque" && torqueText == "ft.Lbs")
            {
                readingTorque = EngineData.data.Torque3 * 0.737562179565429686;
            }    /* hi */
            else if (unitType == "RDW 4 High Torque" && torqueText == "nMt")
            {
                readingTorque = EngineData.data.Torque3;
            }    /* hi */
            else if (unitType == "RDW 4 High Torque" && torqueText == "%")
            {
                readingTorque = (EngineData.data.Torque3 / maximumValue) * 100;  /* hi */
            }
            else if (unitType == "RDW 4 Low Torque" && torqueText == "ft.Lbs")
            {
                readingTorque = EngineData.data.Torque4 * 0.737562179565429686;
            }    /* low */
            else if (unitType == "RDW 4 Low Torque" && torqueText == "nMt")
            {
                readingTorque = EngineData.data.Torque4;
            }    /* low */
            else if (unitType == "RDW 4 Low Torque" && torqueText == "%")
            {
                readingTorque = (EngineData.data.Torque4 / maximumValue) * 100;  /* low */
            }

            // Example: needle at 1000, reading 1200, maxChanges 10 gives delta 20, and ValueTimer
            // then takes ten 20-unit steps. An unchanged reading cancels any steps still pending.
            if (readingTorque != currentValue)
            {
                changes = maxChanges;
                delta = (readingTorque - currentValue) / changes;
            }
            else
            {
                changes = 0;
                delta = 0;
            }

            bool visible = EFISUtils.SetVisible(showAlways, fixedOnTop, power, rpm);
            if (instrument.Visible != visible)
            {
                instrument.Visible = visible;
                if (instrument.Visible)
                {
                    this.BringToFront();
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Applies one step of the move that DataTick set up, and re-checks the warning on each
    /// intermediate value so the colour follows the needle rather than the raw reading.
    /// </summary>
    private void ValueTimer(object sender, EventArgs e)
    {
        if (changes > 0)
        {
            indicator.Value = indicator.Value + delta;
            ShowLimitWarning(indicator.Value);
            changes--;
        }
    }

    private void instrumentMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Reset is greyed out while the position is locked.
        instrumentMenuReset.Enabled = !instrumentMenuLock.Checked;
    }

    private void InstrumentMenuConfigure(object sender, EventArgs e)
    {
        InstrumentSettingsForm form = new InstrumentSettingsForm();
        form.ShowDialog();
        form.Dispose();

        // Runs after the modal dialog closes so the gauge picks up whatever settings the dialog
        // wrote to the INI file.
        AssignTickLabels();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the gauge widget, its context menu and the two timers. The form's background colour
    /// is also its transparency key, so only the gauge itself is drawn. Key and mouse handlers are
    /// attached to both the form and the widget, so input works whichever one receives it.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        this.instrument = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
        this.instrumentMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.instrumentMenuConfigure = new System.Windows.Forms.ToolStripMenuItem();
        this.instrumentMenuLock = new System.Windows.Forms.ToolStripMenuItem();
        this.instrumentMenuSepB = new System.Windows.Forms.ToolStripSeparator();
        this.instrumentMenuReset = new System.Windows.Forms.ToolStripMenuItem();
        this.instrumentMenuSepC = new System.Windows.Forms.ToolStripSeparator();
        this.instrumentMenuExit = new System.Windows.Forms.ToolStripMenuItem();
        this.dataTimer = new System.Windows.Forms.Timer(this.components);
        this.valueTimer = new System.Windows.Forms.Timer(this.components);
        this.instrumentMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // instrument
        // 
        this.instrument.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.instrument.ContextMenuStrip = this.instrumentMenu;
        this.instrument.Cursor = System.Windows.Forms.Cursors.Default;
        this.instrument.HideFocusRectangle = true;
        this.instrument.InstrumentationStream = resources.GetString("instrument.InstrumentationStream");
        this.instrument.Location = new System.Drawing.Point(0, 0);
        this.instrument.Maximum = 0;
        this.instrument.Minimum = 0;
        this.instrument.Name = "instrument";
        this.instrument.Size = new System.Drawing.Size(164, 144);
        this.instrument.TabIndex = 1;
        this.instrument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Instrument_KeyDown);
        this.instrument.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Instrument_MouseDown);
        this.instrument.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Instrument_MouseUp);
        // 
        // instrumentMenu
        // 
        this.instrumentMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.instrumentMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.instrumentMenuConfigure,
        this.instrumentMenuLock,
        this.instrumentMenuSepB,
        this.instrumentMenuReset,
        this.instrumentMenuSepC,
        this.instrumentMenuExit});
        this.instrumentMenu.Name = "instrumentMenu";
        this.instrumentMenu.Size = new System.Drawing.Size(182, 104);
        this.instrumentMenu.Opening += new System.ComponentModel.CancelEventHandler(this.instrumentMenu_Opening);
        // 
        // instrumentMenuConfigure
        // 
        this.instrumentMenuConfigure.Image = ((System.Drawing.Image)(resources.GetObject("instrumentMenuConfigure.Image")));
        this.instrumentMenuConfigure.Name = "instrumentMenuConfigure";
        this.instrumentMenuConfigure.Size = new System.Drawing.Size(181, 22);
        this.instrumentMenuConfigure.Text = "Configure Instrument...";
        this.instrumentMenuConfigure.ToolTipText = "Display configuration options as user and display.";
        this.instrumentMenuConfigure.Click += new System.EventHandler(this.InstrumentMenuConfigure);
        // 
        // instrumentMenuLock
        // 
        this.instrumentMenuLock.CheckOnClick = true;
        this.instrumentMenuLock.Image = ((System.Drawing.Image)(resources.GetObject("instrumentMenuLock.Image")));
        this.instrumentMenuLock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.instrumentMenuLock.Name = "instrumentMenuLock";
        this.instrumentMenuLock.Size = new System.Drawing.Size(181, 22);
        this.instrumentMenuLock.Text = "Locked Display Position";
        this.instrumentMenuLock.ToolTipText = "Lock the instrument in the displayed spot so it cannot be moved inadvertantly.";
        this.instrumentMenuLock.Click += new System.EventHandler(this.InstrumentMenuLock);
        // 
        // instrumentMenuSepB
        // 
        this.instrumentMenuSepB.Name = "instrumentMenuSepB";
        this.instrumentMenuSepB.Size = new System.Drawing.Size(178, 6);
        // 
        // instrumentMenuReset
        // 
        this.instrumentMenuReset.Image = ((System.Drawing.Image)(resources.GetObject("instrumentMenuReset.Image")));
        this.instrumentMenuReset.Name = "instrumentMenuReset";
        this.instrumentMenuReset.Size = new System.Drawing.Size(181, 22);
        this.instrumentMenuReset.Text = "Reset Window Position";
        this.instrumentMenuReset.Click += new System.EventHandler(this.InstrumentMenuResetPosition);
        // 
        // instrumentMenuSepC
        // 
        this.instrumentMenuSepC.Name = "instrumentMenuSepC";
        this.instrumentMenuSepC.Size = new System.Drawing.Size(178, 6);
        // 
        // instrumentMenuExit
        // 
        this.instrumentMenuExit.Image = ((System.Drawing.Image)(resources.GetObject("instrumentMenuExit.Image")));
        this.instrumentMenuExit.Name = "instrumentMenuExit";
        this.instrumentMenuExit.Size = new System.Drawing.Size(181, 22);
        this.instrumentMenuExit.Text = "Close Instrument";
        this.instrumentMenuExit.ToolTipText = "Close this instrument display.";
        this.instrumentMenuExit.Click += new System.EventHandler(this.InstrumentMenuExit);
        // 
        // dataTimer
        // 
        this.dataTimer.Tick += new System.EventHandler(this.DataTick);
        // 
        // valueTimer
        // 
        this.valueTimer.Interval = 50;
        this.valueTimer.Tick += new System.EventHandler(this.ValueTimer);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkSlateGray;
        this.ClientSize = new System.Drawing.Size(164, 144);
        this.ControlBox = false;
        this.Controls.Add(this.instrument);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Instrument";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
        this.Deactivate += new System.EventHandler(this.Instrument_Deactivate);
        this.Load += new System.EventHandler(this.Instrument_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Instrument_KeyDown);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Instrument_MouseDown);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Instrument_MouseUp);
        this.instrumentMenu.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
