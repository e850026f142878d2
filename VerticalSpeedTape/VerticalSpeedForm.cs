/*
 * Shows a borderless, always-on-top vertical speed tape whose needle follows a value read from
 * shared memory maps. The constructor picks the instrument's ini path from the command line, and
 * Load then reads position, zoom and display options from that ini, opens the memory maps and
 * starts two timers. Each updateTimer tick reads the maps, sets the selected-speed pointer, flight
 * director and visibility, and computes a step that the 50 ms trendTimer uses to move the needle
 * toward the new target over several ticks. The mouse wheel and the +/- keys resize the form, and
 * position, lock state and zoom are written back to the ini after those changes and on
 * deactivation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using PerpetuumSoft.Instrumentation.Model;
using System.Runtime.InteropServices;
using System.Linq;

public sealed class VerticalSpeedForm : System.Windows.Forms.Form
{
    public System.String[] commandLineArgs = System.Environment.GetCommandLineArgs();
    /// <summary>
    /// Set from the ini in ReadSettings, from the menu, or forced true in Load. While true it
    /// blocks zooming and dragging.
    /// </summary>
    private bool isLocked = false;
    private bool FDActive = false;
    /// <summary>
    /// adder and runs are shared by two timers: updateTimer sets them, and each trendTimer tick
    /// adds adder to the needle and decrements runs until it reaches 0.
    /// </summary>
    private double adder = 0;
    private int runs = 0;
    /// <summary>
    /// Scale factor applied to the base 82 x 270 size, where 1 means the base size.
    /// </summary>
    private double zoomSetting = 1;
    private Slider VerticalSpeed;
    private Slider VerticalSpeedSelected;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Timer trendTimer;
    private PerpetuumSoft.Instrumentation.Windows.Forms.Widget widget;
    /// <summary>
    /// updateTimer reads the pilot field when this is "FO" and the copilot field for any other
    /// value.
    /// </summary>
    string side = "FO";
    int       displayUnit = 1;
    int       displayPage = 1;
    /// <summary>
    /// Number of trend ticks used to reach each new target.
    /// </summary>
    int      trendSteps = Utility.InstrumentSettings.defaultStepping;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem menuSettings;
    private System.Windows.Forms.ToolStripMenuItem menuLockPosition;
    private System.Windows.Forms.ToolStripSeparator menuSeparator;
    private System.Windows.Forms.ToolStripMenuItem menuClose;
    private System.Windows.Forms.ToolStripSeparator menuCloseSeparator;
    private System.Windows.Forms.ToolStripMenuItem menuResetZoom;
    /// <summary>
    /// showAlways, showOnDemand, displayPage and displayUnit are passed unchanged to
    /// EFISUtils.SetVisible on every update tick.
    /// </summary>
    bool showAlways = true;
    bool showOnDemand = false;
    private System.Windows.Forms.Timer updateTimer;
    /// <summary>
    /// The ini path must be set here, before Load, because ReadSettings and ReadADConfigSetting
    /// read through it.
    /// </summary>
    public VerticalSpeedForm()
    {
        InitializeComponent();

        if (commandLineArgs.Length >= 12)//12 because first argument is apparently always location of exe
        {
            Utility.StartUp.parseCommandLine(commandLineArgs);//see Utility.InstrumentSettings

            Utility.ApplicationSettings.iniPathInstrument = Utility.ApplicationSettings.dataFilePath
                + StringLookup.cg(-142053302) + Utility.InstrumentSettings.panelName
                + StringLookup.cg(-142053256) + Utility.InstrumentSettings.instrumentNumber
                + StringLookup.cg(-142053359);

            // When launched with panel arguments, the Close item and its separator are hidden.
            menuClose.Visible = false;
            menuCloseSeparator.Visible = false;

            if (Utility.InstrumentSettings.lockInstrument)
                widget.ContextMenu = null;
        }
        else
        {
            Utility.ApplicationSettings.iniPathInstrument = Utility.ApplicationSettings.dataFilePath
                + StringLookup.cg(-142053372);
        }

        // The timer is never disabled, so every 10 minutes its tick stops updates and hides the
        // widget.
        if (!Utility.InstrumentSettings.instrumentLicensed)
        {
            System.Windows.Forms.Timer trialTimer = new System.Windows.Forms.Timer();
            trialTimer.Tick += new System.EventHandler(this.trialTimer_Tick);
            trialTimer.Interval = 600000;//10minutes
            trialTimer.Enabled = true;
        }


        // The wheel handler is attached only to the widget, and here rather than in
        // InitializeComponent.
        widget.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseWheel);
    }

    private void trialTimer_Tick(object sender, EventArgs e)
    {
        updateTimer.Enabled = false;
        widget.Visible = false;
    }

    /// <summary>
    /// Scales and rounds the base size. For zoom 1.5, both the form and the widget become 123 x
    /// 405, and the instrument is drawn at the same scale.
    /// </summary>
    private void ApplyZoom(double zoomValue)
    {
        this.Size = new System.Drawing.Size((int)System.Math.Round(82 * zoomValue), (int)System.Math.Round(270 * zoomValue));
        widget.Size = this.Size;
        widget.ZoomScale = zoomValue;
    }



    #region Events
    private void MainForm_MouseWheel(object sender, MouseEventArgs e)
    {
        if (!isLocked)
        {
            // A wheel Delta of 120 gives 120 / 1000 / 16 = 0.0075, the same step as one +/- key
            // press. A negative Delta shrinks the form.
            double increment = (e.Delta / 1000.0) / 16.0;
            zoomSetting = zoomSetting + increment;

            ApplyZoom(zoomSetting);
            SaveSettings();
        }
    }        


    private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (isLocked)
            return;
        // Any key other than Add or Subtract leaves increment at 0, but the size is still
        // reapplied and the settings saved.
        double increment = 0;

        if (e.KeyCode == Keys.Add)
        {
            increment = 0.0075;
        }
        else if (e.KeyCode == Keys.Subtract)
        {
            increment = -0.0075;
        }
        zoomSetting = zoomSetting + increment;

        ApplyZoom(zoomSetting);

        SaveSettings();
    }

    /// <summary>
    /// Stores the position relative to the form's current screen. For example, a form at X 2020 on
    /// a screen starting at X 1920 is saved as screen.x 100 with that screen's index.
    /// </summary>
    private void SaveSettings()
    {
        System.Windows.Forms.Screen screen = Screen.FromControl(this);
        int screenNum = Array.IndexOf(Screen.AllScreens, screen);
        int locationX = screen.Bounds.X;
        int locationY = screen.Bounds.Y;

        int screenX = this.Location.X - locationX;
        int screenY = this.Location.Y - locationY;

        Utility.IniFiles.WriteInstrumentIni("Position", "screenNum", screenNum.ToString());
        Utility.IniFiles.WriteInstrumentIni("Position", "screen.x", screenX.ToString());
        Utility.IniFiles.WriteInstrumentIni("Position", "screen.y", screenY.ToString());
        Utility.IniFiles.WriteInstrumentIni("Position", "IsLocked", menuLockPosition.Checked.ToString());

        Utility.IniFiles.WriteInstrumentIni("Size", "Zoom", zoomSetting.ToString());
    }

    /// <summary>
    /// Position, lock and zoom are restored only when screen.x exists. Otherwise the form keeps its
    /// designer location and the current zoom is applied.
    /// </summary>
    private void ReadSettings()
    {
        if (Utility.IniFiles.ReadInstrumentIni("Position", "screen.x") != null)        //Does this instrument file contain the element X
        {
            int screenNum = 0;
            if (Utility.IniFiles.ReadInstrumentIni("Position", "screenNum") != null)
                screenNum = int.Parse(Utility.IniFiles.ReadInstrumentIni("Position", "screenNum"));//and read it

            // A saved index beyond the current screen list falls back to entry 0. For example,
            // index 2 with two screens becomes 0.
            if (screenNum > Screen.AllScreens.Count() - 1)
            {
                screenNum = 0;
            }

            Screen screen = Screen.AllScreens[screenNum];
            int locationX = screen.Bounds.X;
            int locationY = screen.Bounds.Y;

            int x = int.Parse(Utility.IniFiles.ReadInstrumentIni("Position", "screen.x")) + locationX;
            int y = int.Parse(Utility.IniFiles.ReadInstrumentIni("Position", "screen.y")) + locationY;

                Location = new System.Drawing.Point(x, y);            //and set the position of the widget

            // The stored flag is ORed with the command-line lock, so a locked instrument stays
            // locked even when the ini says false.
            if (Utility.IniFiles.ReadInstrumentIni("Position", "IsLocked") != null)        //Another element in the ini I added
                isLocked = bool.Parse(Utility.IniFiles.ReadInstrumentIni("Position", "IsLocked")) ||        //and read it
                    Utility.InstrumentSettings.lockInstrument;
            else
                isLocked = false;

            menuLockPosition.Checked = isLocked;

            if (Utility.IniFiles.ReadInstrumentIni("Size", "Zoom") != null)        //Another element in the ini I added
                zoomSetting = double.Parse(Utility.IniFiles.ReadInstrumentIni("Size", "Zoom"));//and read it
        }
        ApplyZoom(zoomSetting);
    }

    /// <summary>
    /// Reads the scale range and display options from the instrument ini, using a default for each
    /// absent key. It runs at load and again after the options dialog closes.
    /// </summary>
    private void ReadADConfigSetting()
    {
        double range = 0.0;
        Scale vertSpeedEFIScale = (widget.Instrument.GetObject("VerticalSpeedEFIS.Scale")) as Scale;

        if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052517), StringLookup.cg(-142052536)) != null)
        {
            range = Double.Parse(Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052517), StringLookup.cg(-142052536)));   //and read it
        } else {
            range = 2000;
        }
        // The scale is symmetric around zero: a range of 2000 gives -2000 to 2000. Recalculate is
        // called after both limits are set.
        vertSpeedEFIScale.Maximum = range;
        vertSpeedEFIScale.Minimum = range * -1;
        widget.Instrument.Recalculate();

        // The side value is stored under a key literally named "FO".
        if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), "FO") != null)
        {
            side = Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), "FO");
        } else {
            side = "FO";
        }

        if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052591)) != null)
        {
            displayPage = Convert.ToInt32(Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052591)));   //and read it
        }
        else
        {
            displayPage = 1;
        }

        if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052601)) != null)
        {
            displayUnit = Convert.ToInt32(Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052601)));   //and read it
        }
        else
        {
            displayUnit = 1;
        }

        if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052556)) != null)
        {
            showAlways = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052556)));
        }
        else
        {
            showAlways = true;
        }

        if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052569)) != null)
        {
            showOnDemand = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052569)));
        }
        else
        {
            showOnDemand = false;
        }
    }

    private void MainForm_Load(object sender, System.EventArgs e)
    {
        // The sliders are looked up first because the timer handlers use them.
        VerticalSpeed        = widget.Instrument.GetObject("VerticalSpeedEFIS.Vertical Speed") as Slider;
        VerticalSpeedSelected = widget.Instrument.GetObject("VerticalSpeedEFIS.VS Sel") as Slider;

        ReadSettings();
        ReadADConfigSetting();
        // The maps are opened before updateTimer starts, since each tick reads them.
        OpenOrCreate();
        // This runs after ReadSettings, so the command-line lock overrides the ini, including when
        // no IsLocked key existed.
        if (Utility.InstrumentSettings.lockInstrument)
        {
            widget.ContextMenuStrip = null;
            isLocked = true;
            menuLockPosition.Checked = isLocked;
        }
        trendTimer.Enabled = true;
        updateTimer.Interval = Utility.InstrumentSettings.valueReadInterval;//.valueReadInterval is used for trending - see updateTimer_Tick()
        updateTimer.Enabled = true;
    }

    /// <summary>
    /// Each memory map is opened or created and then initialized, in that order, and EFISUtils is
    /// initialized last.
    /// </summary>
    private void OpenOrCreate()
    {
        MemoryMap.FlightData.openOrCreate();

        MemoryMap.FlightData.initialize();

        MemoryMap.AutoPilotData.openOrCreate();

        MemoryMap.AutoPilotData.initialize();

        MemoryMap.MiscData.openOrCreate();

        MemoryMap.MiscData.initialize();

        Utility.EFISUtils.initialize();
    }
    
    private void MainForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (widget.Visible)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Locked instruments show the No cursor instead. Mouse capture is released before
                // the message is sent to this form's own handle.
                if (!isLocked)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Hand;

                    ReleaseCapture();

                    SendMessage(this.Handle, 0xA1, 0x002, 0);
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.No;
                }
            }
        }
    }

    private void MainForm_Deactivate(object sender, System.EventArgs e)
    {
        // This saves the position after drags, since dragging itself never calls SaveSettings.
        SaveSettings();
    }


    private void menuSettings_Click(object sender, EventArgs e)
    {
        // The dialog is modal, so ReadADConfigSetting runs only after it closes and then picks up
        // whatever it wrote to the ini.
        OptionsDialog settings = new OptionsDialog();
        settings.ShowDialog();
        settings.Dispose();

        ReadADConfigSetting();
    }

    private void menuLockPosition_Click(object sender, EventArgs e)
    {
        // With CheckOnClick set, Checked is already toggled when Click fires, so the stored lock
        // and isLocked take the new state.
        Utility.IniFiles.WriteInstrumentIni("Position", "IsLocked", menuLockPosition.Checked.ToString());

        isLocked = menuLockPosition.Checked;
    }

    private void MainForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        System.Windows.Forms.Cursor.Current = Cursors.Default;
    }

    private void trendTimer_Tick(object sender, EventArgs e)
    {
        // Moves the needle one step per 50 ms tick. For example, runs 10 and adder 50 carry the
        // value from 0 to 500 in 10 ticks.
        if (runs > 0)
        {
            VerticalSpeed.Value = VerticalSpeed.Value + adder;
            runs--;
        }
    }

    private void menuResetZoom_Click(object sender, EventArgs e)
    {
        // Returns to the base 82 x 270 size. No SaveSettings follows, so the ini keeps the old
        // zoom until the next save.
        zoomSetting = 1;
        ApplyZoom(zoomSetting);
    }

    private void menuClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Also fires when ReadSettings or Load sets Checked, so Reset Zoom stays disabled whenever the
    /// instrument is locked.
    /// </summary>
    private void menuLockPosition_CheckedChanged(object sender, System.EventArgs e)
    {
        menuResetZoom.Enabled = !menuLockPosition.Checked;
    }


    #endregion

    #region Methods

    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    public static extern bool ReleaseCapture();

    /// <summary>
    /// FDActive records the last applied state, so updateTimer calls this only when the wanted
    /// state changes.
    /// </summary>
    private void SetFDVisible(bool show)
    {
        try
        {
            FDActive = show;
            VerticalSpeedSelected.Visible = show;
        }
        catch
        {
        }
    }
    #endregion
    /// <summary>
    /// An exception anywhere in a tick is swallowed and the rest of that tick is skipped. The next
    /// tick starts again with fresh reads.
    /// </summary>
    private void updateTimer_Tick(object sender, EventArgs e)
    {
        try
        {
            MemoryMap.FlightData.read();

            MemoryMap.AutoPilotData.read();

            MemoryMap.MiscData.read();

            double target = 0;
            if (side == "FO")
            {
                target = MemoryMap.FlightData.data.VerticalSpeedPilot;
            }
            else
            {
                target = MemoryMap.FlightData.data.VerticalSpeedCopilot;
            }

            double val = VerticalSpeed.Value;

            // Each tick restarts the trend from the needle's current value. For example, with
            // trendSteps 10, value 100 and target 600, adder is 50. Unfinished steps are replaced
            // by the new ones.
            if (val != target)
            {
                runs = trendSteps;
                adder = (target - val) / runs;
            }
            else
            {
                runs = 0;//setting to 0 should break out of the trend timer.
                adder = 0;
            }

            VerticalSpeedSelected.Value = MemoryMap.AutoPilotData.data.VerticalSpeedSelected;

            // For "MSFSACAR", any mode above 0 shows the selected-speed pointer; elsewhere only
            // mode 1 does. For example, mode 2 shows it there but hides it for other simulators.
            if (MemoryMap.MiscData.data.Simulator == "MSFSACAR") //ACARS FC is different to all the others
            {
                if (FDActive != ((MemoryMap.AutoPilotData.data.FlightDirectorMode) > 0))
                {
                    SetFDVisible((MemoryMap.AutoPilotData.data.FlightDirectorMode) > 0);  //A FD mode of 0 means un-clutter, otherwise show FDs 
                }
            }
            else
            {
                if (FDActive != (MemoryMap.AutoPilotData.data.FlightDirectorMode == 1))
                {
                    SetFDVisible(MemoryMap.AutoPilotData.data.FlightDirectorMode == 1);
                }
            }

            // The widget's visibility is changed only when the result differs, and the form is
            // brought to the front only when it becomes visible.
            bool show = Utility.EFISUtils.SetVisible(showAlways, showOnDemand, displayPage, displayUnit);
            if (this.widget.Visible != show)
            {
                this.widget.Visible = show;

                if (this.widget.Visible)
                    base.BringToFront();
            }
        }
        catch
        {
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The form's TransparencyKey matches the form and widget back colour, so those areas are
    /// see-through. KeyDown and MouseDown are wired on both the form and the widget, while MouseUp
    /// goes to the widget only.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerticalSpeedForm));
        this.trendTimer = new System.Windows.Forms.Timer(this.components);
        this.widget = new PerpetuumSoft.Instrumentation.Windows.Forms.Widget();
        this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.menuLockPosition = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.menuResetZoom = new System.Windows.Forms.ToolStripMenuItem();
        this.menuCloseSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
        this.updateTimer = new System.Windows.Forms.Timer(this.components);
        this.contextMenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // trendTimer
        // 
        this.trendTimer.Interval = 50;
        this.trendTimer.Tick += new System.EventHandler(this.trendTimer_Tick);
        // 
        // widget
        // 
        this.widget.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.widget.BackColor = System.Drawing.Color.DarkSlateGray;
        this.widget.ContextMenuStrip = this.contextMenuStrip;
        this.widget.Cursor = System.Windows.Forms.Cursors.Default;
        this.widget.HideFocusRectangle = true;
        this.widget.InstrumentationStream = resources.GetString(StringLookup.cg(-142051495));
        this.widget.Location = new System.Drawing.Point(0, 0);
        this.widget.Name = StringLookup.cg(-142051564);
        this.widget.Size = new System.Drawing.Size(82, 270);
        this.widget.TabIndex = 1;
        this.widget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
        this.widget.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
        this.widget.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
        // 
        // contextMenuStrip
        // 
        this.contextMenuStrip.Font = new System.Drawing.Font(StringLookup.cg(-142051575), 9F);
        this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSettings,
            this.menuLockPosition,
            this.menuSeparator,
            this.menuResetZoom,
            this.menuCloseSeparator,
            this.menuClose});
        this.contextMenuStrip.Name = StringLookup.cg(-142051528);
        this.contextMenuStrip.Size = new System.Drawing.Size(182, 104);
        // 
        // menuSettings
        // 
        this.menuSettings.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.cg(-142051376))));
        this.menuSettings.Name = StringLookup.cg(-142051339);
        this.menuSettings.Size = new System.Drawing.Size(181, 22);
        this.menuSettings.Text = StringLookup.cg(-142051348);
        this.menuSettings.ToolTipText = StringLookup.cg(-142051450);
        this.menuSettings.Click += new System.EventHandler(this.menuSettings_Click);
        // 
        // menuLockPosition
        // 
        this.menuLockPosition.CheckOnClick = true;
        this.menuLockPosition.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.cg(-142051417))));
        this.menuLockPosition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.menuLockPosition.Name = StringLookup.cg(-142051776);
        this.menuLockPosition.Size = new System.Drawing.Size(181, 22);
        this.menuLockPosition.Text = StringLookup.cg(-142051717);
        this.menuLockPosition.ToolTipText = StringLookup.cg(-142051809);
        this.menuLockPosition.CheckedChanged += new System.EventHandler(this.menuLockPosition_CheckedChanged);
        this.menuLockPosition.Click += new System.EventHandler(this.menuLockPosition_Click);
        // 
        // menuSeparator
        // 
        this.menuSeparator.Name = StringLookup.cg(-142051807);
        this.menuSeparator.Size = new System.Drawing.Size(178, 6);
        // 
        // menuResetZoom
        // 
        this.menuResetZoom.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.cg(-142051621))));
        this.menuResetZoom.Name = StringLookup.cg(-142051587);
        this.menuResetZoom.Size = new System.Drawing.Size(181, 22);
        this.menuResetZoom.Text = StringLookup.cg(-142051607);
        this.menuResetZoom.Click += new System.EventHandler(this.menuResetZoom_Click);
        // 
        // menuCloseSeparator
        // 
        this.menuCloseSeparator.Name = StringLookup.cg(-142051686);
        this.menuCloseSeparator.Size = new System.Drawing.Size(178, 6);
        // 
        // menuClose
        // 
        this.menuClose.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.cg(-142051649))));
        this.menuClose.Name = StringLookup.cg(-142052012);
        this.menuClose.Size = new System.Drawing.Size(181, 22);
        this.menuClose.Text = StringLookup.cg(-142052005);
        this.menuClose.ToolTipText = StringLookup.cg(-142052018);
        this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
        // 
        // updateTimer
        // 
        this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
        // 
        // VerticalSpeedForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DarkSlateGray;
        this.ClientSize = new System.Drawing.Size(82, 270);
        this.ControlBox = false;
        this.Controls.Add(this.widget);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font(StringLookup.cg(-142051996), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ForeColor = System.Drawing.SystemColors.ControlText;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.cg(-142052065);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.TopMost = true;
        this.TransparencyKey = System.Drawing.Color.DarkSlateGray;
        this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
        this.contextMenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
