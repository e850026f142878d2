/*
 * Shows one engine value as a needle on a borderless, always-on-top dial. One timer samples shared
 * engine data, and a second 50 ms timer moves the needle toward each sample in equal steps. Load
 * reads the dial scale and colour bands from the instrument INI (initSettings), then restores
 * position, lock and zoom (readINI), and prepares the engine data source before either timer
 * starts. The data tick sets a step count and step size that the adjust tick uses up. Each step
 * re-colours the LEDs and the display through flashCalc.
 */
using System;
using System.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation;
using MemoryMap;
using Utility;


/// <summary>
/// One form holds all state: band limits written by initSettings and read by flashCalc, and
/// StepCounter/StepValue written by the data tick and consumed by the adjust tick.
/// </summary>
public sealed class MainForm : Form
{

    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
    [DllImport("user32.dll")]
    public static extern bool ReleaseCapture();

    /// <summary>
    /// Element 0 is the program path, so the 12-entry threshold in the constructor counts it.
    /// </summary>
    public string[] commandLineArgs = Environment.GetCommandLineArgs();

    /// <summary>
    /// Blocks dragging and zooming, and is persisted under Position/locked.
    /// </summary>
    bool locked = false;

    PerpetuumSoft.Instrumentation.Model.Slider sliderIndicatorValue;
    PerpetuumSoft.Instrumentation.Model.Rectangle rectLedGreen;
    PerpetuumSoft.Instrumentation.Model.Rectangle rectLedAmber;
    PerpetuumSoft.Instrumentation.Model.Label textDisplay;

    /// <summary>
    /// When true, the first mark band is widened to run from zero up to the mark (see
    /// initSettings).
    /// </summary>
    Boolean FlashLow = false;
    /// <summary>
    /// Multiplier on the base 164x144 size; 1.0 is original size.
    /// </summary>
    double ScaleZoom = 1.00f;

    /// <summary>
    /// Band limits checked by flashCalc; a band counts only when its high limit is greater than its
    /// low limit, so 0/0 disables it.
    /// </summary>
    double Mark1BandLow = 0;
    double YellowBandLow = 0;

    Boolean flashing = false;

    double YellowBandHigh = 0;
    double Mark1BandHigh = 0;

    double Mark2BandLow = 0;
    double RedBandLow = 0;
    
    double RedBandHigh = 0;
    double Mark2BandHigh = 0;

    string engine = "1";
    string parameter = "RPM";
    /// <summary>
    /// Number of 50 ms adjust ticks used to move the needle to each new sample.
    /// </summary>
    int AdjustValue = InstrumentSettings.defaultStepping;
    double StepValue = 0;
    int StepCounter = 0;

    /// <summary>
    /// Passed to EFISUtils.SetVisible together with the two Show flags to decide visibility.
    /// </summary>
    int engine1 = 1;
    int engine2 = 1;

    bool ShowInstrument = false;
    bool ShowInstrumentWhenInSim = true;

    private System.ComponentModel.IContainer components;
    private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget indicatorWidget_DualRedLine;
    private System.Windows.Forms.Timer timerDataRead;
    private System.Windows.Forms.Timer timerAdjustValues;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem menuItemSettings;
    private System.Windows.Forms.ToolStripMenuItem menuItemLock;
    private System.Windows.Forms.ToolStripSeparator menuSeparator1;
    private System.Windows.Forms.ToolStripMenuItem menuItemOriginalSize;
    private System.Windows.Forms.ToolStripSeparator menuSeparator2;
    private System.Windows.Forms.ToolStripMenuItem menuItemClose;
    
    // Constructor
    public MainForm()
    {
        InitializeComponent();

        // With enough arguments the instrument is hosted: the arguments are parsed, and the INI
        // path is built from panel name and instrument number, so panel "Left" with number 2 gives
        // dataFilePath\Left_Gauge_2.ini.
        if (commandLineArgs.Length >= 12)
        {

            StartUp.parseCommandLine(commandLineArgs);

            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + @"\" + InstrumentSettings.panelName + @"_Gauge_" + InstrumentSettings.instrumentNumber + ".ini";

            // A hosted instance loses its Close item and the separator above it.
            menuItemClose.Visible = false;
            menuSeparator2.Visible = false;

            if (InstrumentSettings.lockInstrument)
            {
                indicatorWidget_DualRedLine.ContextMenu = null;
            }
        }
        else
        {

            // Without arguments the form runs standalone against Example.ini.
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + @"\Example.ini";

        }

        // 600000 ms is ten minutes; after that, EndApplication stops data reads and hides the
        // dial. The timer keeps ticking, but repeating EndApplication changes nothing further.
        if (!InstrumentSettings.instrumentLicensed)
        {
            System.Windows.Forms.Timer tmrExpired = new System.Windows.Forms.Timer();
            tmrExpired.Tick += new EventHandler(EndApplication);
            tmrExpired.Interval = 600000;
            tmrExpired.Enabled = true;
        }

        // Wheel events on the dial feed the same zoom path as the keypad keys.
        indicatorWidget_DualRedLine.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseWheel);

    }

    private void EndApplication(Object myObject, EventArgs myEventArgs)
    {
        timerDataRead.Enabled = false;
        indicatorWidget_DualRedLine.Visible = false;
    }

    private void applyScale(double factor)
    {
        // The form and the widget share one size, so the transparent form never shows beyond the
        // dial; factor 1.5 gives 246x216.
        this.Size = new Size((int)Math.Round(164 * factor), (int)Math.Round(144 * factor));
        indicatorWidget_DualRedLine.Size = this.Size;
        indicatorWidget_DualRedLine.ZoomScale = factor;
    }

    private void MainForm_MouseWheel(object sender, MouseEventArgs e)
    {
        if (!locked)
        {
            // One wheel notch (Delta 120) gives 120/1000/16 = 0.0075, the same step as the keypad
            // keys; a negative Delta shrinks. Nothing bounds ScaleZoom here.
            double value = e.Delta / 1000.0 / 16;
            ScaleZoom += value;
            applyScale(ScaleZoom);
            this.saveINI();
        }
    }

    private void MainForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (locked)
            return;
        // Keys other than Add and Subtract leave value at 0, yet the scale is still reapplied and
        // saved.
        double value = 0;

        if (e.KeyCode == Keys.Add)
            value = 0.0075;
        else if (e.KeyCode == Keys.Subtract)
            value = -0.0075;

        ScaleZoom += value;
        applyScale(ScaleZoom);
        this.saveINI();
    }

    private void saveINI()
    {
        Screen screen = Screen.FromControl(this);
        // The screen index plus an offset from that screen's origin lets readINI restore the
        // position on the same monitor.
        int screenNumber = Array.IndexOf(Screen.AllScreens, screen);
        int formX = screen.Bounds.X;
        int formY = screen.Bounds.Y;
        // A form at X 2020 on a screen whose bounds start at 1920 is stored as Left 100.
        int left = Location.X - formX;
        int top = Location.Y - formY;
        IniFiles.WriteInstrumentIni("Position", "screen", screenNumber.ToString());
        IniFiles.WriteInstrumentIni("Position", "Left", left.ToString());
        IniFiles.WriteInstrumentIni("Position", "Top", top.ToString());
        IniFiles.WriteInstrumentIni("Position", "locked", menuItemLock.Checked.ToString());
        IniFiles.WriteInstrumentIni("settings", "scale", ScaleZoom.ToString());
    }

    private void readINI()
    {
        // The whole position block is gated on the Left key; without it only the current zoom is
        // applied.
        if (IniFiles.ReadInstrumentIni("Position", "Left") != null)
        {
            int screenNum = 0;
            if (IniFiles.ReadInstrumentIni("Position", "screen") != null)
            {
                screenNum = Int32.Parse(IniFiles.ReadInstrumentIni("Position", "screen"));
            }
            // A saved index beyond the current monitor count falls back to the first entry in
            // AllScreens.
            if (screenNum > Screen.AllScreens.Count() - 1)
            {
                screenNum = 0;
            }
            Screen screen = Screen.AllScreens[screenNum];
            int formX = screen.Bounds.X;
            int formY = screen.Bounds.Y;
            // Saved offsets are added back to the chosen screen's origin; Top is parsed whenever
            // Left exists.
            int x = Int32.Parse(IniFiles.ReadInstrumentIni("Position", "Left")) + formX;
            int y = Int32.Parse(IniFiles.ReadInstrumentIni("Position", "Top")) + formY;
            this.Location = new Point(x, y);
            if (IniFiles.ReadInstrumentIni("Position", "locked") != null)
            {
                // lockInstrument forces the lock on even if the saved value is false; Load applies
                // it again afterwards.
                locked = Boolean.Parse(IniFiles.ReadInstrumentIni("Position", "locked")) || InstrumentSettings.lockInstrument;
            }
            else
            {
                locked = false;
            }
            menuItemLock.Checked = locked;
            if (IniFiles.ReadInstrumentIni("settings", "scale") != null)
            {
                ScaleZoom = Double.Parse(IniFiles.ReadInstrumentIni("settings", "scale"));
            }
        }
        // Runs in both branches, so the size always matches ScaleZoom after loading.
        applyScale(ScaleZoom);
    }

    private void initSettings()
    {

        // Parts of the dial design are found by name; a name missing from the design yields null
        // through the as cast.
        PerpetuumSoft.Instrumentation.Model.Scale indicatorScale = indicatorWidget_DualRedLine.Instrument.GetObject("Scale") as PerpetuumSoft.Instrumentation.Model.Scale;

        PerpetuumSoft.Instrumentation.Model.RingSector arcGreen = indicatorWidget_DualRedLine.Instrument.GetObject("ArcGreen") as PerpetuumSoft.Instrumentation.Model.RingSector;
        PerpetuumSoft.Instrumentation.Model.RingSector arcYellow = indicatorWidget_DualRedLine.Instrument.GetObject("ArcYellow") as PerpetuumSoft.Instrumentation.Model.RingSector;
        PerpetuumSoft.Instrumentation.Model.RingSector arcRed = indicatorWidget_DualRedLine.Instrument.GetObject("ArcRed") as PerpetuumSoft.Instrumentation.Model.RingSector;

        PerpetuumSoft.Instrumentation.Model.RingSector arcMark1 = indicatorWidget_DualRedLine.Instrument.GetObject("RedValue1") as PerpetuumSoft.Instrumentation.Model.RingSector;
        PerpetuumSoft.Instrumentation.Model.RingSector arcMark2 = indicatorWidget_DualRedLine.Instrument.GetObject("RedValue2") as PerpetuumSoft.Instrumentation.Model.RingSector;

        PerpetuumSoft.Instrumentation.Model.Label txtUnits = indicatorWidget_DualRedLine.Instrument.GetObject("Units") as PerpetuumSoft.Instrumentation.Model.Label;

        PerpetuumSoft.Instrumentation.Model.Ticks ticks = indicatorWidget_DualRedLine.Instrument.GetObject("Ticks") as PerpetuumSoft.Instrumentation.Model.Ticks;

        PerpetuumSoft.Instrumentation.Model.ScaleLabels labels = indicatorWidget_DualRedLine.Instrument.GetObject("ScaleLabels") as PerpetuumSoft.Instrumentation.Model.ScaleLabels;


        // Configure from settings
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strEngineName) != null)
        {
            // Every setting below follows one pattern: a missing key takes the value in its else
            // branch, and a present but malformed value throws from Convert or Parse.
            engine = IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strEngineName);
        }
        else
        {
            engine = "1";
        }
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strParameterName) != null)
        {
            parameter = IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strParameterName);
        }
        else
        {
            parameter = "RPM";
        }
        // The units caption shows the parameter name itself.
        txtUnits.Text = parameter;
        double maximum;
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strMeterMaxVal) != null)
        {
            maximum = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strMeterMaxVal));
        }
        else
        {
            maximum = 3500;
        }
        indicatorScale.Maximum = maximum;

        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strMinorStep) != null)
        {
            ticks.Step = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strMinorStep));
        }
        else
        {
            ticks.Step = 1000;
        }
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strMinorDiv) != null)
        {
            ticks.SubDivisions = Convert.ToInt32(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strMinorDiv));
        }
        else
        {
            ticks.SubDivisions = 10;
        }
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strMajorStep) != null)
        {
            labels.Step = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strMajorStep));
        }
        else
        {
            labels.Step = 1000;
        }
        double GreenArcStart;
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strGreenArcStart) != null)
        {
            GreenArcStart = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strGreenArcStart));
        }
        else
        {
            GreenArcStart = 2000;
        }
        double GreenArcEnd;
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strGreenArcEnd) != null)
        {
            GreenArcEnd = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strGreenArcEnd));
        }
        else
        {
            GreenArcEnd = 2400;
        }
        double YellowArcStart;
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strYellowArcStart) != null)
        {
            YellowArcStart = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strYellowArcStart));
            // Yellow and red arc limits are also kept in fields as flashCalc band limits.
            YellowBandLow = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strYellowArcStart));
        }
        else
        {
            YellowArcStart = 2400;
            YellowBandLow = 2400;
        }
        double YellowArcEnd;
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strYellowArcEnd) != null)
        {
            YellowArcEnd = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strYellowArcEnd));
            YellowBandHigh = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strYellowArcEnd));
        }
        else
        {
            YellowArcEnd = 2700;
            YellowBandHigh = 2700;
        }
        double RedArcStart;
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strRedArcStart) != null)
        {
            RedArcStart = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strRedArcStart));
            RedBandLow = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strRedArcStart));
        }
        else
        {
            // With both red defaults at 0 the red arc has zero sweep and its band stays empty.
            RedArcStart = 0;
            RedBandLow = 0;
        }
        double RedArcEnd;
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strRedArcEnd) != null)
        {
            RedArcEnd = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strRedArcEnd));
            RedBandHigh = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strRedArcEnd));
        }
        else
        {
            RedArcEnd = 0;
            RedBandHigh = 0;
        }

        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strDualRedArcStart) != null)
        {
            // The value under the strDualRedArcStart key is read as a boolean.
            FlashLow = Convert.ToBoolean(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strDualRedArcStart));
        }
        else
        {
            FlashLow = true;
        }

        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strAutoFlash) != null)
        {
            flashing = Convert.ToBoolean(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strAutoFlash));
        }
        else
        {
            flashing = true;
        }

        double OffsetFromRedArc;
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strOffsetFromRedArc) != null)
        {
            // A first mark below 3 gives band [0, mark+3]; otherwise [mark-3, mark], so 1800 gives
            // [1797, 1800].
            if (Double.Parse(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strOffsetFromRedArc)) < 3)
            {
                Mark1BandLow = 0;
                Mark1BandHigh = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strOffsetFromRedArc)) + 3;
            }
            else
            {
                Mark1BandLow = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strOffsetFromRedArc)) - 3;
                Mark1BandHigh = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strOffsetFromRedArc));
            }
            OffsetFromRedArc = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strOffsetFromRedArc));
        }
        else
        {
            // The default first band is low 2000 and high 0, which stays empty unless the FlashLow
            // step below rewrites it.
            Mark1BandLow = 2000;
            OffsetFromRedArc = 2000;
            Mark1BandHigh = 0;
        }

        double OffsetFromRedValue;
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strOffsetFromRedValue) != null)
        {
            // The second mark band starts at the mark and spans 3 units upward, so 2700 gives
            // [2700, 2703].
            Mark2BandLow = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strOffsetFromRedValue));
            Mark2BandHigh = Mark2BandLow + 3;
            OffsetFromRedValue = Convert.ToDouble(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strOffsetFromRedValue));
        }
        else
        {
            Mark2BandLow = 2700;
            OffsetFromRedValue = 2700;
            Mark2BandHigh = 3500;
        }

        // With FlashLow, the band becomes [0, old low]: a mark of 1800 goes [1797, 1800] to [0,
        // 1797], and the defaults become [0, 2000].
        if (OffsetFromRedArc > 0 && FlashLow)
        {
            Mark1BandHigh = Mark1BandLow;
            Mark1BandLow = 0;
        }
        // With flashing, the second band runs from the mark to the scale maximum, for example
        // [2700, 3500] with the defaults.
        if (OffsetFromRedValue > 0 && flashing)
        {
            Mark2BandHigh = maximum;
        }
        // Values map onto a 220-degree sweep starting at 140 degrees. With maximum 3500, one unit
        // is about 0.0629 degrees, so green 2000–2400 starts near 265.7 degrees and sweeps about
        // 25.1.
        double arcScale = 220 / maximum;

        arcGreen.StartAngle = (arcScale * GreenArcStart) + 140;
        arcGreen.SweepAngle = arcScale * (GreenArcEnd - GreenArcStart);
        arcYellow.StartAngle = (arcScale * YellowArcStart) + 140;
        arcYellow.SweepAngle = arcScale * (YellowArcEnd - YellowArcStart);
        arcRed.StartAngle = (arcScale * RedArcStart) + 140;
        arcRed.SweepAngle = arcScale * (RedArcEnd - RedArcStart);

        // A mark draws as a fixed 4-degree sector; a mark at or below zero hides it and zeroes its
        // band so flashCalc ignores it.
        if (OffsetFromRedArc > 0)
        {
            arcMark1.StartAngle = (arcScale * OffsetFromRedArc) + 140;
            arcMark1.SweepAngle = 4;
            arcMark1.Visible = true;
        }
        else
        {
            Mark1BandHigh = 0;
            Mark1BandLow = 0;
            arcMark1.Visible = false;
        }

        if (OffsetFromRedValue > 0)
        {
            arcMark2.StartAngle = (arcScale * OffsetFromRedValue) + 140;
            arcMark2.SweepAngle = 4;
            arcMark2.Visible = true;
        }
        else
        {
            Mark2BandHigh = 0;
            Mark2BandLow = 0;
            arcMark2.Visible = false;
        }

        // Engine selectors and show flags are only stored here; the data tick passes them to
        // EFISUtils.SetVisible.
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strShowEngine1) != null)
        {
            engine1 = Convert.ToInt32(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strShowEngine1));
        }
        else
        {
            engine1 = 1;
        }
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strShowEngine2) != null)
        {
            engine2 = Convert.ToInt32(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strShowEngine2));
        }
        else
        {
            engine2 = 1;
        }
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strShowInstrumenmt) != null)
        {
            ShowInstrument = Convert.ToBoolean(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strShowInstrumenmt));
        }
        else
        {
            ShowInstrument = false;
        }
        if (IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strShowWhenInSimulation) != null)
        {
            ShowInstrumentWhenInSim = Convert.ToBoolean(IniFiles.ReadInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strShowWhenInSimulation));
        }
        else
        {
            ShowInstrumentWhenInSim = true;
        }

        // Trigger recalculating of the instrument
        indicatorWidget_DualRedLine.Instrument.Recalculate();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {

        // These four parts are fetched once because the ticks and flashCalc use them on every
        // update.
        sliderIndicatorValue = indicatorWidget_DualRedLine.Instrument.GetObject("indValue") as PerpetuumSoft.Instrumentation.Model.Slider;
        rectLedGreen = indicatorWidget_DualRedLine.Instrument.GetObject("LED_Green") as PerpetuumSoft.Instrumentation.Model.Rectangle;
        rectLedAmber = indicatorWidget_DualRedLine.Instrument.GetObject("LED_Amber") as PerpetuumSoft.Instrumentation.Model.Rectangle;
        textDisplay = indicatorWidget_DualRedLine.Instrument.GetObject("Display") as PerpetuumSoft.Instrumentation.Model.Label;

        // initSettings must run before the ticks so band limits and engine/parameter are set.
        // readINI follows so the lock and zoom restored from the INI apply to the configured dial.
        initSettings();
        readINI();
        initEngineData();

        // The host lock overrides whatever readINI restored and removes the context menu.
        if (InstrumentSettings.lockInstrument)
        {
            indicatorWidget_DualRedLine.ContextMenuStrip = null;
            locked = true;
            menuItemLock.Checked = locked;
        }

        // Both timers start only after the engine data is prepared, since the data tick reads it
        // straight away.
        timerAdjustValues.Enabled = true;
        timerDataRead.Interval = InstrumentSettings.valueReadInterval;
        timerDataRead.Enabled = true;

    }

    private void initEngineData()
    {
        // Must complete before timerDataRead is enabled, because each tick calls EngineData.read.
        EngineData.openOrCreate();
        EngineData.initialize();
        EFISUtils.initialize();
    }

    private void MainForm_MouseDown(object sender, MouseEventArgs e)
    {
        if (indicatorWidget_DualRedLine.Visible && e.Button == MouseButtons.Left)
        {
            // When locked is true, which mirrors the checked "Lock position" item, dragging is
            // refused and only the cursor changes.
            if (locked == true)
            {
                Cursor.Current = Cursors.No;
                return;
            }
            Cursor.Current = Cursors.Hand;
            // Releasing capture and sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows drag the
            // borderless form as if by its title bar.
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x2, 0);
        }
    }

    private void MainForm_Deactivate(object sender, EventArgs e)
    {
        // Losing focus, for example after a drag, writes position, lock and zoom.
        saveINI();
    }

    private String doubleToString(Double value)
    {
        return value.ToString();
    }

    private void MainForm_MouseUp(object sender, MouseEventArgs e)
    {
        this.Cursor = Cursors.Default;
    }

    private void menuItemLock_Click(object sender, EventArgs e)
    {
        // With CheckOnClick the item's Checked state is toggled before Click fires, so the new
        // state is saved and mirrored.
        IniFiles.WriteInstrumentIni("Position", "locked", menuItemLock.Checked.ToString());
        locked = menuItemLock.Checked;
    }

    private void menuItemOriginalSize_Click(object sender, EventArgs e)
    {
        // The reset size is not saved here; the next saveINI call stores it.
        ScaleZoom = 1;
        applyScale(ScaleZoom);
    }

    private void menuItemClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void flashCalc(double value)
    {
        // Mark bands are checked first and take priority: a value in one shows the green LED and a
        // red display. Otherwise the yellow or red band shows amber and gold, and anything else
        // gives lime green. Limits are inclusive, so with the defaults 2700 falls in both yellow
        // and the second mark band, and the mark band wins.
        if ((Mark1BandHigh > Mark1BandLow && (value >= Mark1BandLow) && (value <= Mark1BandHigh)) || (Mark2BandHigh > Mark2BandLow && (value >= Mark2BandLow) && (value <= Mark2BandHigh)))
        {
            rectLedGreen.Visible = true;
            rectLedAmber.Visible = false;
            textDisplay.Fill = new PerpetuumSoft.Framework.Drawing.SolidFill(Color.Red);
        }
        else if ((YellowBandHigh > YellowBandLow && (value >= YellowBandLow) && (value <= YellowBandHigh)) || (RedBandHigh > RedBandLow && (value >= RedBandLow) && (value <= RedBandHigh)))
        {
            rectLedAmber.Visible = true;
            rectLedGreen.Visible = false;
            textDisplay.Fill = new PerpetuumSoft.Framework.Drawing.SolidFill(Color.Gold);
        }
        else
        {
            rectLedGreen.Visible = false;
            rectLedAmber.Visible = false;
            textDisplay.Fill = new PerpetuumSoft.Framework.Drawing.SolidFill(Color.LimeGreen);
        }

    }

    private void timerDataRead_Tick(object sender, EventArgs e)
    {
        try
        {
            // Each sample restarts the needle ramp from wherever the needle is now.
            EngineData.read();
            Double pointerValue = 0;
            Double indicatorValue = sliderIndicatorValue.Value;

            // Engine "1" to "4" with RPM or EGT selects a source field; any other combination
            // leaves pointerValue at 0, so the needle ramps to zero.
            if (engine == "1" && parameter == "RPM")
            {
                pointerValue = EngineData.data.RPMProp1;
            }
            else if (engine == "1" && parameter == "EGT")
            {
                pointerValue = EngineData.data.RPMEngine1;
            }
            if (engine == "2" && parameter == "RPM")
            {
                pointerValue = EngineData.data.RPMProp2;
            }
            else if (engine == "2" && parameter == "EGT")
            {
                pointerValue = EngineData.data.RPMEngine2;
            }
            if (engine == "3" && parameter == "RPM")
            {
                pointerValue = EngineData.data.RPMProp3;
            }
            else if (engine == "3" && parameter == "EGT")
            {
                pointerValue = EngineData.data.RPMEngine3;
            }
            if (engine == "4" && parameter == "RPM")
            {
                pointerValue = EngineData.data.RPMProp4;
            }
            else if (engine == "4" && parameter == "EGT")
            {
                pointerValue = EngineData.data.RPMEngine4;
            }

            // Moving from 2000 to 2400 with AdjustValue 10 gives StepValue 40, used up over ten 50
            // ms adjust ticks (500 ms).
            if (pointerValue != indicatorValue)
            {
                StepCounter = AdjustValue;
                StepValue = ((pointerValue - indicatorValue) / StepCounter);
            }
            else
            {
                StepCounter = 0;
                StepValue = 0;
            }

            // Only a change in visibility touches the widget, and becoming visible also raises the
            // form above other windows.
            bool showInstrument = EFISUtils.SetVisible(ShowInstrument, ShowInstrumentWhenInSim, engine1, engine2);

            if (indicatorWidget_DualRedLine.Visible != showInstrument)
            {
                indicatorWidget_DualRedLine.Visible = showInstrument;
                if (indicatorWidget_DualRedLine.Visible)
                {
                    BringToFront();
                }
            }
        }
        catch
        { }

    }

    private void timerAdjustValues_Tick(object sender, EventArgs e)
    {
        // The needle moves only while steps remain, and flashCalc runs on every step, so the LED
        // colours track the needle and not the raw sample.
        if (StepCounter > 0)
        {
            sliderIndicatorValue.Value = sliderIndicatorValue.Value + StepValue;

            flashCalc(sliderIndicatorValue.Value);
            StepCounter--;
        }
    }

    private void contextMenuStrip_Opening(object sender, EventArgs e)
    {
        // Original size is disabled while the position is locked.
        menuItemOriginalSize.Enabled = !menuItemLock.Checked;
    }

    private void menuItemSettings_Click(object sender, EventArgs e)
    {
        // The dialog is modal, so initSettings reruns only after it closes and reloads every
        // scale, band and selector setting from the INI.
        InstrumentSettingsForm frmDialogue = new InstrumentSettingsForm();
        frmDialogue.ShowDialog();
        frmDialogue.Dispose();

        initSettings();
    }

    /// <summary>
    /// Both timers and the context menu were created with the components container, so disposing it
    /// releases them.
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
    /// The form's background colour equals its TransparencyKey, so only the dial is visible. The
    /// form is borderless, topmost and kept out of the taskbar, and the dial's mouse and key events
    /// are routed to the same handlers as the form's.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.indicatorWidget_DualRedLine = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
        this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemLock = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.menuItemOriginalSize = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
        this.timerDataRead = new System.Windows.Forms.Timer(this.components);
        this.timerAdjustValues = new System.Windows.Forms.Timer(this.components);
        this.contextMenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // indicatorWidget_DualRedLine
        // 
        this.indicatorWidget_DualRedLine.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.indicatorWidget_DualRedLine.ContextMenuStrip = this.contextMenuStrip;
        this.indicatorWidget_DualRedLine.Cursor = System.Windows.Forms.Cursors.Default;
        this.indicatorWidget_DualRedLine.HideFocusRectangle = true;
        this.indicatorWidget_DualRedLine.InstrumentationStream = resources.GetString("indicatorWidget_DualRedLine.InstrumentationStream");
        this.indicatorWidget_DualRedLine.Location = new System.Drawing.Point(0, 0);
        this.indicatorWidget_DualRedLine.Maximum = 0D;
        this.indicatorWidget_DualRedLine.Minimum = 0D;
        this.indicatorWidget_DualRedLine.Name = "indicatorWidget_DualRedLine";
        this.indicatorWidget_DualRedLine.Size = new System.Drawing.Size(164, 144);
        this.indicatorWidget_DualRedLine.TabIndex = 1;
        this.indicatorWidget_DualRedLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
        this.indicatorWidget_DualRedLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
        this.indicatorWidget_DualRedLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
        // 
        // contextMenuStrip
        // 
        this.contextMenuStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuItemSettings,
        this.menuItemLock,
        this.menuSeparator1,
        this.menuItemOriginalSize,
        this.menuSeparator2,
        this.menuItemClose});
        this.contextMenuStrip.Name = "contextMenuStrip";
        this.contextMenuStrip.Size = new System.Drawing.Size(182, 104);
        this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
        // 
        // menuItemSettings
        // 
        this.menuItemSettings.Image = ((System.Drawing.Image)(resources.GetObject("menuItemSettings.Image")));
        this.menuItemSettings.Name = "menuItemSettings";
        this.menuItemSettings.Size = new System.Drawing.Size(181, 22);
        this.menuItemSettings.Text = "Settings";
        this.menuItemSettings.ToolTipText = "Change the instrument settings";
        this.menuItemSettings.Click += new System.EventHandler(this.menuItemSettings_Click);
        // 
        // menuItemLock
        // 
        this.menuItemLock.CheckOnClick = true;
        this.menuItemLock.Image = ((System.Drawing.Image)(resources.GetObject("menuItem1.Image")));
        this.menuItemLock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.menuItemLock.Name = "menuItem1";
        this.menuItemLock.Size = new System.Drawing.Size(181, 22);
        this.menuItemLock.Text = "Lock position";
        this.menuItemLock.ToolTipText = "Lock the instrument in place";
        this.menuItemLock.Click += new System.EventHandler(this.menuItemLock_Click);
        // 
        // menuSeparator1
        // 
        this.menuSeparator1.Name = "menuSeparator1";
        this.menuSeparator1.Size = new System.Drawing.Size(178, 6);
        // 
        // menuItemOriginalSize
        // 
        this.menuItemOriginalSize.Image = ((System.Drawing.Image)(resources.GetObject("menuItem4.Image")));
        this.menuItemOriginalSize.Name = "menuItem4";
        this.menuItemOriginalSize.Size = new System.Drawing.Size(181, 22);
        this.menuItemOriginalSize.Text = "Original size";
        this.menuItemOriginalSize.Click += new System.EventHandler(this.menuItemOriginalSize_Click);
        // 
        // menuSeparator2
        // 
        this.menuSeparator2.Name = "menuSeparator2";
        this.menuSeparator2.Size = new System.Drawing.Size(178, 6);
        // 
        // menuItemClose
        // 
        this.menuItemClose.Image = ((System.Drawing.Image)(resources.GetObject("menuItem5.Image")));
        this.menuItemClose.Name = "menuItem5";
        this.menuItemClose.Size = new System.Drawing.Size(181, 22);
        this.menuItemClose.Text = "Close";
        this.menuItemClose.ToolTipText = "Close the instrument";
        this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
        // 
        // timerDataRead
        // 
        this.timerDataRead.Tick += new System.EventHandler(this.timerDataRead_Tick);
        // 
        // timerAdjustValues
        // 
        this.timerAdjustValues.Interval = 50;
        this.timerAdjustValues.Tick += new System.EventHandler(this.timerAdjustValues_Tick);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkSlateGray;
        this.ClientSize = new System.Drawing.Size(164, 144);
        this.ControlBox = false;
        this.Controls.Add(this.indicatorWidget_DualRedLine);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MainForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
        this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
        this.contextMenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
