extern alias FuelTanks;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using FuelIndicatorForm = FuelTanks::FuelIndicatorForm;
using SettingsDialog = FuelTanks::SettingsDialog;

/// <summary>The fuel tanks gauge: its window, its SettingsDialog and its conversions.</summary>
public class FuelTanksTests
{
    private const string Tank = "AVIATION_FUEL_QUANTITY_UNITS_";

    /// <summary>
    /// Opens the gauge stand-alone on a new data folder whose FuelIndicator.ini holds
    /// <paramref name="ini"/>; the timers are stopped so that the test calls their handlers.
    /// </summary>
    private static void WithGauge(string ini, Action<FuelIndicatorForm, string> body)
    {
        Ui.WithData(Path.DirectorySeparatorChar + "FuelIndicator.ini", ini, iniPath =>
        {
            using (FuelIndicatorForm form = Ui.Open(new FuelIndicatorForm()))
            {
                Ui.Field<Timer>(form, "readTimer").Enabled = false;
                Ui.Field<Timer>(form, "animationTimer").Enabled = false;
                body(form, iniPath);
            }
        });
    }

    private static Element Element(FuelIndicatorForm form, string name)
    {
        return Ui.Field<IndicatorWidget>(form, "indicatorWidget").Instrument.GetObject(name);
    }

    /// <summary>Tank n holds n gallons (or pounds, kilograms: what the simulator sends).</summary>
    private static void Feed(string simulator, int avionicsPower)
    {
        Ui.Power(simulator, avionicsPower);
        MemoryMap.FuelData.data = new MemoryMap.FuelDataStruct { FuelQty1 = 1, FuelQty2 = 2, FuelQty3 = 3, FuelQty4 = 4, FuelQty5 = 5, FuelQty6 = 6, FuelQty7 = 7, FuelQty8 = 8 };
        MemoryMap.FuelData.write();
    }

    /// <summary>One read tick, then the needles eased all the way; returns the needle's value.</summary>
    private static double Read(FuelIndicatorForm form, string needle)
    {
        Ui.Call(form, "ReadTimer_Tick", null, EventArgs.Empty);
        for (int i = 0; i < InstrumentSettings.defaultStepping; i++)
        {
            Ui.Call(form, "AnimationTimer_Tick", null, EventArgs.Empty);
        }
        return ((Slider)Element(form, needle)).Value;
    }

    private static void Wheel(FuelIndicatorForm form, int notches)
    {
        Ui.Call(form, "Indicator_MouseWheel", null, Ui.Wheel(120 * notches));
    }

    [Fact]
    public void StartsStandAlone()
    {
        WithGauge("", (form, ini) =>
        {
            Assert.Equal(ini, ApplicationSettings.iniPathInstrument.Replace('\\', Path.DirectorySeparatorChar));
            Assert.Equal("LB_GALLONS", ((PerpetuumSoft.Instrumentation.Model.Label)Element(form, "ULeft")).Text);
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "closeMenuItem").Available);
        });
    }

    /// <summary>
    /// Started by a panel (11 arguments), the program reads P&lt;panel&gt;_&lt;number&gt;.ini in the
    /// given data folder: a bad position there stops its Load.
    /// </summary>
    [Fact]
    public void PanelStartReadsThePanelIni()
    {
        string folder = Ui.NewFolder();
        File.WriteAllText(Path.Combine(folder, "PT_7.ini"), "[PanelLocation]\nPanelXPosl=oops\n");
        var run = Ui.RunToExit(typeof(FuelIndicatorForm).Assembly.Location, "T 7 \"" + folder + "\" False 100 127.0.0.1 5500 True Instance_Lighting False x");
        Assert.True(run.exited);
        Assert.Contains("FormatException", run.output);
        Assert.Contains("FuelIndicatorForm.LoadLocation", run.output);
    }

    /// <summary>
    /// The needles follow their tanks; a tank set to none hides its needle; the widget hides
    /// without avionics power.
    /// </summary>
    [Fact]
    public void ReadsLiveTanks()
    {
        WithGauge("[Settings]\nTankUpper=" + Tank + "4\nTankLower=" + Tank + "1\n", (form, ini) =>
        {
            Feed("XPlane", 0);
            Assert.Equal(3, Read(form, "G1000FuelLeft"), 6);
            Assert.False(((Slider)Element(form, "G1000FuelRight")).Visible);
            Assert.False(Element(form, "URight").Visible);
            Assert.False(Ui.Field<IndicatorWidget>(form, "indicatorWidget").Visible);
            Feed("XPlane", 1);
            Read(form, "G1000FuelLeft");
            Assert.True(Ui.Field<IndicatorWidget>(form, "indicatorWidget").Visible);
        });
    }

    /// <summary>Each units setting picks its factor, per simulator; unknown units read 0; both needles.</summary>
    [Theory]
    [InlineData(2, 3, "LB_GALLONS", "MSFS", 0.364963502, 0.729927003)]
    [InlineData(4, 5, "K_GALLONS", "MSFS", 3, 4)]
    [InlineData(6, 7, "KG_LITERS", "MSFS", 11.024999619, 13.229999542)]
    [InlineData(8, 9, "LB_GALLONS", "XPlane", 7, 8)]
    [InlineData(9, 2, "K_GALLONS", "XPlane", 21.890909195, 2.736363649)]
    [InlineData(3, 4, "KG_LITERS", "XPlane", 12.039999962, 18.059999943)]
    [InlineData(5, 6, "GALLONS", "XPlane", 0, 0)]
    public void ConvertsPerUnitsAndSimulator(int upper, int lower, string units, string simulator, double left, double right)
    {
        WithGauge("[Settings]\nTankUpper=" + Tank + upper + "\nTankLower=" + Tank + lower + "\nUnits=" + units + "\n", (form, ini) =>
        {
            Feed(simulator, 1);
            Assert.Equal(left, Read(form, "G1000FuelLeft"), 6);
            Assert.Equal(right, ((Slider)Element(form, "G1000FuelRight")).Value, 6);
        });
    }

    /// <summary>
    /// Runs <paramref name="operate"/> on the SettingsDialog that the Config Panel item opens
    /// (modal: a timer of the dialog's message loop operates it).
    /// </summary>
    private static void Configure(FuelIndicatorForm form, Action<SettingsDialog> operate)
    {
        Ui.WhileModal(Ui.Field<ToolStripMenuItem>(form, "configMenuItem").PerformClick, operate);
    }

    /// <summary>
    /// The menu opens the dialog with the window's defaults; OK saves and the window applies the
    /// choices; Cancel saves nothing.
    /// </summary>
    [Fact]
    public void ConfiguresThroughSettingsDialog()
    {
        WithGauge("", (form, ini) =>
        {
            string shown = null;
            Configure(form, dialog =>
            {
                shown = Ui.Field<ComboBox>(dialog, "lowerTankComboBox").Text + " " + Ui.Field<NumericUpDown>(dialog, "event1UpDown").Value + " " + Ui.Field<CheckBox>(dialog, "apModeCheckBox").Checked;
                Ui.Field<ComboBox>(dialog, "lowerTankComboBox").SelectedItem = Tank + "3";
                Ui.Field<ComboBox>(dialog, "unitsComboBox").SelectedItem = "KG_LITERS";
                Ui.Call(dialog, "OnActivated", EventArgs.Empty);
                Ui.Click(dialog, "okButton");
            });
            Assert.Equal(Tank + "1 1 True", shown);
            Assert.Equal(7, Ui.Keys(ini).Length);
            Assert.Equal("KG_LITERS", IniFiles.ReadInstrumentIni("Settings", "Units"));
            Assert.Equal("KG_LITERS", ((PerpetuumSoft.Instrumentation.Model.Label)Element(form, "ULeft")).Text);
            Assert.True(((Slider)Element(form, "G1000FuelRight")).Visible);

            byte[] saved = File.ReadAllBytes(ini);
            Configure(form, dialog =>
            {
                shown = Ui.Field<ComboBox>(dialog, "lowerTankComboBox").Text;
                Ui.Field<ComboBox>(dialog, "unitsComboBox").SelectedItem = "K_GALLONS";
                Ui.Click(dialog, "cancelButton");
            });
            Assert.Equal(Tank + "3", shown);
            Assert.Equal(saved, File.ReadAllBytes(ini));
        });
    }

    /// <summary>Lock is saved and stops the wheel; Reset Zoom resets the zoom; Close closes.</summary>
    [Fact]
    public void LocksResetsAndCloses()
    {
        WithGauge("", (form, ini) =>
        {
            Wheel(form, 4);
            Ui.Menu(form, "resetZoomMenuItem");
            Assert.Equal(new Size(244, 112), form.Size);

            Ui.Menu(form, "lockMenuItem");
            Assert.Equal("True", IniFiles.ReadInstrumentIni("PanelLocation", "InstrumentLock"));
            Wheel(form, 4);
            Assert.Equal(new Size(244, 112), form.Size);

            Ui.Menu(form, "closeMenuItem");
            Assert.True(form.IsDisposed);
        });
    }

    /// <summary>A panel's lock holds with no stored lock or position: neither the wheel nor the keys zoom.</summary>
    [Fact]
    public void PanelLockHoldsWithoutAStoredLock()
    {
        Ui.PanelLocked(() => WithGauge("", (form, ini) =>
        {
            Wheel(form, 4);
            Ui.Call(form, "Instrument_KeyDown", null, new KeyEventArgs(Keys.Add));
            Assert.Equal(new Size(244, 112), form.Size);
        }));
    }

    /// <summary>The wheel and the numeric-pad keys zoom the window and save the zoom.</summary>
    [Fact]
    public void ZoomsWithWheelAndKeys()
    {
        WithGauge("", (form, ini) =>
        {
            Wheel(form, 4);
            Ui.Call(form, "Instrument_KeyDown", null, new KeyEventArgs(Keys.Add));
            Assert.Equal(new Size(253, 116), form.Size);
            Assert.Equal(1.0375, double.Parse(IniFiles.ReadInstrumentIni("PanelZoom", "PanelZoomFactor")), 6);
            Ui.Call(form, "Instrument_KeyDown", null, new KeyEventArgs(Keys.Subtract));
            Assert.Equal(1.03, double.Parse(IniFiles.ReadInstrumentIni("PanelZoom", "PanelZoomFactor")), 6);
        });
    }

    /// <summary>Losing focus saves position and zoom; the next start restores them.</summary>
    [Fact]
    public void RestoresSavedPosition()
    {
        string saved = null;
        WithGauge("", (form, ini) =>
        {
            Wheel(form, 8);
            form.Location = new Point(123, 45);
            Ui.Call(form, "Form_Deactivate", null, EventArgs.Empty);
            saved = File.ReadAllText(ini);
        });
        WithGauge(saved, (form, ini) =>
        {
            Assert.Equal(new Point(123, 45), form.Location);
            Assert.Equal(new Size(259, 119), form.Size);
        });
    }

    /// <summary>Unlicensed, the ten-minute timer stops the readings and hides the gauge.</summary>
    [Fact]
    public void UnlicensedGaugeStopsAndHides()
    {
        WithGauge("", (form, ini) =>
        {
            Timer read = Ui.Field<Timer>(form, "readTimer");
            read.Enabled = true;
            Ui.Call(form, "LicenseTimer_Tick", null, EventArgs.Empty);
            Assert.False(read.Enabled);
            Assert.False(Ui.Field<IndicatorWidget>(form, "indicatorWidget").Visible);
        });
    }
}
