/*
 * Shows a borderless, always-on-top airspeed tape whose pointer follows the indicated airspeed
 * read from shared memory. On load the form finds the named parts of the instrument layout,
 * restores its saved position and zoom, lays out the speed bands from the ini settings and opens
 * the shared memory, and only then starts its two timers. Each tick of the read timer takes a new
 * target speed and splits the change into equal steps. The 50 ms animate timer applies those steps
 * one at a time and moves the bands and guide along with the pointer. Position, zoom and the lock
 * flag are kept in the instrument ini file, written after each wheel or key zoom and whenever the
 * form loses focus.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using System.Runtime.InteropServices;
using Utility;
using System.ComponentModel;


public sealed class AirspeedTapeForm:Form
{
    #region Form variables
    // Constants for moving the airspeed indicator around
    #region Constants
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

    /// <summary>
    /// ReleaseCapture takes the mouse away from the widget, so the caption message sent in
    /// widget1_MouseDown lets Windows drag the whole form.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool ReleaseCapture();
    #endregion


    #region Command Line Arguments
    /// <summary>
    /// Element zero is the executable path, so the constructor's threshold of 12 counts it as one
    /// of the arguments.
    /// </summary>
    public string[] commandLineArgs = Environment.GetCommandLineArgs();
    #endregion

        // Other variables
        #region Variables
        bool zoom_lock = false;
        /// <summary>
        /// True only when the stored text equals the resource string exactly. It shows the band
        /// group and makes the animate tick move the bands.
        /// </summary>
        bool setautolimits;
        /// <summary>
        /// Same exact-match test on another key. It shows the guide rectangle, turns on the
        /// altitude-based autosel calculation and makes the animate tick move the guide.
        /// </summary>
        bool setselectlimits;


        /// <summary>
        /// Scale relative to the 75 by 300 base size. The wheel and keys change it in steps of
        /// 0.0075, and it is saved under Zoom/Percent.
        /// </summary>
        double zoom = 1.0;                                       // Scaling factor
        /// <summary>
        /// Compared with "Pilot" exactly. Any other value selects the copilot airspeed and
        /// altitude.
        /// </summary>
        string side = "Pilot";
        int displayPage = 1;
        int displayUnit = 1;
        bool showAlways = true;
        bool showOnDemand = false;
    /// <summary>
    /// Animate ticks left before the pointer reaches the last target that was read. Each of those
    /// ticks adds sliderchange.
    /// </summary>
    int steps;
    int stepcount = InstrumentSettings.defaultStepping;
    double sliderchange = 0;
        // Units offsets and multipliers
        double mphPerKnot = 1.1507794857025146;
        double kmhPerKnot = 1.8519999980926514;
        /// <summary>
        /// Multiplies the raw airspeed from shared memory. It is 1, mphPerKnot or kmhPerKnot
        /// according to the units setting.
        /// </summary>
        double unitmultiplier = 1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip iascontextmenustrip;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setIndicatorMovementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

        // Timers
        private System.Windows.Forms.Timer animateTimer;
        private System.Windows.Forms.Timer readValues;
        private PerpetuumSoft.Instrumentation.Windows.Forms.Widget widget1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem resetZoomMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        #endregion

        Slider asSlider;
        Rectangle boundRectMajorPilot;
        Rectangle boundRect1MinorPilot;
        Rectangle boundRect2MinorPilot;
        Rectangle boundRect1;
        Rectangle boundRect2;
        Rectangle boundRect3;
        Rectangle boundRect4;
        Guide guide1;

        /// <summary>
        /// Pixels per unit of speed, taken from the guide so that 100 units span the guide's
        /// height.
        /// </summary>
        double unittopixel;
        double halfHeight;

        int asbound;
        int asselect;
        /// <summary>
        /// Lower edge of the guide band. It starts as asselect and, when select limits are on, is
        /// recomputed from altitude on every read.
        /// </summary>
        int autosel;
        int autobound;
        int asdselect;
        int asdlowselect;
        int asdhighselect;
        int asd2highselect;
        int asd3highselect;
        int asmarkerbound;
        int acstdalt;
        int maxaccalt;

        /// <summary>
        /// A value of zero or less hides boundRect2, and the same applies to asmaxrange and
        /// boundRect4.
        /// </summary>
        int nminbars;
        int asmaxrange;

    public AirspeedTapeForm()
    {
        // Must run first, because the menu items, widget and timers used below are created here.
        InitializeComponent();


        //Get the command line arguments
        if (commandLineArgs.Length >= 12)
        {
            // Fills InstrumentSettings, whose panel name and instrument number build the
            // per-instrument ini path on the next line.
            StartUp.parseCommandLine(commandLineArgs);

            //Set path for a specific simulator
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + @"\Settings"
                + InstrumentSettings.panelName + StringResources.dw(-1811078280) + InstrumentSettings.instrumentNumber + @"Settings.ini";

            // With launch arguments the Exit item and its separator are hidden, so the instrument
            // is closed from outside.
            exitToolStripMenuItem.Visible = false;
            toolStripSeparator2.Visible = false;
            if (InstrumentSettings.lockInstrument)
            {
                // Clears the older ContextMenu property. The ContextMenuStrip is cleared later, in
                // the Load handler.
                widget1.ContextMenu = null; //We don't want this to display menu
            }
        }
        else //No command line arguments
        {
            //Set the path to the saved ini for ad hoc saved settings
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + @"\SimObjectsIndicatorifEFIS.ini";
        }

        // Without a licence the instrument is hidden after ten minutes
        if (!InstrumentSettings.instrumentLicensed)
        {
            // The timer is held only by its event wiring and never turned off. Its handler does
            // not stop it, so later ticks just repeat the hiding.
            System.Windows.Forms.Timer licenseTimer = new System.Windows.Forms.Timer();
            licenseTimer.Tick += new EventHandler(this.licenseTimer_Tick);
            licenseTimer.Interval = 600000;
            licenseTimer.Enabled = true;
        }
        // The wheel handler is wired here rather than in InitializeComponent.
        widget1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.AirspeedTapeForm_MouseWheel);
    }
    private void licenseTimer_Tick(object sender, EventArgs e)
    {
        // Stopping readValues freezes the target speed, so the animate ticks run out of steps and
        // the tape stays still.
        readValues.Enabled = false;
        widget1.Visible = false;
    }

    /// <summary>
    /// Scales the window and instruments
    /// </summary>
    private void ScaleWindow(double scale)
    {
        // Scales the 75 by 300 base and rounds each side. For example, zoom 1.0075 gives 75.56 →
        // 76 and 302.25 → 302.
        Size = new System.Drawing.Size((int)Math.Round(75.0 * scale),
                                       (int)Math.Round(300.0 * scale));

        // The widget fills the form, and ZoomScale redraws the layout at the same factor.
        widget1.Size = Size;
        widget1.ZoomScale = scale;

    }
    private void AirspeedTapeForm_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (zoom_lock == true || InstrumentSettings.lockInstrument == true)
            return;
        // One wheel notch of 120 gives 120 / 1000 / 16 = 0.0075, the same step the keys use.
        // Nothing stops zoom from reaching zero or going negative.
        double ZoomIncrement = (double)(e.Delta) / 1000 / 16;

        zoom += ZoomIncrement;
        ScaleWindow(zoom);
        // The new zoom is saved at once, together with position and lock.
        SaveWindowLocation();
    }
    private void AirspeedTapeForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (zoom_lock == true || InstrumentSettings.lockInstrument == true)
            return;
        double ZoomIncrement = 0;

        // Only numpad Add and Subtract change zoom. Any other key gives an increment of 0 but
        // still rescales and saves.
        if (e.KeyCode == System.Windows.Forms.Keys.Add)
        {
            ZoomIncrement = 0.0075;
        }

        if (e.KeyCode == System.Windows.Forms.Keys.Subtract)
        {
            ZoomIncrement = -0.0075;
        }

        zoom += ZoomIncrement;
        ScaleWindow(zoom);
        SaveWindowLocation();
    }
    private void SaveWindowLocation()
    {
        Screen thisScreen = Screen.FromControl(this);
        // The location is stored as an offset inside this screen. For a screen at X 1920 with the
        // form at X 2000, Left is saved as 80.
        int whichDisplay = Array.IndexOf(Screen.AllScreens, thisScreen);
        int screenX = thisScreen.Bounds.X;
        int screenY = thisScreen.Bounds.Y;

        int windowX = this.Location.X - screenX;
        int windowY = this.Location.Y - screenY;


        Utility.IniFiles.WriteInstrumentIni("General", "Display", whichDisplay.ToString());
        Utility.IniFiles.WriteInstrumentIni("General", "Left", windowX.ToString());
        Utility.IniFiles.WriteInstrumentIni("General", "Top", windowY.ToString());
    Utility.IniFiles.WriteInstrumentIni("General", "Lock", setIndicatorMovementToolStripMenuItem.Checked.ToString());
    Utility.IniFiles.WriteInstrumentIni("Zoom", "Percent", zoom.ToString());
    }

    private void readLocation()
    {
    if (Utility.IniFiles.ReadInstrumentIni("General", "Left") != null)
    {
        // Get screen Index
        int whichDisplay = 0;
        if (Utility.IniFiles.ReadInstrumentIni("General", "Display") != null)
        {
            // int.Parse throws if the stored text is not a number.
            whichDisplay = int.Parse(Utility.IniFiles.ReadInstrumentIni("General", "Display"));
        }

        // In case a display has been removed
        if (whichDisplay > Screen.AllScreens.Count() - 1)
        {
            whichDisplay = 0;
        }
        Screen whichScreen = Screen.AllScreens[whichDisplay];
        // Find the display offsets
        int screenX = whichScreen.Bounds.X;
        int screenY = whichScreen.Bounds.Y;

        //Display the instrument
        int windowX = int.Parse(Utility.IniFiles.ReadInstrumentIni("General", "Left")) + screenX;
        int windowY = int.Parse(Utility.IniFiles.ReadInstrumentIni("General", "Top")) + screenY;
        this.Location = new System.Drawing.Point(windowX, windowY);

        // Lock ?
        if (Utility.IniFiles.ReadInstrumentIni("General", "Lock") != null)
        {
            // The global instrument lock forces the zoom lock on, whatever the saved value is.
            zoom_lock = bool.Parse(Utility.IniFiles.ReadInstrumentIni("General", "Lock")) || InstrumentSettings.lockInstrument;
        }
        else
        {
            zoom_lock = false;
        }
        setIndicatorMovementToolStripMenuItem.Checked = zoom_lock;
        // Zoom ?
        if (Utility.IniFiles.ReadInstrumentIni("Zoom", "Percent") != null)
        {
            zoom = double.Parse(Utility.IniFiles.ReadInstrumentIni("Zoom", "Percent"));
        }
    }
    // Runs in both branches, so the form always takes the size that matches zoom.
    ScaleWindow(zoom);

    }
    // Load all the data
    private void AirspeedTapeForm_Load(object sender, System.EventArgs e)
    {
        //Get pointers to all the objects
        asSlider = widget1.Instrument.GetObject("AirspeedValue") as Slider;
        // Each name must exist in the layout. A missing one leaves the field null, and setup then
        // throws when it sets Size or Center.
        boundRectMajorPilot = widget1.Instrument.GetObject("BoundRectMajorPilot") as Rectangle;
        boundRect1MinorPilot = widget1.Instrument.GetObject("BoundRect1MinorPilot") as Rectangle;
        boundRect2MinorPilot = widget1.Instrument.GetObject("BoundRect2MinorPilot") as Rectangle;

        boundRect1 = widget1.Instrument.GetObject("BoundRect1") as Rectangle;
        boundRect2 = widget1.Instrument.GetObject("BoundRect2") as Rectangle;
        boundRect3 = widget1.Instrument.GetObject("BoundRect3") as Rectangle;
        boundRect4 = widget1.Instrument.GetObject("BoundRect4") as Rectangle;
        guide1 = widget1.Instrument.GetObject("Guide1") as Guide;
    // Runs after the lookups and before setup, so the restored zoom is in place before the bands
    // are laid out.
    readLocation();

        // Setup needs guide1 and the rectangles found above. Shared memory must be open before
        // readValues starts, because its tick reads FlightData.
        SetupAirSpeedIndicatorEFIS();
        InitializeSharedMemory();

        // The global lock overrides whatever readLocation restored from the ini.
        if (InstrumentSettings.lockInstrument)
        {
            widget1.ContextMenuStrip = null; //We don't want this to display menu
            zoom_lock = true;
            setIndicatorMovementToolStripMenuItem.Checked = zoom_lock;
        }


        // Start the timers after the instruments are drawn.
        animateTimer.Enabled = true;
        // The read interval comes from the settings. The animate interval stays at the 50 ms set
        // in InitializeComponent.
        readValues.Interval = Utility.InstrumentSettings.valueReadInterval;
        readValues.Enabled = true;
    }

    /// <summary>
    /// Opens the shared memory with the simulator data
    /// </summary>
    private void InitializeSharedMemory()
    {
        // The map is opened or created first and then initialized, before the EFIS helpers.
        MemoryMap.FlightData.openOrCreate();
        MemoryMap.FlightData.initialize();
        EFISUtils.initialize();
    }

    private static string ReadSetting(string key)
    {
        // All settings come from one ini section, whose name comes from StringResources.
        return Utility.IniFiles.ReadInstrumentIni(StringResources.dw(-1811077903), key);
    }

    private static int ReadSetting(string key, int defaultValue)
    {
        string value = ReadSetting(key);
        // A missing key gives the default. Text that is present but not numeric makes int.Parse
        // throw.
        return value != null ? int.Parse(value) : defaultValue;
    }

    private static bool ReadSetting(string key, bool defaultValue)
    {
        string value = ReadSetting(key);
        // Convert.ToBoolean accepts "True" or "False" in any letter case and throws on any other
        // text.
        return value != null ? Convert.ToBoolean(value) : defaultValue;
    }

    /// <summary>
    /// Reads the settings and lays out the speed bands, markers and guide
    /// </summary>
    private void SetupAirSpeedIndicatorEFIS()
    {
        Group barsGroup = widget1.Instrument.GetObject(StringResources.dw(-1811076090)) as Group;
        Rectangle guideRect = widget1.Instrument.GetObject("BoundRect3") as Rectangle;
        PerpetuumSoft.Instrumentation.Model.Label unitsLabel = widget1.Instrument.GetObject(StringResources.dw(-1811075597)) as PerpetuumSoft.Instrumentation.Model.Label;

        side = ReadSetting("Pilot") ?? "Pilot";
        displayPage = ReadSetting(StringResources.dw(-1811077932), 1);
        displayUnit = ReadSetting(StringResources.dw(-1811077946), 1);
        showAlways = ReadSetting(StringResources.dw(-1811077957), true);
        showOnDemand = ReadSetting(StringResources.dw(-1811077978), false);

        // Display units
        string units = ReadSetting(StringResources.dw(-1811077754));
        if (units != null)
        {
            // Values other than 0, 1 and 2 leave the multiplier and label as they were from the
            // previous setup. Non-numeric text makes int.Parse throw.
            switch (int.Parse(units))
            {
                case 0:
                    unitmultiplier = 1;
                    unitsLabel.Text = StringResources.dw(-1811075616);
                    break;
                case 1:
                    unitmultiplier = mphPerKnot;
                    unitsLabel.Text = StringResources.dw(-1811075628);
                    break;
                case 2:
                    unitmultiplier = kmhPerKnot;
                    unitsLabel.Text = StringResources.dw(-1811075638);
                    break;
            }
        }
        else
        {
            unitmultiplier = 1;
            unitsLabel.Text = StringResources.dw(-1811078855);
        }

        setautolimits = ReadSetting(StringResources.dw(-1811077706)) == StringResources.dw(-1811077719);
        setselectlimits = ReadSetting(StringResources.dw(-1811077735)) == StringResources.dw(-1811077719);

        // Each limit falls back to the default shown when its key is missing.
        asbound = ReadSetting(StringResources.dw(-1811077996), 72);
        autobound = ReadSetting(StringResources.dw(-1811078012), 130);
        asdlowselect = ReadSetting(StringResources.dw(-1811078026), 80);
        asdhighselect = ReadSetting(StringResources.dw(-1811078042), 182);
        asd2highselect = ReadSetting(StringResources.dw(-1811078056), 182);
        asd3highselect = ReadSetting(StringResources.dw(-1811078071), 225);
        asmarkerbound = ReadSetting(StringResources.dw(-1811078088), 225);
        nminbars = ReadSetting(StringResources.dw(-1811078102), 80);
        asmaxrange = ReadSetting(StringResources.dw(-1811078115), 105);
        asselect = ReadSetting(StringResources.dw(-1811078132), 200);
        asdselect = ReadSetting(StringResources.dw(-1811077639), 190);
        acstdalt = ReadSetting(StringResources.dw(-1811077662), 13200);
        maxaccalt = ReadSetting(StringResources.dw(-1811077684), 25000);

        // Pixels per unit of airspeed and half the height of the tape
        unittopixel = (guide1.StartPoint.Y - guide1.EndPoint.Y) / 100.0;
        halfHeight = (guide1.StartPoint.Y - guide1.EndPoint.Y) / 2.0;

        // Bands are sized from their speed span. The defaults 72 and 130 span 58 units, which is
        // 116 px at 2 pixels per unit.
        boundRectMajorPilot.Size = new PerpetuumSoft.Framework.Drawing.Vector(15, (autobound - asbound) * unittopixel);
        boundRect1MinorPilot.Size = new PerpetuumSoft.Framework.Drawing.Vector(15, (asdhighselect - asdlowselect) * unittopixel);
        boundRect2MinorPilot.Size = new PerpetuumSoft.Framework.Drawing.Vector(15, (asd3highselect - asd2highselect) * unittopixel);
        boundRect1.Size = new PerpetuumSoft.Framework.Drawing.Vector(30, 20);
        boundRect2.Size = new PerpetuumSoft.Framework.Drawing.Vector(30, 20);
        boundRect4.Size = new PerpetuumSoft.Framework.Drawing.Vector(30, 20);
        autosel = asselect;
        // The guide band reaches from autosel up to 2000. With the default 200 that is 1800 units
        // tall.
        boundRect3.Size = new PerpetuumSoft.Framework.Drawing.Vector(15, (2000 - autosel) * unittopixel);

        barsGroup.Visible = setautolimits;
        guideRect.Visible = setselectlimits;

        // Places everything as if the speed were 0, so the bands have a position even while their
        // group is hidden.
        MoveSliders(0);
        if (setselectlimits)
            SetupGuideEFIS(0);
        if (setautolimits)
            MoveSliders(0);

        // Makes the layout take up the new sizes, positions, visibility and label text.
        widget1.Instrument.Recalculate();
    }
    private void MoveSliders(double shifting)
    {
        double dist = 0;
    dist = asbound + (autobound - asbound)/ 2 - shifting;
    // The centre y is halfHeight + 45 - (value - shifting) * unittopixel. shifting is the current
    // pointer value, so a band at the current speed sits at halfHeight + 45 and the bands scroll
    // against the pointer. The half-span uses integer division: 72 and 130 give 72 + 29 = 101.
    boundRectMajorPilot.Center =new PerpetuumSoft.Framework.Drawing.Vector(208, halfHeight + (45) - dist * unittopixel);
    // Integer division again. The defaults 80 and 182 centre this band at 80 + 51 = 131.
    dist = asdlowselect + (asdhighselect - asdlowselect) / 2 - shifting;
    boundRect1MinorPilot.Center =new PerpetuumSoft.Framework.Drawing.Vector(190, halfHeight + (45) - dist * unittopixel);
    // The defaults 182 and 225 give 182 + 21 = 203.
    dist = asd2highselect + (asd3highselect - asd2highselect)/ 2 - shifting;
    boundRect2MinorPilot.Center =new PerpetuumSoft.Framework.Drawing.Vector(190, halfHeight + (45) - dist * unittopixel);
        // A marker has no span, so it is centred on its own value.
        dist = asmarkerbound - shifting;
        boundRect1.Center =new PerpetuumSoft.Framework.Drawing.Vector(190,halfHeight + (45) - dist * unittopixel);
        // Zero or less hides this marker instead of placing it.
        if (nminbars > 0)
    {
        dist = nminbars - shifting;
        boundRect2.Center =new PerpetuumSoft.Framework.Drawing.Vector(190,halfHeight + (45) - dist * unittopixel);
        boundRect2.Visible = true;
    }
    else
    {
        boundRect2.Visible = false;
    }
        if (asmaxrange > 0)
    {
        dist = asmaxrange - shifting;
        boundRect4.Center =new PerpetuumSoft.Framework.Drawing.Vector(190,halfHeight + (45) - dist * unittopixel);
        boundRect4.Visible = true;
    }
    else
    {
        boundRect4.Visible = false;
    }
    }
    /// <summary>
    /// The guide is resized on every call, because autosel can change between reads.
    /// </summary>
    private void SetupGuideEFIS(double shifting)
    {
        double dist = 0;
    boundRect3.Size = new PerpetuumSoft.Framework.Drawing.Vector(15, (2000 - autosel) * unittopixel);
    // Centre of the span from autosel to 2000, using integer division. An autosel of 200 gives 200
    // + 900 = 1100.
    dist = autosel + (2000 - autosel) / 2 - shifting;
    boundRect3.Center = new PerpetuumSoft.Framework.Drawing.Vector(208, halfHeight + (45) - dist * unittopixel);
    }
    private void widget1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // Only a left click on the visible widget starts a drag.
        if (widget1.Visible && e.Button == System.Windows.Forms.MouseButtons.Left)
        {
            if (zoom_lock)
            {
                // When locked the form does not move, and the cursor shows that the drag is
                // refused.
                Cursor.Current = Cursors.No;
            }
            else
            {
                // ReleaseCapture comes before the message so the widget gives up the mouse first,
                // and Windows then moves the whole borderless form.
                Cursor.Current = Cursors.Hand;

                //Send first WM_LBUTTONUP message to control
                ReleaseCapture();

                //Send WM_NCLBUTTONDOWN message to the form - pretend we're clicking on the window's caption
                SendMessage(this.Handle, 161, 2, 0);
            }
        }
    }
    private void widget1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // Restores the cursor set in widget1_MouseDown.
        Cursor.Current = Cursors.Default;
    }
    /// <summary>
    /// Runs whenever the form loses focus, which includes the end of a drag. Position, lock and
    /// zoom are written each time.
    /// </summary>
    private void AirspeedTapeForm_Deactivate(object sender, System.EventArgs e)
    {
        //If the form lost focus, then we've probably move the instrument around


        SaveWindowLocation();
    }
    private void settingsToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        // Show our preferences dialog
        InstrumentSettingsForm SettingsWindow = new InstrumentSettingsForm();
        // Modal, so the ini can't change under this form while the dialog is open.
        SettingsWindow.ShowDialog(); //Use ShowDialog because we don't want them doing anything while this window is open
        SettingsWindow.Dispose(); //Prevent memory leak (GDI+ errors are no fun)
        // Re-reads every setting and lays the tape out again, so changes take effect without a
        // restart. Zoom and position are not re-read.
        SetupAirSpeedIndicatorEFIS();
    }
    private void setIndicatorMovementToolStripMenuItem_Click(object sender, System.EventArgs e)
    {

        // CheckOnClick has already flipped Checked before Click fires, so the new state is what
        // gets written.
        Utility.IniFiles.WriteInstrumentIni("General", "Lock", setIndicatorMovementToolStripMenuItem.Checked.ToString());
        zoom_lock = setIndicatorMovementToolStripMenuItem.Checked;

    }


    /// <summary>
    /// Each tick moves the pointer one step toward the last target and drags the enabled bands and
    /// guide with it. Nothing moves once steps reaches 0.
    /// </summary>
    private void animateTimer_Tick(object sender, EventArgs e)
    {
        if (steps > 0)
        {
            // For example, going from 100 to 110 with 10 steps adds 1 per tick, so the pointer
            // arrives after 10 ticks of 50 ms.
            asSlider.Value += sliderchange;

            // Bands follow the pointer's current value, not the target, so they scroll in step
            // with the animation.
            if (setautolimits)
                MoveSliders(asSlider.Value);

            if (setselectlimits)
                SetupGuideEFIS(asSlider.Value);

            steps--;
        }
    }

    /// <summary>
    /// Reads the simulator variables from shared memory and updates the instrument
    /// </summary>
    private void ReadFromSharedMemoryTimer_Tick(object sender, System.EventArgs e)
    {
        // Any exception in this tick is swallowed. The pointer keeps its current animation and the
        // next tick tries again.
        try
        {
            MemoryMap.FlightData.read();
            double asValue = 0.0;
            if (side == "Pilot")
            {
                asValue = MemoryMap.FlightData.data.IndicatedAirspeedPilot * unitmultiplier;
            }
            else
            {
                asValue = MemoryMap.FlightData.data.IndicatedAirspeedCopilot * unitmultiplier;
            }

            double currentValue = asSlider.Value;
            // Exact comparison. Any new value restarts the animation from where the pointer is now
            // and drops the steps still left.
            if(asValue!=currentValue)
            {
                steps = stepcount;
                // The whole difference is divided evenly over stepcount ticks.
                sliderchange = (asValue - currentValue) / steps;
            }
            else
            {
                // Stops the animation when the target equals what is already shown.
                steps = 0;
                sliderchange = 0;
            }    

            if (setselectlimits)
            {
                double alt = 0;
                if (side == "Pilot")
                {
                    alt = MemoryMap.FlightData.data.AltitudePilot;
                }
                else
                {
                    alt = MemoryMap.FlightData.data.AltitudeCopilot;
                }
                int valueselect = 0;
                // Up to acstdalt the guide uses asselect, and from maxaccalt up it uses asdselect.
                // Between the two the value falls linearly.
                if (alt <= acstdalt)
                {
                    valueselect=asselect;
                }
                else if (alt >= maxaccalt)
                {
                    valueselect = asdselect;
                }
                else
                {
                    // With the defaults 200 and 13200, an altitude of 20000 gives 200 − 6800 ×
                    // 0.0044915 = 169.46, which rounds to 169.
                    valueselect = Convert.ToInt32(Math.Round(asselect - (alt - acstdalt)*0.004491500090807676, 0));
                }
                // The new autosel is drawn only by the animate tick, and that tick only acts while
                // steps is above 0.
                autosel=valueselect;
            }

            //Toggle Instrument Visibility based on power state
            bool visible = EFISUtils.SetVisible(showAlways, showOnDemand, displayPage, displayUnit);
            // Acts only when visibility changes. Becoming visible also brings the form to the
            // front.
            if (widget1.Visible != visible)
            {
                widget1.Visible = visible;
                if (widget1.Visible)
                {
                    this.BringToFront();
                }
            }

        }
        catch
        {
            // Ignore errors
        }
    }
    /// <summary>
    /// Close the instrument
    /// </summary>
    private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        // Close ends the form and its timers.
        this.Close();
    }

    private void setIndicatorMovementToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
    {
        // Reset Zoom is available only while zoom and position are unlocked.
        resetZoomMenuItem.Enabled = !setIndicatorMovementToolStripMenuItem.Checked;
    }

    private void ResetZoomMenuItem_Click(object sender, EventArgs e)
    {
        // Not saved here. The new zoom is written by the next SaveWindowLocation, for example when
        // the form loses focus.
        zoom = 1.0;
        ScaleWindow(zoom);

    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container, which owns the context menu and both timers.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AirspeedTapeForm));
            this.iascontextmenustrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setIndicatorMovementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.resetZoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.animateTimer = new System.Windows.Forms.Timer(this.components);
            this.widget1 = new PerpetuumSoft.Instrumentation.Windows.Forms.Widget();
            this.readValues = new System.Windows.Forms.Timer(this.components);
            this.iascontextmenustrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // iascontextmenustrip
            // 
            this.iascontextmenustrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.iascontextmenustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.setIndicatorMovementToolStripMenuItem,
            this.toolStripSeparator1,
            this.resetZoomMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.iascontextmenustrip.Name = "iascontextmenustrip";
            this.iascontextmenustrip.Size = new System.Drawing.Size(182, 104);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.settingsToolStripMenuItem.Text = "Settings...";
            this.settingsToolStripMenuItem.ToolTipText = "Edit the Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // setIndicatorMovementToolStripMenuItem
            // 
            this.setIndicatorMovementToolStripMenuItem.CheckOnClick = true;
            this.setIndicatorMovementToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("setIndicatorMovementToolStripMenuItem.Image")));
            this.setIndicatorMovementToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.setIndicatorMovementToolStripMenuItem.Name = "setIndicatorMovementToolStripMenuItem";
            this.setIndicatorMovementToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.setIndicatorMovementToolStripMenuItem.Text = "Lock Zoom and Position";
            this.setIndicatorMovementToolStripMenuItem.ToolTipText = "Lock Zoom and Position";
            this.setIndicatorMovementToolStripMenuItem.CheckedChanged += new System.EventHandler(this.setIndicatorMovementToolStripMenuItem_CheckedChanged);
            this.setIndicatorMovementToolStripMenuItem.Click += new System.EventHandler(this.setIndicatorMovementToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // resetZoomMenuItem
            // 
            this.resetZoomMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("resetZoomMenuItem.Image")));
            this.resetZoomMenuItem.Name = "resetZoomMenuItem";
            this.resetZoomMenuItem.Size = new System.Drawing.Size(181, 22);
            this.resetZoomMenuItem.Text = "Reset Zoom";
            this.resetZoomMenuItem.Click += new System.EventHandler(this.ResetZoomMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.ToolTipText = "Close the Instrument";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // animateTimer
            // 
            this.animateTimer.Interval = 50;
            this.animateTimer.Tick += new System.EventHandler(this.animateTimer_Tick);
            // 
            // widget1
            // 
            this.widget1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.widget1.ContextMenuStrip = this.iascontextmenustrip;
            this.widget1.Cursor = System.Windows.Forms.Cursors.Default;
            this.widget1.HideFocusRectangle = true;
            this.widget1.InstrumentationStream = resources.GetString("widget1.Instrumentation");
            this.widget1.Location = new System.Drawing.Point(0, 0);
            this.widget1.Name = "widget1";
            this.widget1.Size = new System.Drawing.Size(75, 300);
            this.widget1.TabIndex = 1;
            this.widget1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AirspeedTapeForm_KeyDown);
            this.widget1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.widget1_MouseDown);
            this.widget1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.widget1_MouseUp);
            // 
            // readValues
            // 
            this.readValues.Tick += new System.EventHandler(this.ReadFromSharedMemoryTimer_Tick);
            // 
            // AirspeedTapeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSlateGray;
            this.ClientSize = new System.Drawing.Size(75, 300);
            this.ControlBox = false;
            this.Controls.Add(this.widget1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AirspeedTapeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
            this.Deactivate += new System.EventHandler(this.AirspeedTapeForm_Deactivate);
            this.Load += new System.EventHandler(this.AirspeedTapeForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AirspeedTapeForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.widget1_MouseDown);
            this.iascontextmenustrip.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    #endregion
}
