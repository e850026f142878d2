/*
 * Shows one or two animated fuel-flow sliders in a borderless, always-on-top window, and keeps the
 * window's position, lock and zoom in an instrument ini file. Construction picks the ini path from
 * the command line. Load then reads the configuration and saved placement, opens the shared fuel
 * and misc memory maps, and starts two timers. updateTimer reads the maps, converts the selected
 * flow into the configured unit and fuel type, and stores a per-tick increment and step count for
 * each slider; animationTimer spends those steps moving the sliders. The fields fZoom and
 * lockScreen are shared by the zoom, drag and menu handlers, and writeIni saves them whenever the
 * form deactivates or the zoom changes.
 */
using PerpetuumSoft.Instrumentation.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Utility;

public sealed class FuelFlowForm : Form
{
    /// <summary>
    /// Holds the program path at index 0 followed by the arguments, so the constructor's test for
    /// at least 12 entries means 11 or more real arguments.
    /// </summary>
    public string[] commandLineArgs = Environment.GetCommandLineArgs();

    /// <summary>
    /// Both imports are used together by Form1_MouseDown: ReleaseCapture first, then SendMessage to
    /// the form's own handle.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    [DllImport("user32.dll")]
    public static extern bool ReleaseCapture();

    /// <summary>
    /// Zoom factor applied to the 166 by 56 base size. It is changed by the wheel, the keypad plus
    /// and minus keys and Default Size, saved as ZoomFactor, and restored by readIni.
    /// </summary>
    private double fZoom = 1.0;
    /// <summary>
    /// When true, the wheel, keyboard zoom and mouse drag are ignored. It is set from the ini, from
    /// the Lock menu item or from the panel-level lock.
    /// </summary>
    private bool lockScreen = false;

    /// <summary>
    /// Looked up by name from the widget's instrument in FuelFlowForm_Load. configure and both
    /// timers use them, so Load must assign them before anything else touches them.
    /// </summary>
    private PerpetuumSoft.Instrumentation.Model.Slider slider1;
    private PerpetuumSoft.Instrumentation.Model.Slider slider2;

    /// <summary>
    /// Amount animationTimer adds to a slider on each tick while its step counter is positive;
    /// every updateTimer tick recomputes it.
    /// </summary>
    private double fuel1Diff;
    private double fuel2Diff;

    /// <summary>
    /// Remaining animation ticks for each slider; zero means the slider is at rest.
    /// </summary>
    private int fuel1Step;
    private int fuel2Step;

    /// <summary>
    /// Names the flow source for each slider. "None" hides the slider and skips its conversion, and
    /// configure reloads both values from the ini.
    /// </summary>
    private string strOption1 = "Fuel Flow #1";
    private string strOption2 = "None";
    /// <summary>
    /// Serves both as the label caption and as the unit selector in updateTimer_Tick, which
    /// recognises only "Average GPH", "Average KG/hr" and "Average PPH".
    /// </summary>
    private string strUnit = "Average GPH";
    /// <summary>
    /// Selects the Avgas or Jet A-1 conversion family; any other value matches neither branch and
    /// leaves the converted value at 0.
    /// </summary>
    private string unitType = "Avgas";

    /// <summary>
    /// Decimal counts and colour flag read by configure and passed unchanged to
    /// EFISUtils.SetVisible on every update tick.
    /// </summary>
    private int oilDec = 1;
    private int fuelDec = 1;
    private bool invert = false;
    /// <summary>
    /// Number of animation ticks per ease. It starts from the default stepping value and nothing in
    /// this class changes it.
    /// </summary>
    private int steps = InstrumentSettings.defaultStepping;

    /// <summary>
    /// Loaded from the Enabled key by configure and passed to EFISUtils.SetVisible; it defaults to
    /// true when the key is absent.
    /// </summary>
    private bool noEFISSignal = true;

    /// <summary>
    /// Chooses which ini file the instrument uses; this must happen before Load reads it. With 11
    /// or more arguments, the command line is parsed and the per-instrument file name is built from
    /// the panel name and number, so panel "Left" with number 3 gives LeftInstrument3.ini in the
    /// data folder, and the Close item and its separator are hidden.
    /// </summary>
    public FuelFlowForm()
    {
        InitializeComponent();
        
        if (commandLineArgs.Length >= 12)
        {
            // Must run before the path is built, because the panel name, instrument number and
            // lock flag come from InstrumentSettings.
            StartUp.parseCommandLine(commandLineArgs);
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + "\\" + InstrumentSettings.panelName + "Instrument" + InstrumentSettings.instrumentNumber + ".ini";
            closeToolStripMenuItem.Visible = false;
            toolStripSeparator2.Visible = false;
            if (InstrumentSettings.lockInstrument)
            {
                indicatorWidget.ContextMenu = null;
            }
        }
        else
        {
            // Without enough arguments every instance reads and writes the same EFISIndicator.ini,
            // so such windows share one saved position and zoom.
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + "\\EFISIndicator.ini";
        }

        // An unlicensed instance starts a repeating timer whose first tick stops updates and hides
        // the widget; later ticks only repeat the same two assignments.
        if (!InstrumentSettings.instrumentLicensed)
        {
            System.Windows.Forms.Timer demoTimer = new System.Windows.Forms.Timer();
            demoTimer.Tick += new EventHandler(demoTimer_Tick);
            demoTimer.Interval = 1000 * 60 * 10;   // 10 minutes
            demoTimer.Enabled = true;
        }

        // The wheel handler is attached here rather than in InitializeComponent; it fires on the
        // widget, which fills the form.
        indicatorWidget.MouseWheel += new MouseEventHandler(indicatorWidget_MouseWheel);
    }

    /// <summary>
    /// Stopping updateTimer freezes the targets. animationTimer keeps running but can only finish
    /// an ease that is already in progress.
    /// </summary>
    void demoTimer_Tick(object sender, EventArgs e)
    {
        updateTimer.Enabled = false;
        indicatorWidget.Visible = false;
    }

    /// <summary>
    /// Scales the 166 by 56 base size with rounding; zoom 1.25 gives 207.5, rounded to 208, by 70.
    /// The widget gets the same size and zoom scale, so its drawing scales with the window.
    /// </summary>
    private void resizeForm(double fZoom)
    {
        this.Size = new Size((int)Math.Round(166 * fZoom), (int)Math.Round(56 * fZoom));
        // Sizing the widget to the form keeps it covering the whole window, where all mouse and
        // key input arrives.
        indicatorWidget.Size = this.Size;
        indicatorWidget.ZoomScale = fZoom;
        
    }

    /// <summary>
    /// A wheel notch with a delta of 120 changes the zoom by 120 / 1000 / 16 = 0.0075, the same
    /// step as the keypad keys. The new zoom is applied and saved at once.
    /// </summary>
    void indicatorWidget_MouseWheel(object sender, MouseEventArgs e)
    {
        if (!(this.lockScreen))
        {
            double zoomChange = e.Delta / 1000.0 / 16;

            fZoom = fZoom + zoomChange;

            resizeForm(fZoom);

            writeIni();
        }
    }

    /// <summary>
    /// Like the mouse wheel, the keyboard zoom does nothing while lockScreen is set. Any other key
    /// still rewrites the ini, with the zoom unchanged.
    /// </summary>
    private void Form1_KeyDown(object sender, KeyEventArgs e)
    {
        if (this.lockScreen)
            return;
        // Only the numeric keypad Add and Subtract keys change the zoom; any other key leaves
        // zoomChange at 0.
        double zoomChange = 0.0;

        if (e.KeyCode == Keys.Add)
        {
            zoomChange = 0.0075;
        }
        else if (e.KeyCode == Keys.Subtract)
        {
            zoomChange = -0.0075;
        }

        fZoom = fZoom + zoomChange;

        resizeForm(fZoom);

        writeIni();
    }

    /// <summary>
    /// Stores the position relative to the current screen's top-left corner, together with that
    /// screen's index, so readIni can put the form back on the same screen. For a screen whose
    /// bounds start at X 1920 and the form at X 2020, LocationX is saved as 100. The lock state
    /// comes from the menu check rather than from lockScreen.
    /// </summary>
    private void writeIni()
    {
        Screen screen = Screen.FromControl(this);
        int screenNumber = Array.IndexOf(Screen.AllScreens, screen);
        int screenOffsetX = screen.Bounds.X;
        int screenOffsetY = screen.Bounds.Y;
        int offsetX = this.Location.X - screenOffsetX;
        int offsetY = this.Location.Y - screenOffsetY;
  
        IniFiles.WriteInstrumentIni("Instrument", "ScreenNumber", screenNumber.ToString());
        IniFiles.WriteInstrumentIni("Instrument", "LocationX", offsetX.ToString());
        IniFiles.WriteInstrumentIni("Instrument", "LocationY", offsetY.ToString());
        IniFiles.WriteInstrumentIni("Instrument", "ScreenLocked", lockToolStripMenuItem.Checked.ToString());

        IniFiles.WriteInstrumentIni("Adjust", "ZoomFactor", fZoom.ToString());
    }

    /// <summary>
    /// Restores placement only when LocationX exists, and then also reads and parses LocationY.
    /// resizeForm runs in every case, so a first run with no saved data still gets the size for the
    /// current zoom, 1.0 by default.
    /// </summary>
    private void readIni()
    {
        if (IniFiles.ReadInstrumentIni("Instrument", "LocationX") != null)
        {
            int screenNumber = 0;

            if (IniFiles.ReadInstrumentIni("Instrument", "ScreenNumber") != null)
            {
                screenNumber = int.Parse(IniFiles.ReadInstrumentIni("Instrument", "ScreenNumber"));
            }

            // A saved index past the last screen falls back to screen 0; with two screens, a saved
            // index of 2 exceeds 1 and becomes 0, keeping the same offsets.
            if (screenNumber > Screen.AllScreens.Count() - 1)
            {
                screenNumber = 0;
            }

            Screen screen = Screen.AllScreens[screenNumber];

            int screenOffsetX = screen.Bounds.X;
            int screenOffsetY = screen.Bounds.Y;

            // Adds the chosen screen's origin back to the stored offsets, the reverse of writeIni.
            int x = int.Parse(IniFiles.ReadInstrumentIni("Instrument", "LocationX")) + screenOffsetX;
            int y = int.Parse(IniFiles.ReadInstrumentIni("Instrument", "LocationY")) + screenOffsetY;

            this.Location = new System.Drawing.Point(x, y);

            if (IniFiles.ReadInstrumentIni("Instrument", "ScreenLocked") != null)
            {
                // The panel-level lock always wins. A panel-locked instrument stays locked even if
                // the ini says unlocked. Without the ScreenLocked key, or a stored position, the
                // load applies the panel lock.
                lockScreen = bool.Parse(IniFiles.ReadInstrumentIni("Instrument", "ScreenLocked")) || InstrumentSettings.lockInstrument;
            }
            else
            {
                lockScreen = false;
            }

            lockToolStripMenuItem.Checked = lockScreen;

            // Zoom is restored only inside this block, so without a stored position the zoom keeps
            // its current value.
            if (IniFiles.ReadInstrumentIni("Adjust", "ZoomFactor") != null)
            {
                fZoom = double.Parse(IniFiles.ReadInstrumentIni("Adjust", "ZoomFactor"));
            }
        }

        resizeForm(fZoom);
    }

    /// <summary>
    /// Reloads every configuration key, falling back to a fixed default when a key is missing, and
    /// applies slider visibility, label text and alignment. Recalculate at the end makes the
    /// instrument redraw with the changes. It runs at load and again after the Configure dialog
    /// closes.
    /// </summary>
    private void configure()
    {
        PerpetuumSoft.Instrumentation.Model.Label label = null;

        // The caption label is found by name; its text and alignment are set below.
        label = (this.indicatorWidget.Instrument.GetObject("Value")) as PerpetuumSoft.Instrumentation.Model.Label;

        if (IniFiles.ReadInstrumentIni("Instrument Configuration", "Option1") != null)
        {
            strOption1 = IniFiles.ReadInstrumentIni("Instrument Configuration", "Option1");
        }
        else
        {
            strOption1 = "Fuel Flow #1";
        }

        if (IniFiles.ReadInstrumentIni("Instrument Configuration", "Option2") != null)
        {
            strOption2 = IniFiles.ReadInstrumentIni("Instrument Configuration", "Option2");
        }
        else
        {
            strOption2 = "None";
        }

        if (IniFiles.ReadInstrumentIni("Instrument Configuration", "UnitType") != null)
        {
            unitType = IniFiles.ReadInstrumentIni("Instrument Configuration", "UnitType");
        }
        else
        {
            unitType = "Avgas";
        }

        // The caption read here also becomes strUnit, so the conversion in updateTimer_Tick
        // follows whatever caption is stored.
        if (IniFiles.ReadInstrumentIni("Instrument Configuration", "LabelCaption") != null)
        {
            label.Text = IniFiles.ReadInstrumentIni("Instrument Configuration", "LabelCaption");
            strUnit = IniFiles.ReadInstrumentIni("Instrument Configuration", "LabelCaption");
        }
        else
        {
            label.Text = "Average GPH";
            strUnit = "Average GPH";
        }

        if (strOption1 != "None")
        {
            this.slider1.Visible = true;
        }
        else
        {
            this.slider1.Visible = false;
        }

        if (strOption2 != "None")
        {
            this.slider2.Visible = true;
        }
        else
        {
            this.slider2.Visible = false;
        }

        // Alignment follows which sliders are shown: only slider1 gives left, only slider2 gives
        // right, and both or neither give centre.
        if (strOption1 != "None" && strOption2 == "None")
        {
            label.TextAlign = ContentAlignment.MiddleLeft;
        }
        else if (strOption1 == "None" && strOption2 != "None")
        {
            label.TextAlign = ContentAlignment.MiddleRight;
        }
        else
        {

            label.TextAlign = ContentAlignment.MiddleCenter;
        }

        // These values are only stored here; they take effect through EFISUtils.SetVisible on each
        // update tick.
        if (IniFiles.ReadInstrumentIni("Instrument Configuration", "FuelDecimal") != null)
        {
            fuelDec = System.Convert.ToInt32(IniFiles.ReadInstrumentIni("Instrument Configuration", "FuelDecimal"));
        }
        else
        {
            fuelDec = 1;
        }

        if (IniFiles.ReadInstrumentIni("Instrument Configuration", "OilDecimal") != null)
        {
            oilDec = System.Convert.ToInt32(IniFiles.ReadInstrumentIni("Instrument Configuration", "OilDecimal"));
        }
        else
        {
            oilDec = 1;
        }

        if (IniFiles.ReadInstrumentIni("Instrument Configuration", "InvertColor") != null)
        {
            invert = System.Convert.ToBoolean(IniFiles.ReadInstrumentIni("Instrument Configuration", "InvertColor"));
        }
        else
        {
            invert = false;
        }

        if (IniFiles.ReadInstrumentIni("Instrument Configuration", "Enabled") != null)
        {
            noEFISSignal = System.Convert.ToBoolean(IniFiles.ReadInstrumentIni("Instrument Configuration", "Enabled"));
        }
        else
        {
            noEFISSignal = true;
        }

        this.indicatorWidget.Instrument.Recalculate();
    }

    /// <summary>
    /// Sets up in dependency order. The sliders come before configure, which toggles their
    /// visibility, and configure and readIni come before the timers. The memory maps are prepared
    /// before the first update tick reads them, and the panel-level lock is applied last so it
    /// overrides what readIni restored and also removes the context menu.
    /// </summary>
    private void FuelFlowForm_Load(object sender, EventArgs e)
    {
        this.slider1 = (this.indicatorWidget.Instrument.GetObject("FuelFlow1")) as PerpetuumSoft.Instrumentation.Model.Slider;
        this.slider2 = (this.indicatorWidget.Instrument.GetObject("FuelFlow2")) as PerpetuumSoft.Instrumentation.Model.Slider;

        configure();
        readIni();

        // Each map is opened or created and then initialised before any timer starts, since
        // updateTimer_Tick reads both on its first tick.
        MemoryMap.FuelData.openOrCreate();
        MemoryMap.FuelData.initialize();

        MemoryMap.MiscData.openOrCreate();
        MemoryMap.MiscData.initialize();

        EFISUtils.initialize();

        if (InstrumentSettings.lockInstrument)
        {
            this.indicatorWidget.ContextMenuStrip = null;
            this.lockScreen = true;
            lockToolStripMenuItem.Checked = lockScreen;
        }

        // animationTimer starts first, but it does nothing until updateTimer sets a step count.
        animationTimer.Enabled = true;
        // updateTimer computes new targets at the configured read interval, while animationTimer
        // animates toward them every 50 ms. The number of animation steps is the stepping value.
        updateTimer.Interval = InstrumentSettings.valueReadInterval;
        updateTimer.Enabled = true;

    }

    /// <summary>
    /// Acts only on left presses while the widget is visible. When locked, the cursor becomes No
    /// and nothing else happens; when unlocked, the cursor becomes Hand, mouse capture is released
    /// and message 161 with parameter 2 is sent to the form's own handle.
    /// </summary>
    private void Form1_MouseDown(object sender, MouseEventArgs e)
    {
        if (this.indicatorWidget.Visible == true)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (lockScreen == true)
                {
                    Cursor.Current = Cursors.No;
                }
                else
                {
                    Cursor.Current = Cursors.Hand;

                    ReleaseCapture();
                    SendMessage(this.Handle, 161, 2, 0);
                }
            }
        }
    }

    /// <summary>
    /// Saving on deactivation records a position reached by dragging, which the drag code itself
    /// does not save.
    /// </summary>
    private void Form1_Deactivate(object sender, EventArgs e)
    {
        writeIni();
    }

    private string convertDouble(double val)
    {
        return val.ToString();
    }

    /// <summary>
    /// Restores the default cursor after the Hand or No cursor shown on press.
    /// </summary>
    private void Form1_MouseUp(object sender, MouseEventArgs e)
    {
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// CheckOnClick has already toggled Checked when Click runs, so both the ini key and lockScreen
    /// take the new state. Only ScreenLocked is written here; position and zoom wait for the next
    /// writeIni.
    /// </summary>
    private void lockToolStripMenuItem_Click(object sender, EventArgs e)
    {
        IniFiles.WriteInstrumentIni("Instrument", "ScreenLocked", lockToolStripMenuItem.Checked.ToString());
        lockScreen = lockToolStripMenuItem.Checked;
    }

    /// <summary>
    /// Resets zoom and size at once but does not save them; the 1.0 zoom reaches the ini on the
    /// next writeIni, such as when the form deactivates. The CheckedChanged handler disables this
    /// item while locked.
    /// </summary>
    private void defaultSizeToolStripMenuItem_Click(object sender, EventArgs e)
    {
        fZoom = 1.0;

        resizeForm(fZoom);
    }

    private void closeToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Refreshes both memory-map snapshots. For each visible slider it then converts the selected
    /// flow and sets up an ease from the slider's current value to that target, and finally
    /// EFISUtils.SetVisible decides whether the widget shows. An exception abandons the rest of the
    /// tick silently, and the next tick starts again from fresh reads.
    /// </summary>
    private void updateTimer_Tick(object sender, EventArgs e)
    {

        try
        {
            MemoryMap.FuelData.read();
            double conv;
            double fuelVal;

            bool isVisible;

            MemoryMap.MiscData.read();

            // The branch depends on four things: fuel type, which of the four flows Option1 names,
            // the unit caption, and whether the Simulator field equals the one name compared. On a
            // match, the raw flow is multiplied by 3600 and passed to a KGHR conversion, or used
            // as is for KG/hr. Otherwise the raw flow is used directly for GPH and passed to a GPH
            // conversion for the other units. A raw FuelFlow1 of 0.01 with KG/hr and a match gives
            // 36.
            if (strOption1 != "None")
            {
                // Stays 0 when no branch matches, as with an unrecognised caption or fuel type, so
                // the slider then eases toward 0.
                conv = 0;

                // The ease starts from wherever the slider is now, whether it is mid-ease or at
                // rest.
                fuelVal = this.slider1.Value;

                if (unitType == "Avgas")  //CONVERSION TO AVGAS
                {
                    if (strOption1 == "Fuel Flow #1" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHAvGas(MemoryMap.FuelData.data.FuelFlow1 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #1" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow1;
                    }
                    else if (strOption1 == "Fuel Flow #1" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow1 * 3600;
                    }
                    else if (strOption1 == "Fuel Flow #1" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRAvGas(MemoryMap.FuelData.data.FuelFlow1);
                    }
                    else if (strOption1 == "Fuel Flow #1" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow1 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #1" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow1);
                    }
                    // Fuel Flow #2 Conversion
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHAvGas(MemoryMap.FuelData.data.FuelFlow2 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow2;
                    }
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow2 * 3600;
                    }
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRAvGas(MemoryMap.FuelData.data.FuelFlow2);
                    }
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow2 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow2);
                    }
                    // Fuel Flow #3 Conversion
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHAvGas(MemoryMap.FuelData.data.FuelFlow3 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow3;
                    }
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow3 * 3600;
                    }
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRAvGas(MemoryMap.FuelData.data.FuelFlow3);
                    }
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow3 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow3);
                    }
                    // Fuel Flow #4 Conversion
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHAvGas(MemoryMap.FuelData.data.FuelFlow4 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow4;
                    }
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow4 * 3600;
                    }
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRAvGas(MemoryMap.FuelData.data.FuelFlow4);
                    }
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow4 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow4);
                    }
                }  //CONVERSION HAS BEEN PERFORMED...


                else if (unitType == "Jet A-1")  //CONVERSION TO JET-A1
                {
                    // Same table as the Avgas branch but with the JetA1 conversions; the GPH and
                    // KG/hr pass-through cases give the same values in both.
                    if (strOption1 == "Fuel Flow #1" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHJetA1(MemoryMap.FuelData.data.FuelFlow1 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #1" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow1;
                    }
                    else if (strOption1 == "Fuel Flow #1" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow1 * 3600;
                    }
                    else if (strOption1 == "Fuel Flow #1" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRJetA1(MemoryMap.FuelData.data.FuelFlow1);
                    }
                    else if (strOption1 == "Fuel Flow #1" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow1 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #1" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow1);
                    }
                    // Fuel Flow #2 Conversion
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHJetA1(MemoryMap.FuelData.data.FuelFlow2 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow2;
                    }
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow2 * 3600;
                    }
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRJetA1(MemoryMap.FuelData.data.FuelFlow2);
                    }
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow2 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #2" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow2);
                    }
                    // Fuel Flow #3 Conversion
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHJetA1(MemoryMap.FuelData.data.FuelFlow3 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow3;
                    }
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow3 * 3600;
                    }
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRJetA1(MemoryMap.FuelData.data.FuelFlow3);
                    }
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow3 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #3" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow3);
                    }
                    // Fuel Flow #4 Conversion
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHJetA1(MemoryMap.FuelData.data.FuelFlow4 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow4;
                    }
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow4 * 3600;
                    }
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRJetA1(MemoryMap.FuelData.data.FuelFlow4);
                    }
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow4 * 3600);
                    }
                    else if (strOption1 == "Fuel Flow #4" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow4);
                    }
                }  //CONVERSION HAS BEEN PERFORMED...


                // Easing toward the new reading. The gap to the target is split into `steps` equal
                // increments that animationTimer adds one per 50 ms tick. Example: with the needle at
                // 10, a target of 14 and steps = 4, fuel1Diff is 1.0, and the needle reads 11, 12,
                // 13, 14 over about 200 ms. A new update tick recomputes the increment from
                // wherever the needle is at that moment, so a reading that changes mid-ease
                // redirects the needle rather than queuing another ease.
                if (conv != fuelVal)
                {
                    fuel1Step = steps;
                    fuel1Diff = ((conv - fuelVal) / fuel1Step);
                }
                else
                {
                    // Equal values cancel any ease still running, because the step count drops to
                    // 0.
                    fuel1Step = 0;
                    fuel1Diff = 0.0;
                }
            }
            else
            {
                // A hidden slider gets no ease, so its value stays where it was.
                fuel1Step = 0;
                fuel1Diff = 0.0;
            }

            // Slider2 repeats the same selection with Option2, so both sliders show the same flow
            // when both options name it.
            if (strOption2 != "None")
            {
                conv = 0;

                fuelVal = this.slider2.Value;

                if (unitType == "Avgas")  //CONVERSION TO AVGAS
                {
                    if (strOption2 == "Fuel Flow #1" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHAvGas(MemoryMap.FuelData.data.FuelFlow1 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #1" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow1;
                    }
                    else if (strOption2 == "Fuel Flow #1" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow1 * 3600;
                    }
                    else if (strOption2 == "Fuel Flow #1" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRAvGas(MemoryMap.FuelData.data.FuelFlow1);
                    }
                    else if (strOption2 == "Fuel Flow #1" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow1 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #1" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow1);
                    }
                    // Fuel Flow #2 Conversion
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHAvGas(MemoryMap.FuelData.data.FuelFlow2 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow2;
                    }
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow2 * 3600;
                    }
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRAvGas(MemoryMap.FuelData.data.FuelFlow2);
                    }
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow2 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow2);
                    }
                    // Fuel Flow #3 Conversion
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHAvGas(MemoryMap.FuelData.data.FuelFlow3 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow3;
                    }
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow3 * 3600;
                    }
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRAvGas(MemoryMap.FuelData.data.FuelFlow3);
                    }
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow3 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow3);
                    }
                    // Fuel Flow #4 Conversion
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHAvGas(MemoryMap.FuelData.data.FuelFlow4 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow4;
                    }
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow4 * 3600;
                    }
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRAvGas(MemoryMap.FuelData.data.FuelFlow4);
                    }
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow4 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHAvGas(MemoryMap.FuelData.data.FuelFlow4);
                    }
                }  //CONVERSION HAS BEEN PERFORMED...


                else if (unitType == "Jet A-1")  //CONVERSION TO JET-A1
                {
                    if (strOption2 == "Fuel Flow #1" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHJetA1(MemoryMap.FuelData.data.FuelFlow1 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #1" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow1;
                    }
                    else if (strOption2 == "Fuel Flow #1" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow1 * 3600;
                    }
                    else if (strOption2 == "Fuel Flow #1" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRJetA1(MemoryMap.FuelData.data.FuelFlow1);
                    }
                    else if (strOption2 == "Fuel Flow #1" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow1 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #1" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow1);
                    }
                    // Fuel Flow #2 Conversion
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHJetA1(MemoryMap.FuelData.data.FuelFlow2 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow2;
                    }
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow2 * 3600;
                    }
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRJetA1(MemoryMap.FuelData.data.FuelFlow2);
                    }
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow2 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #2" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow2);
                    }
                    // Fuel Flow #3 Conversion
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHJetA1(MemoryMap.FuelData.data.FuelFlow3 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow3;
                    }
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow3 * 3600;
                    }
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRJetA1(MemoryMap.FuelData.data.FuelFlow3);
                    }
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow3 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #3" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow3);
                    }
                    // Fuel Flow #4 Conversion
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoGPHJetA1(MemoryMap.FuelData.data.FuelFlow4 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average GPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow4;
                    }
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = MemoryMap.FuelData.data.FuelFlow4 * 3600;
                    }
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average KG/hr" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoKGHRJetA1(MemoryMap.FuelData.data.FuelFlow4);
                    }
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator == "FSX")
                    {
                        conv = Conv.KGHRtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow4 * 3600);
                    }
                    else if (strOption2 == "Fuel Flow #4" && strUnit == "Average PPH" && MemoryMap.MiscData.data.Simulator != "FSX")
                    {
                        conv = Conv.GPHtoPPHJetA1(MemoryMap.FuelData.data.FuelFlow4);
                    }
                }  //CONVERSION HAS BEEN PERFORMED...


                // Same easing as slider1, with its own step counter and increment.
                if (conv != fuelVal)
                {
                    fuel2Step = steps;
                    fuel2Diff = ((conv - fuelVal) / fuel2Step);
                }
                else
                {
                    fuel2Step = 0;
                    fuel2Diff = 0.0;
                }

            }
            else
            {
                fuel2Step = 0;
                fuel2Diff = 0.0;
            }



            // The widget is updated only when the visibility result differs from its current
            // state, and BringToFront runs only on a change from hidden to shown.
            isVisible = EFISUtils.SetVisible(invert, noEFISSignal, fuelDec, oilDec);

            if (this.indicatorWidget.Visible != isVisible)
            {
                this.indicatorWidget.Visible = isVisible;
                if (this.indicatorWidget.Visible)
                {
                    this.BringToFront();
                }
            }
        }
        catch
        { }
    }

    /// <summary>
    /// Advances the needle ease, one increment per tick at 50 ms. The ease stops when the step
    /// counter reaches zero.
    /// </summary>
    private void animationTimer_Tick(object sender, EventArgs e)
    {
        // Because the increment was the remaining distance divided by the step count, the slider
        // lands on the target after its last step, up to floating-point rounding.
        if (fuel1Step > 0)
        {
            this.slider1.Value = this.slider1.Value + fuel1Diff;
            fuel1Step--;
        }

        // Slider2 moves independently, so either slider may be idle while the other eases.
        if (fuel2Step > 0)
        {
            this.slider2.Value = this.slider2.Value + fuel2Diff;
            fuel2Step--;
        }
    }

    /// <summary>
    /// Runs when the Lock item's check changes: a locked instrument cannot be reset to the default size.
    /// </summary>
    private void lockToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
    {
        defaultSizeToolStripMenuItem.Enabled = !lockToolStripMenuItem.Checked;
    }

    /// <summary>
    /// ShowDialog blocks until the dialog closes. The dialog is then disposed and configure rereads
    /// the ini, so any keys now stored there apply without a restart.
    /// </summary>
    private void configureToolStripMenuItem_Click(object sender, EventArgs e)
    {
        PopupDialog dialog = new PopupDialog();

        dialog.ShowDialog();
        dialog.Dispose();

        configure();
    }

    /// <summary>
    /// Owns the two timers and the context menu, which Dispose releases through it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Fills the form and receives the mouse and key input; its instrument holds the FuelFlow1,
    /// FuelFlow2 and Value objects looked up by name.
    /// </summary>
    private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget indicatorWidget;
    /// <summary>
    /// The interval is set in FuelFlowForm_Load from the configured read interval; animationTimer's
    /// 50 ms interval is set in InitializeComponent.
    /// </summary>
    private System.Windows.Forms.Timer updateTimer;
    private System.Windows.Forms.Timer animationTimer;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem lockToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem defaultSizeToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;

    /// <summary>
    /// Disposing the components container releases the timers and the context menu; Form then
    /// disposes the controls.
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
    /// Builds the controls, menu and timers. The form is borderless, top-most and left out of the
    /// taskbar, and its back colour equals its TransparencyKey, so areas in that colour show
    /// through. Key, mouse-down and mouse-up handlers are wired on both the widget and the form,
    /// the Lock item toggles itself on click, and neither timer is enabled here because
    /// FuelFlowForm_Load starts them.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuelFlowForm));
        this.indicatorWidget = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.lockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.defaultSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.updateTimer = new System.Windows.Forms.Timer(this.components);
        this.animationTimer = new System.Windows.Forms.Timer(this.components);
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // indicatorWidget
        // 
        this.indicatorWidget.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.indicatorWidget.ContextMenuStrip = this.contextMenuStrip1;
        this.indicatorWidget.Cursor = System.Windows.Forms.Cursors.Default;
        this.indicatorWidget.HideFocusRectangle = true;
        this.indicatorWidget.InstrumentationStream = resources.GetString("indicatorWidget.InstrumentationStream");
        this.indicatorWidget.Location = new System.Drawing.Point(0, 0);
        this.indicatorWidget.Maximum = 0D;
        this.indicatorWidget.Minimum = 0D;
        this.indicatorWidget.Name = "indicatorWidget";
        this.indicatorWidget.Size = new System.Drawing.Size(166, 56);
        this.indicatorWidget.TabIndex = 1;
        this.indicatorWidget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
        this.indicatorWidget.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
        this.indicatorWidget.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Font = new System.Drawing.Font(System.Drawing.SystemFonts.MenuFont.FontFamily, 9F);
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.configureToolStripMenuItem,
        this.lockToolStripMenuItem,
        this.toolStripSeparator1,
        this.defaultSizeToolStripMenuItem,
        this.toolStripSeparator2,
        this.closeToolStripMenuItem});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(182, 104);
        // 
        // configureToolStripMenuItem
        // 
        this.configureToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("configureToolStripMenuItem.Image")));
        this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
        this.configureToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
        this.configureToolStripMenuItem.Text = "Configure...";
        this.configureToolStripMenuItem.ToolTipText = "Configure the instrument";
        this.configureToolStripMenuItem.Click += new System.EventHandler(this.configureToolStripMenuItem_Click);
        // 
        // lockToolStripMenuItem
        // 
        this.lockToolStripMenuItem.CheckOnClick = true;
        this.lockToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lockToolStripMenuItem.Image")));
        this.lockToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lockToolStripMenuItem.Name = "lockToolStripMenuItem";
        this.lockToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
        this.lockToolStripMenuItem.Text = "Lock";
        this.lockToolStripMenuItem.ToolTipText = "Lock the instrument position";
        this.lockToolStripMenuItem.Click += new System.EventHandler(this.lockToolStripMenuItem_Click);
        this.lockToolStripMenuItem.CheckedChanged += new System.EventHandler(this.lockToolStripMenuItem_CheckedChanged);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
        // 
        // defaultSizeToolStripMenuItem
        // 
        this.defaultSizeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
        this.defaultSizeToolStripMenuItem.Name = "settingsToolStripMenuItem";
        this.defaultSizeToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
        this.defaultSizeToolStripMenuItem.Text = "Default Size";
        this.defaultSizeToolStripMenuItem.Click += new System.EventHandler(this.defaultSizeToolStripMenuItem_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
        // 
        // closeToolStripMenuItem
        // 
        this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
        this.closeToolStripMenuItem.Name = "saveToolStripMenuItem";
        this.closeToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
        this.closeToolStripMenuItem.Text = "Close";
        this.closeToolStripMenuItem.ToolTipText = "Close the instrument";
        this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
        // 
        // updateTimer
        // 
        this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
        // 
        // animationTimer
        // 
        this.animationTimer.Interval = 50;
        this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
        // 
        // FuelFlowForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkSlateGray;
        this.ClientSize = new System.Drawing.Size(166, 56);
        this.ControlBox = false;
        this.Controls.Add(this.indicatorWidget);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FuelFlowForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
        this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
        this.Load += new System.EventHandler(this.FuelFlowForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
