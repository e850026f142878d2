/*
 * Shows one fuel tank's quantity as a borderless, always-on-top gauge. The quantity is read from
 * shared-memory data and converted into the panel's chosen unit. The form's position, lock state
 * and zoom are kept in an instrument ini file, and the gauge settings are read from the same file.
 * On load the gauge objects are fetched, then settings, window state and the memory maps are set
 * up before the timers start. Every valueDataTimer tick computes a new target and a per-step
 * increment. SlideTimer then moves the slider toward that target in small steps every 50 ms and
 * recolours the warning elements as it goes.
 */
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Framework.Drawing;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Resources;
using Utility;
using MemoryMap;
using System.Linq;

public sealed class FuelIndicatorForm : Form
{
    /// <summary>
    /// When true, mouse-wheel and keyboard zoom and dragging are ignored; it is set from the ini,
    /// the lock menu item or InstrumentSettings.lockInstrument.
    /// </summary>
    private bool locked = false;

    // Instrument variables
    private Slider slider;
    /// <summary>
    /// These are fetched by name from the loaded instrument in FuelIndicator_Load, so they stay
    /// null until the form has loaded.
    /// </summary>
    private LinearLevel levelBar;
    private PerpetuumSoft.Instrumentation.Model.Label unitLabel;
    private PerpetuumSoft.Instrumentation.Model.Rectangle warningRectangle;
    private PerpetuumSoft.Instrumentation.Model.Label offLabel;

    // Software variables
    private double scaleMaximum = 40;
    /// <summary>
    /// A slider value at or below this turns the level bar red and shows the warning rectangle (see
    /// UpdateWarning).
    /// </summary>
    private double warningLevel = 5;
    /// <summary>
    /// Selects which FuelData.data.FuelQtyN field valueDataTimer_Tick reads; any value outside 1–8
    /// leaves the quantity at 0.
    /// </summary>
    private int tankNumber = 1;
    /// <summary>
    /// Compared against fixed lookup strings in ConvertQuantity to choose the display unit;
    /// LoadSettings overwrites this initial value.
    /// </summary>
    private string panelTemplate = StringLookup.cc(1510722333);
    private string fuelType = StringLookup.cc(1510723255);
    private int efisInputPanel = 1;
    private int efisShow = 1;
    private bool efisShowMenu = false;
    private bool enableXmlVar = true;
    /// <summary>
    /// Number of SlideTimer ticks used to move the slider from its current value to a new reading.
    /// </summary>
    private int stepping = InstrumentSettings.defaultStepping;
    /// <summary>
    /// Amount added to the slider on each SlideTimer tick; slideStepsLeft counts the ticks still to
    /// run.
    /// </summary>
    private double slideStep;
    private int slideStepsLeft = 0;

	/// <summary>
	/// Used with ReleaseCapture in FuelIndicator_MouseDown so Windows drags the borderless form.
	/// </summary>
	[DllImport("User32.dll", CharSet = CharSet.Auto)]
	public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

	[DllImport("user32.dll")]
	public static extern bool ReleaseCapture();
 
    public string[] commandLineArgs = Environment.GetCommandLineArgs();
    /// <summary>
    /// 1.0 corresponds to the designer size of 70 by 220 pixels; ApplyZoom scales from that base.
    /// </summary>
    private double zoomFactor = 1.0;

    public FuelIndicatorForm()
    {
        InitializeComponent();
        // With at least 12 arguments, the settings come from the command line and the ini path is
        // built from the panel name and instrument number, so several instances can keep separate
        // files. Exit is hidden in this case.
        if (commandLineArgs.Length >= 12)
        {
            StartUp.parseCommandLine(commandLineArgs);
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + StringLookup.cc(1510722539) + InstrumentSettings.panelName + StringLookup.cc(1510722553) + InstrumentSettings.instrumentNumber + StringLookup.cc(1510722508);
            ExitMenuStripMenuItem.Visible = false;
            exitSeparator.Visible = false;
            if (InstrumentSettings.lockInstrument)
            {
                indicatorWidget1.ContextMenu = null;
            }
        }
        else
        {
            // Fewer than 12 arguments means a standalone run, which uses one fixed ini file name
            // and keeps the Exit item.
            ApplicationSettings.iniPathInstrument = ApplicationSettings.dataFilePath + StringLookup.cc(1510722519);
        }

        // When unlicensed, a timer fires after 600000 ms (10 minutes), stops data reads and hides
        // the gauge. Later ticks repeat the same harmless assignments.
        if (!InstrumentSettings.instrumentLicensed)
        {
            Timer licenseTimer = new Timer();
            licenseTimer.Tick += LicenseTimer_Tick;
            licenseTimer.Interval = 600000;
            licenseTimer.Enabled = true;
        }

        // The designer wires KeyDown and MouseDown but not the wheel, so it is attached here.
        indicatorWidget1.MouseWheel += indicatorWidget1_MouseWheel;
    }

    private void LicenseTimer_Tick(object sender, EventArgs e)
    {
        valueDataTimer.Enabled = false;
        indicatorWidget1.Visible = false;
    }

    private void ApplyZoom(double zoom)
    {
        // The form and widget are sized from the 70 by 220 base; for example, zoom 1.5 gives 105
        // by 330 pixels.
        Size = new System.Drawing.Size((int)Math.Round(70 * zoom), (int)Math.Round(220 * zoom));
        indicatorWidget1.Size = Size;
        indicatorWidget1.ZoomScale = zoom;
    }

    private void indicatorWidget1_MouseWheel(object sender, MouseEventArgs e)
    {
        if (!locked)
        {
            // A standard wheel notch of 120 gives 120 / 1000 / 16 = 0.0075, the same step the
            // keyboard handler uses.
            double fFactDiff = e.Delta / 1000.0 / 16.0;
            zoomFactor = zoomFactor + fFactDiff;

            ApplyZoom(zoomFactor);
            SaveWindowState();
        }
    }

    private void FuelIndicator_KeyDown(object sender, KeyEventArgs e)
    {
        if (locked)
            return;
        // Keys other than numeric-pad plus and minus leave the diff at 0, yet the zoom is still
        // reapplied and saved.
        double fFactDiff = 0.0;
        if (e.KeyCode == Keys.Add)
        {
            fFactDiff = 0.0075;
        }
        else if (e.KeyCode == Keys.Subtract)
        {
            fFactDiff = -0.0075;
        }

        zoomFactor = zoomFactor + fFactDiff;

        ApplyZoom(zoomFactor);
        SaveWindowState();
    }

    // Saves state of Indicator.
    private void SaveWindowState()
    {
        // Proper Screen Positioning
        int intResultLeft;
        int intResultTop;

        System.Drawing.Point serverLocation;

        // The position is stored relative to the bounds of the monitor holding the form, together
        // with that monitor's index. LoadWindowState can then restore it on the same monitor even
        // if monitors are arranged differently.
        Screen thisScreen = Screen.FromControl(this);
		int screenIndex = Array.IndexOf(Screen.AllScreens, thisScreen);
		System.Drawing.Rectangle bounds = thisScreen.Bounds;
		Int32 X = bounds.X;
		Int32 Y = bounds.Y;

        serverLocation = this.Location;

        intResultLeft = serverLocation.X - X;
        intResultTop = serverLocation.Y - Y;

        IniFiles.WriteInstrumentIni("IndicatorWindowPosition", "Monitor", screenIndex.ToString());
        IniFiles.WriteInstrumentIni("IndicatorWindowPosition", "ResultLeft", intResultLeft.ToString());
        IniFiles.WriteInstrumentIni("IndicatorWindowPosition", "ResultTop", intResultTop.ToString()); 
        IniFiles.WriteInstrumentIni("IndicatorWindowPosition", "Locked", LockToolStripMenuItem.Checked.ToString());
        IniFiles.WriteInstrumentIni("Zoom", "Zoom", zoomFactor.ToString());
    }
    /// <summary>
    /// Runs only after LoadSettings in FuelIndicator_Load. The stored offsets are added back to the
    /// saved monitor's origin; if that index no longer exists, screen 0 is used. Zoom and lock are
    /// read only when a saved position exists, but ApplyZoom always runs so the form gets its size.
    /// </summary>
    private void LoadWindowState()
    {
        if (IniFiles.ReadInstrumentIni("IndicatorWindowPosition", "ResultLeft") != null)
        {
            int monitorIndex = 0;
            if (IniFiles.ReadInstrumentIni("IndicatorWindowPosition", "Monitor") != null)
            {
                monitorIndex = int.Parse(IniFiles.ReadInstrumentIni("IndicatorWindowPosition", "Monitor"));
            }

            if(monitorIndex > Screen.AllScreens.Count() - 1)
            {
                monitorIndex = 0;
            }

            Screen specifiedScreen = Screen.AllScreens[monitorIndex];
            int X = specifiedScreen.Bounds.X;
            int Y = specifiedScreen.Bounds.Y;

            int intXLeft = int.Parse(IniFiles.ReadInstrumentIni("IndicatorWindowPosition", "ResultLeft")) + X;
            int intXTop = int.Parse(IniFiles.ReadInstrumentIni("IndicatorWindowPosition", "ResultTop")) + Y;
            Location = new System.Drawing.Point(intXLeft, intXTop);

            if (IniFiles.ReadInstrumentIni("IndicatorWindowPosition", "Locked") != null)
            {
                // The lock from the command line or startup settings wins over a stored "False".
                locked = bool.Parse(IniFiles.ReadInstrumentIni("IndicatorWindowPosition", "Locked")) || InstrumentSettings.lockInstrument;
            }
            else
            {
                locked = false;
            }
            LockToolStripMenuItem.Checked = locked;

            if(IniFiles.ReadInstrumentIni("Zoom", "Zoom") != null)
            {
                zoomFactor = double.Parse(IniFiles.ReadInstrumentIni("Zoom", "Zoom"));
            }
        }
        ApplyZoom(zoomFactor);
    }

    /// <summary>
    /// Each ini key falls back to its default when absent, so these defaults can differ from the
    /// field initialisers (ScaleMax becomes 80 here, not 40). A value that is present but not
    /// parseable throws and aborts the rest of the method. It is also called again after the
    /// configuration dialog closes.
    /// </summary>
    private void LoadSettings()
    {
        Scale scale = indicatorWidget1.Instrument.GetObject("Scale") as Scale;
        LinearLevel linearLevel = indicatorWidget1.Instrument.GetObject("LinearLevel") as LinearLevel;
        ScaleLabels scaleLabels = indicatorWidget1.Instrument.GetObject("ScaleLabels") as ScaleLabels;
        PerpetuumSoft.Instrumentation.Model.Label panelLabel = indicatorWidget1.Instrument.GetObject("Label2") as PerpetuumSoft.Instrumentation.Model.Label;

        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "TankNr") != null)
        {
            tankNumber = int.Parse(IniFiles.ReadInstrumentIni("FuelQtyIndicator", "TankNr"));
        }
        else
        {
            tankNumber = 1;
        }
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "FuelType") != null)
        {
            fuelType = IniFiles.ReadInstrumentIni("FuelQtyIndicator", "FuelType");
        }
        else
        {
            fuelType = StringLookup.cc(1510723255);
        }
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "Panel") != null)
        {
            panelTemplate = IniFiles.ReadInstrumentIni("FuelQtyIndicator", "Panel");
        }
        else
        {
            panelTemplate = StringLookup.cc(1510723245);
        }
        // The label text is set before the scale, so it shows whichever template string was just
        // loaded.
        panelLabel.Text = panelTemplate;
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "ScaleMax") != null)
        {
            scaleMaximum = double.Parse(IniFiles.ReadInstrumentIni("FuelQtyIndicator", "ScaleMax"));
        }
        else
        {
            scaleMaximum = 80.0;
        }
        scale.Maximum = scaleMaximum;
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "ScaleDivisions") != null)
        {
            linearLevel.Divisions = Convert.ToInt32(IniFiles.ReadInstrumentIni("FuelQtyIndicator", "ScaleDivisions"));
        }
        else
        {
            linearLevel.Divisions = 8;
        }
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "ScaleStepping") != null)
        {
            // Parsed as an integer, so a fractional stepping value in the ini throws instead of
            // being used.
            scaleLabels.Step = Convert.ToInt32(IniFiles.ReadInstrumentIni("FuelQtyIndicator", "ScaleStepping"));
        }
        else
        {
            scaleLabels.Step = 20.0;
        }
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "WarningLevel") != null)
        {
            warningLevel = double.Parse(IniFiles.ReadInstrumentIni("FuelQtyIndicator", "WarningLevel"));
        }
        else
        {
            warningLevel = 5.0;
        }
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "Unit") != null)
        {
            // unitLabel is assigned in FuelIndicator_Load before this method runs; calling it
            // earlier would hit a null field.
            unitLabel.Text = IniFiles.ReadInstrumentIni("FuelQtyIndicator", "Unit");
        }
        else
        {
            unitLabel.Text = "Kg";
        }
        // Settings that decide when the gauge is shown (EFISUtils.SetVisible)
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "EFISInputPanel") != null)
        {
            efisInputPanel = Convert.ToInt32(IniFiles.ReadInstrumentIni("FuelQtyIndicator", "EFISInputPanel"));
        }
        else
        {
            efisInputPanel = 1;
        }
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "EFISShow") != null)
        {
            efisShow = Convert.ToInt32(IniFiles.ReadInstrumentIni("FuelQtyIndicator", "EFISShow"));
        }
        else
        {
            efisShow = 1;
        }
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "EFISShowMenu") != null)
        {
            efisShowMenu = Convert.ToBoolean(IniFiles.ReadInstrumentIni("FuelQtyIndicator", "EFISShowMenu"));
        }
        else
        {
            efisShowMenu = false;
        }
        if (IniFiles.ReadInstrumentIni("FuelQtyIndicator", "EnableXMLVar") != null)
        {
            enableXmlVar = Convert.ToBoolean(IniFiles.ReadInstrumentIni("FuelQtyIndicator", "EnableXMLVar"));
        }
        else
        {
            enableXmlVar = true;
        }

        // Recalculate visual elements
        indicatorWidget1.Instrument.Recalculate();
    }

    /// <summary>
    /// The order matters here. The gauge objects must exist before LoadSettings writes to them.
    /// Settings and window state come before the memory maps, and both timers start last because
    /// valueDataTimer_Tick reads FuelData and MiscData and uses slider.
    /// </summary>
    private void FuelIndicator_Load(object sender, EventArgs e)
    {
        slider = indicatorWidget1.Instrument.GetObject("Slider") as Slider;
        levelBar = indicatorWidget1.Instrument.GetObject("LinearLevel1") as LinearLevel;
        warningRectangle = indicatorWidget1.Instrument.GetObject("Rectangle1") as PerpetuumSoft.Instrumentation.Model.Rectangle;
        offLabel = indicatorWidget1.Instrument.GetObject("L.OFF") as PerpetuumSoft.Instrumentation.Model.Label;
        unitLabel = indicatorWidget1.Instrument.GetObject("Label1") as PerpetuumSoft.Instrumentation.Model.Label;

        LoadSettings();
        LoadWindowState();
        InitializeMemoryMaps();

        // If indicator is locked then disable context menu
        if (InstrumentSettings.lockInstrument)
        {
            // Removing the strip makes the lock menu unreachable, so a locked instrument cannot be
            // unlocked from the gauge.
            indicatorWidget1.ContextMenuStrip = null;
            locked = true;
            LockToolStripMenuItem.Checked = locked;
        }

        // Enables the timer only after form is loaded.
        SlideTimer.Enabled = true;
        valueDataTimer.Interval = InstrumentSettings.valueReadInterval;
        valueDataTimer.Enabled = true;
    }

    /// <summary>
    /// Each map is opened or created and then initialised before EFISUtils.initialize;
    /// valueDataTimer_Tick later calls read() on these same objects.
    /// </summary>
    private void InitializeMemoryMaps()
    { 
        // Memory Map Objects
        FuelData.openOrCreate();
        FuelData.initialize();
        MiscData.openOrCreate();
        MiscData.initialize();

        EFISUtils.initialize();
    }

    private void FuelIndicator_MouseDown(object sender, MouseEventArgs e)
    {
        if (indicatorWidget1.Visible && e.Button == MouseButtons.Left)
        {
            if (locked)
            {
                Cursor.Current = Cursors.No;
                return;
            }

            Cursor.Current = Cursors.Hand;
            ReleaseCapture();
            // 0xA1 is WM_NCLBUTTONDOWN and 0x02 is HTCAPTION, so after capture is released Windows
            // moves the form as if its title bar were being dragged.
            SendMessage(this.Handle, 0xA1, 0x02, 0);
        }
        
    }

    private void FuelIndicator_Deactivate(object sender, EventArgs e)
    {
        // Saves the position after a drag ends and focus leaves the form.
        SaveWindowState();
    }

    private string FormatValue(double value)
    {
        return value.ToString();
    }

    private void FuelIndicator_MouseUp(object sender, MouseEventArgs e)
    {
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// With CheckOnClick, Checked has already toggled when Click fires, so the new state is what
    /// gets written and applied.
    /// </summary>
    private void LockToolStripMenuItem_Click(object sender, EventArgs e)
    {
        IniFiles.WriteInstrumentIni("IndicatorWindowPosition", "Locked", LockToolStripMenuItem.Checked.ToString());
        locked = LockToolStripMenuItem.Checked;
    }

    // Resets the scale back to 1.
    private void ResetSizeMenuStripMenuItem_Click(object sender, EventArgs e)
    {
        // The reset zoom is not saved here; SaveWindowState writes it on the next deactivate or
        // zoom change.
        zoomFactor = 1;
        ApplyZoom(zoomFactor);
    }

	private void ExitMenuStripMenuItem_Click(object sender, EventArgs e)
	{
		Close();
	}

    /// <summary>
    /// Treats the input as gallons and converts it by panel template. The first template returns it
    /// unchanged, and the second multiplies by 3.7854 litres per US gallon. The third converts to
    /// kilograms with the fuel-type density, then multiplies by 2.2046 pounds per kilogram. The
    /// fourth gives kilograms only. Any other template returns 0. For example, 10 gallons with the
    /// second template gives 37.854.
    /// </summary>
    private double ConvertQuantity(double quantity)
    {
        double resultant = 0.0;
        if(panelTemplate == StringLookup.cc(1510723245))
        {
            resultant = quantity;
        }
        else if(panelTemplate == StringLookup.cc(1510722836))
        {
            resultant = quantity * 3.785399913787842;
        }
        else if (panelTemplate == StringLookup.cc(1510722847))
        {
            if (fuelType == StringLookup.cc(1510723255))
            {
                resultant = Utility.Conv.GALtoKGAvGas(quantity) * 2.2046000957489014;
            }
            else
            {
                resultant = Utility.Conv.GALtoKGJetA1(quantity) * 2.2046000957489014;
            }
        }
        else if (panelTemplate == StringLookup.cc(1510723049))
        {
            if(fuelType == StringLookup.cc(1510723255))
            {
                resultant = Utility.Conv.GALtoKGAvGas(quantity);
            }
            else
            {
                resultant = Utility.Conv.GALtoKGJetA1(quantity);
            }
        }
        return resultant;
    }

    /// <summary>
    /// Any exception during the read or update is swallowed, so that tick changes nothing and the
    /// slider keeps its current slide.
    /// </summary>
    private void valueDataTimer_Tick(object sender, EventArgs e)
    {
        try
        {
            // Read Tank Values
            FuelData.read();
            MiscData.read();

            double qty = 0;
            double currentQty = 0;

			switch (this.tankNumber)
			{
				case 1:

                    // For this simulator value, the tank quantity goes through a
                    // kilograms-to-gallons conversion by fuel type before ConvertQuantity.
                    // Otherwise the raw value is passed in directly.
                    if (MiscData.data.Simulator == "SU5")
                    {
                        if (fuelType == StringLookup.cc(1510723255))
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALAvGas(FuelData.data.FuelQty1));
                        }
                        else
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALJetA1(FuelData.data.FuelQty1));
                        }
                    }
                    else
                    {
                        qty = ConvertQuantity(FuelData.data.FuelQty1);
                    }

                    break;
				case 2:

                    if (MiscData.data.Simulator == "SU5")
                    {
                        if (fuelType == StringLookup.cc(1510723255))
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALAvGas(FuelData.data.FuelQty2));
                        }
                        else
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALJetA1(FuelData.data.FuelQty2));
                        }
                    }
                    else
                    {
                        qty = ConvertQuantity(FuelData.data.FuelQty2);
                    }

                    break;
				case 3:

                    if (MiscData.data.Simulator == "SU5")
                    {
                        if (fuelType == StringLookup.cc(1510723255))
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALAvGas(FuelData.data.FuelQty3));
                        }
                        else
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALJetA1(FuelData.data.FuelQty3));
                        }
                    }
                    else
                    {
                        qty = ConvertQuantity(FuelData.data.FuelQty3);
                    }

                    break;
				case 4:
                    if (MiscData.data.Simulator == "SU5")
                    {
                        if (fuelType == StringLookup.cc(1510723255))
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALAvGas(FuelData.data.FuelQty4));
                        }
                        else
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALJetA1(FuelData.data.FuelQty4));
                        }
                    }
                    else
                    {
                        qty = ConvertQuantity(FuelData.data.FuelQty4);
                    }
                    break;
                case 5:
                    if (MiscData.data.Simulator == "SU5")
                    {
                        if (fuelType == StringLookup.cc(1510723255))
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALAvGas(FuelData.data.FuelQty5));
                        }
                        else
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALJetA1(FuelData.data.FuelQty5));
                        }
                    }
                    else
                    {
                        qty = ConvertQuantity(FuelData.data.FuelQty5);
                    }
                    break;
                case 6:
                    if (MiscData.data.Simulator == "SU5")
                    {
                        if (fuelType == StringLookup.cc(1510723255))
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALAvGas(FuelData.data.FuelQty6));
                        }
                        else
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALJetA1(FuelData.data.FuelQty6));
                        }
                    }
                    else
                    {
                        qty = ConvertQuantity(FuelData.data.FuelQty6);
                    }
                    break;
                case 7:
                    if (MiscData.data.Simulator == "SU5")
                    {
                        if (fuelType == StringLookup.cc(1510723255))
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALAvGas(FuelData.data.FuelQty7));
                        }
                        else
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALJetA1(FuelData.data.FuelQty7));
                        }
                    }
                    else
                    {
                        qty = ConvertQuantity(FuelData.data.FuelQty7);
                    }
                    break;
                case 8:
                    if (MiscData.data.Simulator == "SU5")
                    {
                        if (fuelType == StringLookup.cc(1510723255))
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALAvGas(FuelData.data.FuelQty8));
                        }
                        else
                        {
                            qty = ConvertQuantity(Utility.Conv.KGtoGALJetA1(FuelData.data.FuelQty8));
                        }
                    }
                    else
                    {
                        qty = ConvertQuantity(FuelData.data.FuelQty8);
                    }
                    break;
                default:
					break;
			}

			currentQty = slider.Value;

			// A new target restarts the slide from the slider's present value. For example, with
			// stepping 10, current 30 and new 40, slideStep is 1 and SlideTimer adds 1 on each of
			// the next ten ticks. An equal reading stops any slide in progress.
			if (qty != currentQty)
			{
				this.slideStepsLeft = stepping;
				this.slideStep = (qty - currentQty) / this.slideStepsLeft;
			}
			else
			{
				this.slideStepsLeft = 0;
				this.slideStep = 0;
			}

			// Visibility is decided by EFISUtils from the four EFIS settings. The form is brought
			// to the front only when the gauge turns visible.
			bool visible = EFISUtils.SetVisible(efisShowMenu, enableXmlVar, efisInputPanel, efisShow);
            if (indicatorWidget1.Visible != visible)
            {
                indicatorWidget1.Visible = visible;
                if (indicatorWidget1.Visible)
                {
                    BringToFront();
                }
            }
        }
        catch
        {
        }  
      
    }

    /// <summary>
    /// The comparison is inclusive. With warningLevel 5, a value of exactly 5 already shows red and
    /// the warning rectangle.
    /// </summary>
    private void UpdateWarning(double value)
    {
        if (value <= warningLevel)
        {
            levelBar.Fill = new SolidFill(Color.Red);
            warningRectangle.Visible = true;
            offLabel.Fill = new SolidFill(Color.Red);
        }
        else
        {
            levelBar.Fill = new SolidFill(Color.Lime);
            warningRectangle.Visible = false;
            offLabel.Fill = new SolidFill(Color.LimeGreen);
        }
    }

    /// <summary>
    /// Runs every 50 ms. After the final step the slider equals the target up to floating-point
    /// rounding, and the warning colours follow each intermediate value.
    /// </summary>
    private void SlideTimer_Tick(object sender, EventArgs e)
    {
		if (this.slideStepsLeft > 0)
		{
			this.slider.Value = this.slider.Value + this.slideStep;
			this.UpdateWarning(this.slider.Value);
			this.slideStepsLeft--;
		}
	}

    private void LockToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
    {
        // Resizing is disabled while the position is locked.
        ResetSizeMenuStripMenuItem.Enabled = !LockToolStripMenuItem.Checked;
    }

    private void ConfigMenuStrip_Click(object sender, EventArgs e)
    {
       // The dialog is modal, so LoadSettings runs only after it closes and re-reads whatever the
       // ini then holds.
       SettingsForm fs = new SettingsForm();
       fs.ShowDialog();
       fs.Dispose();
       LoadSettings(); 
    }

#pragma warning disable
	private IContainer components;
	private IndicatorWidget indicatorWidget1;
	private Timer SlideTimer;
	private Timer valueDataTimer;
	private ContextMenuStrip IndicatorContextMenuStrip;
	private ToolStripMenuItem ConfigMenuStrip;
	private ToolStripMenuItem LockToolStripMenuItem;
	private ToolStripSeparator resetSizeSeparator;
	private ToolStripMenuItem ResetSizeMenuStripMenuItem;
	private ToolStripSeparator exitSeparator;
	private ToolStripMenuItem ExitMenuStripMenuItem;

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}


	/// <summary>
	/// The widget's 70 by 220 size is the base that ApplyZoom scales. TransparencyKey equals
	/// BackColor, so the form background is transparent and only the gauge shows. The data timer's
	/// interval is set later in FuelIndicator_Load.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FuelIndicatorForm));
		this.indicatorWidget1 = new IndicatorWidget();
		this.IndicatorContextMenuStrip = new ContextMenuStrip(this.components);
		this.ConfigMenuStrip = new ToolStripMenuItem();
		this.LockToolStripMenuItem = new ToolStripMenuItem();
		this.resetSizeSeparator = new ToolStripSeparator();
		this.ResetSizeMenuStripMenuItem = new ToolStripMenuItem();
		this.exitSeparator = new ToolStripSeparator();
		this.ExitMenuStripMenuItem = new ToolStripMenuItem();
		this.valueDataTimer = new Timer(this.components);
		this.SlideTimer = new Timer(this.components);
		IndicatorContextMenuStrip.SuspendLayout();
		SuspendLayout();
		indicatorWidget1.AutoValidate = AutoValidate.EnablePreventFocusChange;
		indicatorWidget1.ContextMenuStrip = this.IndicatorContextMenuStrip;
		indicatorWidget1.Cursor = Cursors.Default;
		indicatorWidget1.HideFocusRectangle = true;
		indicatorWidget1.InstrumentationStream = componentResourceManager.GetString("indicatorWidget1.InstrumentationStream");
		indicatorWidget1.Location = new System.Drawing.Point(0, 0);
		indicatorWidget1.Maximum = 0.0;
		indicatorWidget1.Minimum = 0.0;
		indicatorWidget1.Name = "indicatorWidget1";
		indicatorWidget1.Size = new Size(70, 220);
		indicatorWidget1.TabIndex = 1;
		indicatorWidget1.KeyDown += this.FuelIndicator_KeyDown;
		indicatorWidget1.MouseDown += this.FuelIndicator_MouseDown;
		indicatorWidget1.MouseUp += this.FuelIndicator_MouseUp;
		IndicatorContextMenuStrip.Font = new Font("Segoe UI", 9f);
		IndicatorContextMenuStrip.Items.AddRange(new ToolStripItem[]
		{
			this.ConfigMenuStrip,
			this.LockToolStripMenuItem,
			this.resetSizeSeparator,
			this.ResetSizeMenuStripMenuItem,
			this.exitSeparator,
			this.ExitMenuStripMenuItem
		});
		IndicatorContextMenuStrip.Name = "IndicatorContextMenuStrip";
		IndicatorContextMenuStrip.Size = new Size(182, 104);
		this.ConfigMenuStrip.Image = (Image)componentResourceManager.GetObject("ConfigMenuStrip.Image");
		this.ConfigMenuStrip.Name = "ConfigMenuStrip";
		this.ConfigMenuStrip.Size = new Size(181, 22);
		this.ConfigMenuStrip.Text = "Configuration";
		this.ConfigMenuStrip.ToolTipText = "Configuration";
		this.ConfigMenuStrip.Click += this.ConfigMenuStrip_Click;
		this.LockToolStripMenuItem.CheckOnClick = true;
		this.LockToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("LockToolStripMenuItem.Image");
		this.LockToolStripMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
		this.LockToolStripMenuItem.Name = "LockToolStripMenuItem";
		this.LockToolStripMenuItem.Size = new Size(181, 22);
		this.LockToolStripMenuItem.Text = "Lock Position on Screen";
		this.LockToolStripMenuItem.ToolTipText = "Locks the Indicator\r\nPosition, so it cannot \r\nbe moved.";
		this.LockToolStripMenuItem.Click += this.LockToolStripMenuItem_Click;
		this.LockToolStripMenuItem.CheckedChanged += this.LockToolStripMenuItem_CheckedChanged;
		this.resetSizeSeparator.Name = "resetSizeSeparator";
		this.resetSizeSeparator.Size = new Size(178, 6);
		this.ResetSizeMenuStripMenuItem.Image = (Image)componentResourceManager.GetObject("ResetSizeMenuStripMenuItem.Image");
		this.ResetSizeMenuStripMenuItem.Name = "ResetSizeMenuStripMenuItem";
		this.ResetSizeMenuStripMenuItem.Size = new Size(181, 22);
		this.ResetSizeMenuStripMenuItem.Text = "Reset Size";
		this.ResetSizeMenuStripMenuItem.Click += this.ResetSizeMenuStripMenuItem_Click;
		this.exitSeparator.Name = "exitSeparator";
		this.exitSeparator.Size = new Size(178, 6);
		this.ExitMenuStripMenuItem.Image = (Image)componentResourceManager.GetObject("ExitMenuStripMenuItem.Image");
		this.ExitMenuStripMenuItem.Name = "ExitMenuStripMenuItem";
		this.ExitMenuStripMenuItem.Size = new Size(181, 22);
		this.ExitMenuStripMenuItem.Text = "Exit";
		this.ExitMenuStripMenuItem.ToolTipText = "Exit";
		this.ExitMenuStripMenuItem.Click += this.ExitMenuStripMenuItem_Click;
		this.valueDataTimer.Tick += this.valueDataTimer_Tick;
		this.SlideTimer.Interval = 50;
		this.SlideTimer.Tick += this.SlideTimer_Tick;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.DarkSlateGray;
		ClientSize = new Size(70, 220);
		ControlBox = false;
		Controls.Add(this.indicatorWidget1);
		DoubleBuffered = true;
		Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		ForeColor = SystemColors.ControlText;
		FormBorderStyle = FormBorderStyle.None;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "FuelIndicator";
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		TopMost = true;
		TransparencyKey = Color.DarkSlateGray;
		Deactivate += this.FuelIndicator_Deactivate;
		Load += this.FuelIndicator_Load;
		base.KeyDown += this.FuelIndicator_KeyDown;
		base.MouseDown += this.FuelIndicator_MouseDown;
		base.MouseUp += this.FuelIndicator_MouseUp;
		this.IndicatorContextMenuStrip.ResumeLayout(false);
		base.ResumeLayout(false);
	}
#pragma warning restore
}
