/*
 * Draws a borderless, always-on-top gauge whose two sliders follow two fuel tank readings taken
 * from shared memory maps. Form_Load fetches the sliders, loads the tank, units and visibility
 * settings and the saved screen position and zoom from the instrument ini, opens the maps and
 * starts two timers. Each read tick converts the chosen tank quantities into the chosen units and
 * gives each needle a step and a tick count. The 50 ms animation tick then walks each needle
 * toward its target. Mouse, keys and a context menu drive zoom, dragging and locking, which are
 * written back to the ini, and command-line arguments choose the ini file and can force a lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using Utility;
using MemoryMap;

public sealed class FuelIndicatorForm : Form
{
    /// <summary>
    /// When true, wheel and key zooming and dragging are refused. LoadLocation, Form_Load and
    /// LockMenuItem_Click set it, and each keeps lockMenuItem.Checked equal to it.
    /// </summary>
    private bool isLocked;
    /// <summary>
    /// The needle for the upper tank setting. It is fetched by name in Form_Load and is null until
    /// then, so LoadSettings and the timers cannot use it earlier.
    /// </summary>
    private Slider leftFuelSlider;
    /// <summary>
    /// The needle for the lower tank setting, fetched together with the left one.
    /// </summary>
    private Slider rightFuelSlider;
    /// <summary>
    /// Passed with autopilotMode and the two event numbers to EFISUtils.SetVisible on every read.
    /// It is false when its ini key is missing.
    /// </summary>
    private bool autopilotInSim;
    /// <summary>
    /// The amount added to the left slider on each animation tick. ReadTimer_Tick sets it as the
    /// distance to the new reading divided by stepping.
    /// </summary>
    private double leftStep;
    /// <summary>
    /// Animation ticks still owed to the left needle. Zero means the needle is at rest, and
    /// AnimationTimer_Tick skips it.
    /// </summary>
    private int leftStepsRemaining;
    /// <summary>
    /// Counterparts of leftStep and leftStepsRemaining for the right needle, which follows the
    /// lower tank.
    /// </summary>
    private double rightStep;
    private int rightStepsRemaining;

    /// <summary>
    /// Called only from Instrument_MouseDown, together with ReleaseCapture, when an unlocked
    /// instrument is dragged.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern bool ReleaseCapture();

    /// <summary>
    /// Read in the constructor. Environment.GetCommandLineArgs puts the program itself in element
    /// 0, so the 12-argument test counts that element too.
    /// </summary>
    public string[] commandLineArgs = Environment.GetCommandLineArgs();

    /// <summary>
    /// A zoom of 1 is the base size of 244 by 112. The wheel, the plus and minus keys and Reset
    /// Zoom change it, and it is saved under PanelZoom.
    /// </summary>
    private double zoomFactor = 1;

    /// <summary>
    /// With this default the left needle reads FuelQty1, and it stays in use until LoadSettings
    /// finds a TankUpper key.
    /// </summary>
    private string upperTank = "AVIATION_FUEL_QUANTITY_UNITS_2";

    /// <summary>
    /// UNITS_1 is what LoadSettings treats as no tank, so without a TankLower key the right needle
    /// is hidden.
    /// </summary>
    private string lowerTank = "AVIATION_FUEL_QUANTITY_UNITS_1";

    /// <summary>
    /// ReadTimer_Tick compares this against exactly three strings. Any other value matches no
    /// branch, and both needles head to zero.
    /// </summary>
    private string units = "LB_GALLONS";

    /// <summary>
    /// This value and event2 default to 1 and are used only as arguments to EFISUtils.SetVisible.
    /// </summary>
    private int event1 = 1;

    private int event2 = 1;

    private bool autopilotMode = true;

    /// <summary>
    /// The number of 50 ms ticks a needle takes to reach a new reading. No method here changes it,
    /// and ReadTimer_Tick divides by it.
    /// </summary>
    private int stepping = InstrumentSettings.defaultStepping;

    /// <summary>
    /// Used only under MSFS with LB_GALLONS. For example, a reading of 100 becomes about 36.5.
    /// </summary>
    private double msfsPoundsFactor = 0.36496350169181824;

    /// <summary>
    /// Used only under MSFS with KG_LITERS. For example, a reading of 100 becomes about 220.5.
    /// </summary>
    private double msfsKilogramsFactor = 2.2049999237060547;

    /// <summary>
    /// Used only when the simulator is not MSFS and the units are K_GALLONS. For example, a reading
    /// of 100 becomes about 273.6.
    /// </summary>
    private double gallonsFactor = 2.736363649368286;

    /// <summary>
    /// Used only when the simulator is not MSFS and the units are KG_LITERS. For example, a reading
    /// of 100 becomes about 602.
    /// </summary>
    private double litersFactor = 6.019999980926514;

    /// <summary>
    /// Owns both timers and the context menu, which are created against it in InitializeComponent
    /// and released by Dispose.
    /// </summary>
    private IContainer components;

    private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget indicatorWidget;
    /// <summary>
    /// Its interval is set in Form_Load from valueReadInterval, and LicenseTimer_Tick turns it off.
    /// </summary>
    private Timer readTimer;
    /// <summary>
    /// Fixed at 50 ms and started in Form_Load. It only moves the needles and reads nothing itself.
    /// </summary>
    private Timer animationTimer;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem configMenuItem;
    private ToolStripMenuItem lockMenuItem;
    private ToolStripSeparator separator1;
    private ToolStripMenuItem resetZoomMenuItem;
    private ToolStripSeparator separator2;
    private ToolStripMenuItem closeMenuItem;

    public FuelIndicatorForm()
    {
        // Must run first, because the widget, the menu items and the separators used below are all
        // created inside it.
        this.InitializeComponent();

        // With 12 or more arguments the form was started by a panel host. The ini file is then
        // specific to that panel and instrument number, and the Close item is hidden along with
        // its separator.
        if (commandLineArgs.Length >= 12)
        {
            // The ini path and the lock test below both read InstrumentSettings after this call,
            // so it has to come first.
            StartUp.parseCommandLine(commandLineArgs);
            // For example, panel name A and instrument number 3 give the file name PA_3.ini in the
            // data path.
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + "\\P" + InstrumentSettings.panelName + "_" + InstrumentSettings.instrumentNumber + ".ini";
            // The host owns the instrument's lifetime in this mode, so the menu offers no way to
            // close it. The separator is hidden too, so the menu does not end on a divider.
            this.closeMenuItem.Visible = false;
            this.separator2.Visible = false;
            if (InstrumentSettings.lockInstrument)
            {
                // This clears the widget's ContextMenu property. Form_Load later clears
                // ContextMenuStrip, which is the menu that InitializeComponent actually attaches.
                this.indicatorWidget.ContextMenu = null;
            }
        }
        else
        {
            // Both branches set the path in the constructor, which runs before the Load event.
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + ApplicationSettings.iniFileName;
        }

        // An unlicensed instrument gets a one-off timer that, after ten minutes, stops reading and
        // hides the widget.
        if (!InstrumentSettings.instrumentLicensed)
        {
            // The timer is a local and is not added to components. It stays enabled, so its
            // handler repeats every ten minutes.
            var timer = new System.Windows.Forms.Timer();
            timer.Tick += new EventHandler(this.LicenseTimer_Tick);
            timer.Interval = 600000; // 10 min
            timer.Enabled = true;
        }

        // The wheel handler is attached here in code, after InitializeComponent, rather than with
        // the other widget events.
        this.indicatorWidget.MouseWheel += new MouseEventHandler(this.Indicator_MouseWheel);

    }

    /// <summary>
    /// Later ticks repeat the same two assignments. Nothing in this form turns reading back on, so
    /// the widget stays hidden.
    /// </summary>
    private void LicenseTimer_Tick(object sender, EventArgs e)
    {
        this.readTimer.Enabled = false;
        this.indicatorWidget.Visible = false;
    }

    /// <summary>
    /// The base size is 244 by 112, and the widget is kept the same size as the form. For example,
    /// a zoom of 1.5 gives 366 by 168, with both results rounded to whole pixels.
    /// </summary>
    private void ApplyZoom(double zoom)
    {
        this.Size = new Size((int)Math.Round(244 * zoom), (int)Math.Round(112 * zoom));
        this.indicatorWidget.Size = this.Size;
        // ZoomScale makes the widget draw its contents at the same factor that the two sizes above
        // were scaled by.
        this.indicatorWidget.ZoomScale = zoom;
    }

    /// <summary>
    /// One standard wheel notch of 120 gives 120 / 1000 / 16 = 0.0075. That is the same increment
    /// the plus and minus keys use, so wheel and keyboard zoom in equal steps. Zooming is ignored
    /// while the instrument is locked.
    /// </summary>
    private void Indicator_MouseWheel(object sender, MouseEventArgs e)
    {
        if (!isLocked)
        {
            // A wheel turned toward the user gives a negative Delta, so one notch that way
            // subtracts 0.0075.
            var zoomChange = (double)e.Delta / 1000 / 16;
            zoomFactor = zoomFactor + zoomChange;
            ApplyZoom(zoomFactor);
            // Each notch is saved immediately, so the zoom survives a restart without waiting for
            // Deactivate.
            SaveLocation();
        }
    }

    /// <summary>
    /// Any other key adds zero, but the zoom is still reapplied and the location saved.
    /// </summary>
    private void Instrument_KeyDown(object sender, KeyEventArgs e)
    {
        if (isLocked)
            return;
        var zoomChange = 0.0;
        // Keys.Add and Keys.Subtract are the numeric keypad plus and minus, not the main keyboard
        // keys.
        if (e.KeyCode == Keys.Add)
        {
            zoomChange = 0.0075;
        }
        else if (e.KeyCode == Keys.Subtract)
        {
            zoomChange = -0.0075;
        }
        zoomFactor = zoomFactor + zoomChange;
        ApplyZoom(zoomFactor);
        SaveLocation();
    }

    /// <summary>
    /// The position is stored relative to the screen the form is on, together with that screen's
    /// index. This keeps the instrument on the same monitor even if the monitors are arranged
    /// differently on the desktop.
    /// </summary>
    private void SaveLocation()
    {
        // Screen.FromControl picks the monitor holding the largest part of the form, so a form
        // that spans two screens is stored against one of them.
        var screen = Screen.FromControl(this);
        int screenIndex = Array.IndexOf(Screen.AllScreens, screen);
        int X = screen.Bounds.X;
        int Y = screen.Bounds.Y;
        // For example, a form at X 2020 on a screen whose bounds start at 1920 stores an offset of
        // 100.
        int screenLocationX = this.Location.X - X;
        int screenLocationY = this.Location.Y - Y;
        IniFiles.WriteInstrumentIni("PanelLocation", "PanelScrel", screenIndex.ToString());
        IniFiles.WriteInstrumentIni("PanelLocation", "PanelXPosl", screenLocationX.ToString());
        IniFiles.WriteInstrumentIni("PanelLocation", "PanelYPosl", screenLocationY.ToString());
        // The lock is taken from the menu check, not from isLocked. The two stay equal because
        // every handler that sets one also sets the other.
        IniFiles.WriteInstrumentIni("PanelLocation", "InstrumentLock", this.lockMenuItem.Checked.ToString());
        // ToString and the double.Parse in LoadLocation both use the current culture, so the saved
        // text reads back the same way on the same machine.
        IniFiles.WriteInstrumentIni("PanelZoom", "PanelZoomFactor", zoomFactor.ToString());
    }

    /// <summary>
    /// Everything below, including lock and zoom, is only read when an X position has been saved.
    /// Otherwise the form keeps its default place and a zoom of 1, which is still applied at the
    /// end.
    /// </summary>
    private void LoadLocation()
    {
        if (IniFiles.ReadInstrumentIni("PanelLocation", "PanelXPosl") != null)
        {
            // Index 0 is used when the position was saved without a screen index.
            int screenIndex = 0;
            if (IniFiles.ReadInstrumentIni("PanelLocation", "PanelScrel") != null)
            {
                screenIndex = int.Parse(IniFiles.ReadInstrumentIni("PanelLocation", "PanelScrel"));
            }
            // A saved screen index beyond the monitors present falls back to screen 0. The offsets
            // are then added to that screen's origin.
            if (screenIndex > Screen.AllScreens.Count() - 1)
            {
                // For example, an index of 2 saved on three monitors but read on two gives 2 > 1,
                // so the instrument opens on screen 0 at the same offset.
                screenIndex = 0;
            }
            Screen screen = Screen.AllScreens[screenIndex];
            int x = screen.Bounds.X;
            int y = screen.Bounds.Y;
            // The saved offsets are added to the chosen screen's origin, which undoes the
            // subtraction in SaveLocation.
            int screenLocationX = int.Parse(IniFiles.ReadInstrumentIni("PanelLocation", "PanelXPosl")) + x;
            int screenLocationY = int.Parse(IniFiles.ReadInstrumentIni("PanelLocation", "PanelYPosl")) + y;
            this.Location = new Point(screenLocationX, screenLocationY);
            if (IniFiles.ReadInstrumentIni("PanelLocation", "InstrumentLock") != null)
            {
                // A lock forced from the command line overrides an unlocked value in the ini; with
                // a missing lock entry Form_Load applies it.
                isLocked = bool.Parse(IniFiles.ReadInstrumentIni("PanelLocation", "InstrumentLock")) || InstrumentSettings.lockInstrument;
            }
            else
            {
                isLocked = false;
            }
            // The menu check is refreshed, so the next SaveLocation writes the same lock state
            // back.
            this.lockMenuItem.Checked = isLocked;
            if (IniFiles.ReadInstrumentIni("PanelZoom", "PanelZoomFactor") != null)
            {
                zoomFactor = double.Parse(IniFiles.ReadInstrumentIni("PanelZoom", "PanelZoomFactor"));
            }
        }
        // This runs whether or not a position was found, so the form and the widget always get
        // their zoomed sizes here.
        ApplyZoom(this.zoomFactor);
    }

    /// <summary>
    /// Reads tank, units, event and autopilot settings from the instrument ini, with defaults when
    /// a key is missing. It also lays out the labels to match. The sliders must already have been
    /// fetched, because their visibility is set here.
    /// </summary>
    private void LoadSettings()
    {
        // All four labels are looked up by name in the instrument definition on every call, so
        // repeated calls from ConfigMenuItem_Click find the same objects.
        PerpetuumSoft.Instrumentation.Model.Label upperLeftLabel = this.indicatorWidget.Instrument.GetObject("ULeft") as PerpetuumSoft.Instrumentation.Model.Label;
        PerpetuumSoft.Instrumentation.Model.Label upperRightLabel = this.indicatorWidget.Instrument.GetObject("URight") as PerpetuumSoft.Instrumentation.Model.Label;
        PerpetuumSoft.Instrumentation.Model.Label lowerLeftLabel = this.indicatorWidget.Instrument.GetObject("LLeft") as PerpetuumSoft.Instrumentation.Model.Label;
        PerpetuumSoft.Instrumentation.Model.Label lowerRightLabel = this.indicatorWidget.Instrument.GetObject("LRight") as PerpetuumSoft.Instrumentation.Model.Label;
        if (IniFiles.ReadInstrumentIni("Settings", "TankUpper") != null)
        {
            this.upperTank = IniFiles.ReadInstrumentIni("Settings", "TankUpper");
        }
        else
        {
            this.upperTank = "AVIATION_FUEL_QUANTITY_UNITS_2";
        }
        if (IniFiles.ReadInstrumentIni("Settings", "TankLower") != null)
        {
            this.lowerTank = IniFiles.ReadInstrumentIni("Settings", "TankLower");
        }
        else
        {
            this.lowerTank = "AVIATION_FUEL_QUANTITY_UNITS_1";
        }
        if (IniFiles.ReadInstrumentIni("Settings", "Units") != null)
        {
            // The ULeft label shows the raw units string from the ini.
            upperLeftLabel.Text = IniFiles.ReadInstrumentIni("Settings", "Units");
            // The same string that is shown on the label selects the conversion in ReadTimer_Tick.
            this.units = IniFiles.ReadInstrumentIni("Settings", "Units");
        }
        else
        {
            upperLeftLabel.Text = "LB_GALLONS";
            this.units = "LB_GALLONS";
        }
        // A tank set to UNITS_1 counts as no tank, and its needle is hidden.
        if (this.upperTank != "AVIATION_FUEL_QUANTITY_UNITS_1")
        {
            // Only UNITS_1 hides a needle. Any other name, even one that ReadTimer_Tick does not
            // map, leaves the needle visible.
            this.leftFuelSlider.Visible = true;
        }
        else
        {
            this.leftFuelSlider.Visible = false;
        }
        if (this.lowerTank != "AVIATION_FUEL_QUANTITY_UNITS_1")
        {
            this.rightFuelSlider.Visible = true;
        }
        else
        {
            this.rightFuelSlider.Visible = false;
        }
        // When only one tank is shown, the labels are aligned towards that side and URight is
        // hidden. When both or neither are shown, the labels are centred and URight is shown.
        if (this.upperTank != "AVIATION_FUEL_QUANTITY_UNITS_1" && this.lowerTank == "AVIATION_FUEL_QUANTITY_UNITS_1")
        {
            // For example, TankUpper UNITS_3 with TankLower UNITS_1 shows only the left needle, so
            // all three labels are aligned to the left.
            upperLeftLabel.TextAlign = ContentAlignment.MiddleLeft;
            lowerLeftLabel.TextAlign = ContentAlignment.MiddleLeft;
            lowerRightLabel.TextAlign = ContentAlignment.MiddleLeft;
            upperRightLabel.Visible = false;
        }
        else if (this.upperTank == "AVIATION_FUEL_QUANTITY_UNITS_1" && this.lowerTank != "AVIATION_FUEL_QUANTITY_UNITS_1")
        {
            upperLeftLabel.TextAlign = ContentAlignment.MiddleRight;
            lowerLeftLabel.TextAlign = ContentAlignment.MiddleRight;
            lowerRightLabel.TextAlign = ContentAlignment.MiddleRight;
            upperRightLabel.Visible = false;
        }
        else
        {
            upperLeftLabel.TextAlign = ContentAlignment.MiddleCenter;
            lowerLeftLabel.TextAlign = ContentAlignment.MiddleCenter;
            lowerRightLabel.TextAlign = ContentAlignment.MiddleCenter;
            upperRightLabel.Visible = true;
        }
        if (IniFiles.ReadInstrumentIni("Settings", "Event1") != null)
        {
            // The ini text is converted with Convert.ToInt32, so it must be a whole number.
            this.event1 = Convert.ToInt32(IniFiles.ReadInstrumentIni("Settings", "Event1"));
        }
        else
        {
            this.event1 = 1;
        }
        if (IniFiles.ReadInstrumentIni("Settings", "Event2") != null)
        {
            this.event2 = Convert.ToInt32(IniFiles.ReadInstrumentIni("Settings", "Event2"));
        }
        else
        {
            this.event2 = 1;
        }
        if (IniFiles.ReadInstrumentIni("Settings", "AP_In_Sim") != null)
        {
            // Convert.ToBoolean accepts true or false in any case.
            this.autopilotInSim = Convert.ToBoolean(IniFiles.ReadInstrumentIni("Settings", "AP_In_Sim"));
        }
        else
        {
            this.autopilotInSim = false;
        }
        if (IniFiles.ReadInstrumentIni("Settings", "AP_Mode") != null)
        {
            this.autopilotMode = Convert.ToBoolean(IniFiles.ReadInstrumentIni("Settings", "AP_Mode"));
        }
        else
        {
            this.autopilotMode = true;
        }

        // The widget is recalculated so that the visibility and alignment changes above are drawn.
        this.indicatorWidget.Instrument.Recalculate();

    }

    /// <summary>
    /// The order matters. The sliders are looked up before LoadSettings uses them, and the memory
    /// maps are opened before the read timer starts, because the first tick reads from them.
    /// </summary>
    private void Form_Load(object sender, EventArgs e)
    {
        // The two names must match objects in the widget's instrument definition. A name that is
        // not found leaves the field null.
        this.leftFuelSlider = this.indicatorWidget.Instrument.GetObject("G1000FuelLeft") as Slider;
        this.rightFuelSlider = this.indicatorWidget.Instrument.GetObject("G1000FuelRight") as Slider;
        // LoadSettings comes before LoadLocation, but neither reads what the other sets.
        this.LoadSettings();
        this.LoadLocation();
        // The maps are opened after the settings and before the timers, so the first read tick
        // finds them ready.
        this.InitializeMemoryMaps();
        // When locked from the command line, the context menu is removed, so the user cannot
        // unlock, configure or reset zoom.
        if (InstrumentSettings.lockInstrument)
        {
            // This runs after LoadLocation, so a lock forced from the command line wins even when
            // the ini says unlocked.
            this.indicatorWidget.ContextMenuStrip = null;
            this.isLocked = true;
            this.lockMenuItem.Checked = this.isLocked;
        }
        // Both counters are still zero here, so the animation ticks do nothing until the first
        // read sets a step.
        this.animationTimer.Enabled = true;
        // The read interval comes from the instrument settings. The animation interval is fixed at
        // 50 ms in InitializeComponent.
        this.readTimer.Interval = InstrumentSettings.valueReadInterval;
        this.readTimer.Enabled = true;
    }

    private void InitializeMemoryMaps()
    {
        // Each map is opened before it is initialized, and ReadTimer_Tick reads both of them.
        FuelData.openOrCreate();
        FuelData.initialize();
        MiscData.openOrCreate();
        MiscData.initialize();
        EFISUtils.initialize();
    }

    /// <summary>
    /// Only the left button on a visible widget starts a drag. When locked, the cursor just shows
    /// that moving is refused.
    /// </summary>
    private void Instrument_MouseDown(object sender, MouseEventArgs e)
    {
        if (this.indicatorWidget.Visible && e.Button == MouseButtons.Left)
        {
            if (isLocked)
            {
                // Cursor.Current only changes the cursor for the current moment.
                // Instrument_MouseUp resets the Cursor property to the default.
                Cursor.Current = System.Windows.Forms.Cursors.No;
            }
            else
            {
                Cursor.Current = System.Windows.Forms.Cursors.Hand;
                // Mouse capture is released before the message is sent to the form's own handle.
                // This is the only use of the two imported functions.
                FuelIndicatorForm.ReleaseCapture();
                FuelIndicatorForm.SendMessage(Handle, 161, 2, 0);
            }
        }
    }

    /// <summary>
    /// The location and zoom are saved whenever the form loses focus, which also covers the end of
    /// a drag.
    /// </summary>
    private void Form_Deactivate(object sender, EventArgs e)
    {
        // This also saves after a zoom change by the menu, which ResetZoomMenuItem_Click does not
        // do itself.
        SaveLocation();
    }

    private void Instrument_MouseUp(object sender, MouseEventArgs e)
    {
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// CheckOnClick has already toggled Checked by the time Click fires, so the value saved here is
    /// the new state.
    /// </summary>
    private void LockMenuItem_Click(object sender, EventArgs e)
    {
        // The lock is written at once, unlike a zoom reset. isLocked is updated after the write,
        // so the zoom and drag handlers see the new state from the next event.
        IniFiles.WriteInstrumentIni("PanelLocation", "InstrumentLock", this.lockMenuItem.Checked.ToString());
        this.isLocked = this.lockMenuItem.Checked;
    }

    /// <summary>
    /// Resetting the zoom does not save it. The new zoom is written by the next save, for example
    /// when the form is deactivated.
    /// </summary>
    private void ResetZoomMenuItem_Click(object sender, EventArgs e)
    {
        // The zoom returns to the base size of 244 by 112, and the position is left as it is.
        this.zoomFactor = 1.0;
        ApplyZoom(zoomFactor);
    }

    private void CloseMenuItem_Click(object sender, EventArgs e)
    {
        // This item is hidden when a host starts the form with 12 or more arguments.
        this.Close();
    }

    private void ReadTimer_Tick(object sender, EventArgs e)
    {
        try
        {
            // Both maps are refreshed before any field is read, so both needles and the visibility
            // test in one tick use the same snapshot.
            FuelData.read();
            MiscData.read();
            // Each tick starts at zero, so an unmapped tank or units string drives the needle to
            // zero instead of keeping the last reading.
            double simValue = 0.0;
            double ovalue = 0.0;
            double nvalue = 0.0;
            // Tank names map to fuel fields offset by one: UNITS_2 reads FuelQty1 and so on, up to
            // UNITS_9, which reads FuelQty8. UNITS_1 has no branch. Any name not listed here
            // leaves simValue at 0, so the needle glides to zero.
            if (this.upperTank == "AVIATION_FUEL_QUANTITY_UNITS_2")
            {
                // Which reading needs a factor depends on the simulator. Under MSFS the K_GALLONS
                // reading is taken raw; in any other simulator the LB_GALLONS reading is taken
                // raw. Any units string not listed matches no branch and yields 0. For example, a
                // FuelQty1 of 100 under MSFS with LB_GALLONS shows about 36.5.
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty1 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    // Under MSFS, only K_GALLONS takes the stored value as it is. The other two
                    // units are multiplied by their MSFS factors.
                    nvalue = FuelData.data.FuelQty1;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty1 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    // Outside MSFS, only LB_GALLONS takes the stored value as it is, which is the
                    // reverse of the MSFS case.
                    nvalue = FuelData.data.FuelQty1;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    // For example, a FuelQty1 of 50 outside MSFS with K_GALLONS gives about 136.8.
                    nvalue = FuelData.data.FuelQty1 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty1 * this.litersFactor;
                }
                // simValue takes nvalue even when no units branch matched, and nvalue is still 0
                // then.
                simValue = nvalue;
            }
            else if (this.upperTank == "AVIATION_FUEL_QUANTITY_UNITS_3")
            {
                // From here to UNITS_9 each branch repeats the same six cases and only the FuelQty
                // field changes. A new units string therefore has to be added to every branch for
                // both tanks.
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty2 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty2;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty2 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty2;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty2 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty2 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.upperTank == "AVIATION_FUEL_QUANTITY_UNITS_4")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty3 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty3;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty3 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty3;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty3 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty3 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.upperTank == "AVIATION_FUEL_QUANTITY_UNITS_5")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty4 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty4;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty4 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty4;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty4 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty4 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.upperTank == "AVIATION_FUEL_QUANTITY_UNITS_6")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty5 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty5;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty5 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty5;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty5 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty5 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.upperTank == "AVIATION_FUEL_QUANTITY_UNITS_7")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty6 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty6;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty6 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty6;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty6 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty6 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.upperTank == "AVIATION_FUEL_QUANTITY_UNITS_8")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty7 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty7;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty7 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty7;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty7 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty7 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.upperTank == "AVIATION_FUEL_QUANTITY_UNITS_9")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty8 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty8;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty8 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty8;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty8 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty8 * this.litersFactor;
                }
                simValue = nvalue;
            }

            // The needle does not jump to the new value. It is moved by the animation timer in
            // stepping equal increments. For example, going from 100 to 130 with a stepping of 10
            // gives a step of 3.0, applied once every 50 ms, which takes half a second in all.
            ovalue = this.leftFuelSlider.Value;
            // If the needle already shows the value, both counters are cleared so the animation
            // timer leaves this needle alone until the next read.
            if (simValue != ovalue)
            {
                // The counter restarts at full stepping on every read, even if the needle is still
                // moving toward an older target.
                this.leftStepsRemaining = this.stepping;
                // The step is measured from where the needle is now, so an animation cut short by
                // the next read still ends exactly on the newest value.
                this.leftStep = (simValue - ovalue) / this.leftStepsRemaining;
            }
            else
            {
                // Exact equality is needed to stop the needle. Any difference, however small,
                // starts a new set of steps.
                this.leftStepsRemaining = 0;
                this.leftStep = 0.0;
            }

            // Without this reset, a lower tank name that matches no branch would carry over the
            // upper tank's reading.
            simValue = 0.0;
            ovalue = 0.0;
            nvalue = 0.0;
            // Same mapping as the upper tank, but it drives the right-hand needle. The lower tank
            // is always read after the upper one, so simValue and ovalue were reset just above.
            if (this.lowerTank == "AVIATION_FUEL_QUANTITY_UNITS_2")
            {
                // This branch and the ones below read the same fields and factors as the upper
                // tank, so both needles show the same number when both tanks are set to the same
                // name.
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty1 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty1;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty1 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty1;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty1 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty1 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.lowerTank == "AVIATION_FUEL_QUANTITY_UNITS_3")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty2 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty2;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty2 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty2;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty2 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty2 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.lowerTank == "AVIATION_FUEL_QUANTITY_UNITS_4")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty3 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty3;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty3 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty3;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty3 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty3 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.lowerTank == "AVIATION_FUEL_QUANTITY_UNITS_5")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty4 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty4;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty4 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty4;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty4 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty4 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.lowerTank == "AVIATION_FUEL_QUANTITY_UNITS_6")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty5 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty5;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty5 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty5;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty5 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty5 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.lowerTank == "AVIATION_FUEL_QUANTITY_UNITS_7")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty6 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty6;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty6 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty6;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty6 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty6 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.lowerTank == "AVIATION_FUEL_QUANTITY_UNITS_8")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty7 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty7;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty7 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty7;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty7 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty7 * this.litersFactor;
                }
                simValue = nvalue;
            }
            else if (this.lowerTank == "AVIATION_FUEL_QUANTITY_UNITS_9")
            {
                if (MiscData.data.Simulator == "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty8 * this.msfsPoundsFactor;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty8;
                }
                else if (MiscData.data.Simulator == "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty8 * this.msfsKilogramsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "LB_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty8;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "K_GALLONS")
                {
                    nvalue = FuelData.data.FuelQty8 * this.gallonsFactor;
                }
                else if (MiscData.data.Simulator != "MSFS" && this.units == "KG_LITERS")
                {
                    nvalue = FuelData.data.FuelQty8 * this.litersFactor;
                }
                simValue = nvalue;
            }

            // The right needle's own current value is used, so the two needles move independently.
            ovalue = this.rightFuelSlider.Value;
            if (simValue != ovalue)
            {
                this.rightStepsRemaining = this.stepping;
                // For example, going from 50 down to 40 with a stepping of 10 gives a step of -1.0
                // on each animation tick.
                this.rightStep = (simValue - ovalue) / this.rightStepsRemaining;
            }
            else
            {
                this.rightStepsRemaining = 0;
                this.rightStep = 0.0;
            }

            // Visibility is decided on every read from the autopilot options and the two event
            // numbers loaded from the ini.
            bool isVisible = EFISUtils.SetVisible(this.autopilotInSim, this.autopilotMode, this.event1, this.event2);

            // The widget is only touched when visibility actually changes, so BringToFront runs
            // once per appearance rather than on every tick.
            if (this.indicatorWidget.Visible != isVisible)
            {
                this.indicatorWidget.Visible = isVisible;
                if (this.indicatorWidget.Visible)
                {
                    // BringToFront runs only when the widget goes from hidden to shown.
                    this.BringToFront();
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Runs every 50 ms. Each needle advances by its step until its counter reaches zero. The two
    /// needles are counted separately, so one can finish before the other.
    /// </summary>
    private void AnimationTimer_Tick(object sender, EventArgs e)
    {
        if (this.leftStepsRemaining > 0)
        {
            // After stepping ticks the needle reaches the target, give or take floating-point
            // rounding of the repeated additions.
            this.leftFuelSlider.Value = this.leftFuelSlider.Value + this.leftStep;
            // This counter is the only thing that stops the needle. When it reaches zero, later
            // ticks leave the slider alone until the next read.
            this.leftStepsRemaining--;
        }
        if (this.rightStepsRemaining > 0)
        {
            this.rightFuelSlider.Value = this.rightFuelSlider.Value + this.rightStep;
            this.rightStepsRemaining--;
        }
    }

    /// <summary>
    /// The dialog is modal. Settings are reloaded only after it closes, so that any values it wrote
    /// to the ini take effect.
    /// </summary>
    private void ConfigMenuItem_Click(object sender, EventArgs e)
    {
        // The dialog is shown modally, so the form's timers are not stopped.
        var configForm = new SettingsDialog();
        configForm.ShowDialog();
        configForm.Dispose();
        // Only the tank, units and visibility settings are reloaded. Position, zoom and lock are
        // not read again here.
        LoadSettings();
    }

    protected override void Dispose(bool disposing)
    {
        // The timers and the context menu are released through components.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// TransparencyKey matches BackColor, so the form's own background is see-through and only the
    /// widget shows. The widget and the form route KeyDown, MouseDown and MouseUp to the same
    /// handlers. readTimer is given no interval here, because Form_Load sets it.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuelIndicatorForm));
        this.indicatorWidget = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.configMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.lockMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.separator1 = new System.Windows.Forms.ToolStripSeparator();
        this.resetZoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.separator2 = new System.Windows.Forms.ToolStripSeparator();
        this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.readTimer = new System.Windows.Forms.Timer(this.components);
        this.animationTimer = new System.Windows.Forms.Timer(this.components);
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // indicatorWidget1
        // 
        this.indicatorWidget.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.indicatorWidget.ContextMenuStrip = this.contextMenu;
        this.indicatorWidget.Cursor = System.Windows.Forms.Cursors.Default;
        this.indicatorWidget.HideFocusRectangle = true;
        this.indicatorWidget.InstrumentationStream = resources.GetString("indicatorWidget1.InstrumentationStream");
        this.indicatorWidget.Location = new System.Drawing.Point(0, 0);
        this.indicatorWidget.Maximum = 0;
        this.indicatorWidget.Minimum = 0D;
        this.indicatorWidget.Name = "indicatorWidget1";
        this.indicatorWidget.Size = new System.Drawing.Size(244, 112);
        this.indicatorWidget.TabIndex = 1;
        this.indicatorWidget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Instrument_KeyDown);
        this.indicatorWidget.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Instrument_MouseDown);
        this.indicatorWidget.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Instrument_MouseUp);
        // 
        // contextMenuStrip1
        // 
        this.contextMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.configMenuItem,
        this.lockMenuItem,
        this.separator1,
        this.resetZoomMenuItem,
        this.separator2,
        this.closeMenuItem});
        this.contextMenu.Name = "contextMenuStrip1";
        this.contextMenu.Size = new System.Drawing.Size(182, 104);
        // 
        // cfgToolStripMenuItem
        // 
        this.configMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cfgToolStripMenuItem.Image")));
        this.configMenuItem.Name = "cfgToolStripMenuItem";
        this.configMenuItem.Size = new System.Drawing.Size(181, 22);
        this.configMenuItem.Text = "Config Panel";
        this.configMenuItem.ToolTipText = "This opens the Panel configuration dialog";
        this.configMenuItem.Click += new System.EventHandler(this.ConfigMenuItem_Click);
        // 
        // toolStripMenuLock
        // 
        this.lockMenuItem.CheckOnClick = true;
        this.lockMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuLock.Image")));
        this.lockMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lockMenuItem.Name = "toolStripMenuLock";
        this.lockMenuItem.Size = new System.Drawing.Size(181, 22);
        this.lockMenuItem.Text = "Lock Instrument";
        this.lockMenuItem.ToolTipText = "Locks Locks Instrument to it\'s current location and disables ALL mouse clicks";
        this.lockMenuItem.Click += new System.EventHandler(this.LockMenuItem_Click);
        // 
        // toolStripSeparator1
        // 
        this.separator1.Name = "toolStripSeparator1";
        this.separator1.Size = new System.Drawing.Size(178, 6);
        // 
        // menuResetZoom
        // 
        this.resetZoomMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuResetZoom.Image")));
        this.resetZoomMenuItem.Name = "menuResetZoom";
        this.resetZoomMenuItem.Size = new System.Drawing.Size(181, 22);
        this.resetZoomMenuItem.Text = "Reset Zoom";
        this.resetZoomMenuItem.Click += new System.EventHandler(this.ResetZoomMenuItem_Click);
        // 
        // toolStripSeparator2
        // 
        this.separator2.Name = "toolStripSeparator2";
        this.separator2.Size = new System.Drawing.Size(178, 6);
        // 
        // toolStripMenuClose
        // 
        this.closeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuClose.Image")));
        this.closeMenuItem.Name = "toolStripMenuClose";
        this.closeMenuItem.Size = new System.Drawing.Size(181, 22);
        this.closeMenuItem.Text = "Close";
        this.closeMenuItem.ToolTipText = "Closes the instrument";
        this.closeMenuItem.Click += new System.EventHandler(this.CloseMenuItem_Click);
        // 
        // readTimer
        // 
        this.readTimer.Tick += new System.EventHandler(this.ReadTimer_Tick);
        // 
        // animationTimer
        // 
        this.animationTimer.Interval = 50;
        this.animationTimer.Tick += new System.EventHandler(this.AnimationTimer_Tick);
        // 
        // FuelIndicatorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkSlateGray;
        this.ClientSize = new System.Drawing.Size(244, 112);
        this.ControlBox = false;
        this.Controls.Add(this.indicatorWidget);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "B787FuelRemainingEFIS";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
        this.Deactivate += new System.EventHandler(this.Form_Deactivate);
        this.Load += new System.EventHandler(this.Form_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Instrument_KeyDown);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Instrument_MouseDown);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Instrument_MouseUp);
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
