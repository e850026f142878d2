extern alias FuelQuantity;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using AboutDialog = FuelQuantity::AboutDialog;
using FuelIndicatorForm = FuelQuantity::FuelIndicatorForm;
using SettingsForm = FuelQuantity::SettingsForm;

/// <summary>
/// The fuel quantity gauge: its window, its SettingsForm with the about box, and its
/// conversions. Hidden strings read as their numbers in decimal: panel templates 1510723245
/// (as sent), 1510722836 (litres), 1510722847 (pounds), 1510723049 (kilograms); fuel type
/// 1510723255 (the default, the AvGas branch), any other text the Jet A-1 branch.
/// </summary>
public class FuelQuantityTests
{
    /// <summary>
    /// Opens the gauge stand-alone on a new data folder whose INI file holds
    /// <paramref name="ini"/>; the timers are stopped so that the test calls their handlers.
    /// </summary>
    private static void WithGauge(string ini, Action<FuelIndicatorForm, string> body)
    {
        // The stand-alone file name is hidden (StringLookup.cc(1510722519)) and has no separator.
        Ui.WithData("1510722519", ini, iniPath =>
        {
            using (FuelIndicatorForm form = Ui.Open(new FuelIndicatorForm()))
            {
                Ui.Field<Timer>(form, "valueDataTimer").Enabled = false;
                Ui.Field<Timer>(form, "SlideTimer").Enabled = false;
                body(form, iniPath);
            }
        });
    }

    private static Element Element(FuelIndicatorForm form, string name)
    {
        return Ui.Field<IndicatorWidget>(form, "indicatorWidget1").Instrument.GetObject(name);
    }

    /// <summary>Tank n holds n gallons (kilograms when the simulator is "SU5").</summary>
    private static void Feed(string simulator, int avionicsPower)
    {
        Ui.Power(simulator, avionicsPower);
        MemoryMap.FuelData.data = new MemoryMap.FuelDataStruct { FuelQty1 = 1, FuelQty2 = 2, FuelQty3 = 3, FuelQty4 = 4, FuelQty5 = 5, FuelQty6 = 6, FuelQty7 = 7, FuelQty8 = 8 };
        MemoryMap.FuelData.write();
    }

    /// <summary>One read tick, then the bar eased all the way; returns the shown value.</summary>
    private static double Read(FuelIndicatorForm form)
    {
        Ui.Call(form, "valueDataTimer_Tick", null, EventArgs.Empty);
        for (int i = 0; i < InstrumentSettings.defaultStepping; i++)
        {
            Ui.Call(form, "SlideTimer_Tick", null, EventArgs.Empty);
        }
        return ((Slider)Element(form, "Slider")).Value;
    }

    private static Color BarColor(FuelIndicatorForm form)
    {
        return ((SolidFill)((LinearLevel)Element(form, "LinearLevel1")).Fill).Color;
    }

    private static void Wheel(FuelIndicatorForm form, int notches)
    {
        Ui.Call(form, "indicatorWidget1_MouseWheel", null, Ui.Wheel(120 * notches));
    }

    [Fact]
    public void StartsStandAlone()
    {
        WithGauge("", (form, ini) =>
        {
            Assert.Equal(ini, ApplicationSettings.iniPathInstrument);
            Assert.Equal("1510723245", ((PerpetuumSoft.Instrumentation.Model.Label)Element(form, "Label2")).Text);
            Assert.Equal(80, ((PerpetuumSoft.Instrumentation.Model.Scale)Element(form, "Scale")).Maximum);
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "ExitMenuStripMenuItem").Available);
        });
    }

    /// <summary>
    /// Started by a panel (11 arguments), the program reads the panel's INI file, named from the
    /// data folder, panel name and instrument number: a bad position there stops its Load.
    /// </summary>
    [Fact]
    public void PanelStartReadsThePanelIni()
    {
        string folder = Ui.NewFolder();
        File.WriteAllText(folder + "1510722539T15107225537" + "1510722508", "[IndicatorWindowPosition]\nResultLeft=oops\n");
        var run = Ui.RunToExit(typeof(FuelIndicatorForm).Assembly.Location, "T 7 \"" + folder + "\" False 100 127.0.0.1 5500 True Instance_Lighting False x");
        Assert.True(run.exited);
        Assert.Contains("FormatException", run.output);
        Assert.Contains("FuelIndicatorForm.LoadWindowState", run.output);
    }

    /// <summary>
    /// The bar follows the chosen tank, red with the warning rectangle at or below the warning
    /// level, lime above; the widget hides without avionics power.
    /// </summary>
    [Fact]
    public void ReadsLiveQuantityAndWarns()
    {
        WithGauge("[FuelQtyIndicator]\nTankNr=3\nWarningLevel=5\n", (form, ini) =>
        {
            Feed("XPlane", 0);
            Assert.Equal(3, Read(form), 6);
            Assert.Equal(Color.Red, BarColor(form));
            Assert.True(Element(form, "Rectangle1").Visible);
            Assert.False(Ui.Field<IndicatorWidget>(form, "indicatorWidget1").Visible);

            Feed("XPlane", 1);
            MemoryMap.FuelData.data.FuelQty3 = 20;
            MemoryMap.FuelData.write();
            Assert.Equal(20, Read(form), 6);
            Assert.Equal(Color.Lime, BarColor(form));
            Assert.False(Element(form, "Rectangle1").Visible);
            Assert.True(Ui.Field<IndicatorWidget>(form, "indicatorWidget1").Visible);

            Ui.Call(form, "UpdateWarning", 5.0);
            Assert.Equal(Color.Red, BarColor(form));
        });
    }

    /// <summary>
    /// Each tank is read; each panel template and fuel type converts; "SU5" sends kilograms; an
    /// unknown template or tank number reads 0.
    /// </summary>
    [Theory]
    [InlineData(1, "1510723245", "1510723255", "XPlane", 1)]
    [InlineData(2, "1510722836", "1510723255", "XPlane", 7.570799828)]
    [InlineData(3, "1510722847", "1510723255", "XPlane", 17.999816097)]
    [InlineData(4, "1510722847", "1510723021", "XPlane", 26.799726189)]
    [InlineData(5, "1510723049", "1510723255", "XPlane", 13.607771111)]
    [InlineData(6, "1510723049", "1510723021", "XPlane", 18.234413289)]
    [InlineData(7, "1510723245", "1510723255", "SU5", 2.572059723)]
    [InlineData(8, "1510723245", "1510723021", "SU5", 2.632385218)]
    [InlineData(9, "1510723245", "1510723255", "XPlane", 0)]
    [InlineData(1, "Other", "1510723255", "XPlane", 0)]
    public void ConvertsPerPanelAndFuelType(int tank, string panel, string fuelType, string simulator, double expected)
    {
        WithGauge("[FuelQtyIndicator]\nTankNr=" + tank + "\nPanel=" + panel + "\nFuelType=" + fuelType + "\n", (form, ini) =>
        {
            Feed(simulator, 1);
            Assert.Equal(expected, Read(form), 6);
        });
    }

    /// <summary>
    /// The menu opens SettingsForm, whose About button opens the about box. OK saves its twelve
    /// keys under its hidden section, which the gauge does not read; Cancel saves nothing.
    /// </summary>
    [Fact]
    public void ConfiguresAndShowsTheAboutBox()
    {
        WithGauge("", (form, ini) =>
        {
            ToolStripMenuItem configure = Ui.Field<ToolStripMenuItem>(form, "ConfigMenuStrip");
            string about = null;
            Ui.WhileModal<SettingsForm>(configure.PerformClick, dialog =>
            {
                Ui.Field<TextBox>(dialog, "mainValueTextBox").Text = "88";
                Ui.WhileModal<AboutDialog>(() => Ui.Click(dialog, "aboutButton"), box =>
                {
                    about = box.Text;
                    Ui.Click(box, "okButton");
                });
                Ui.Call(dialog, "OnActivated", EventArgs.Empty);
                Ui.Click(dialog, "okButton");
            });
            Assert.Equal("About", about);
            Assert.Equal("88", IniFiles.ReadInstrumentIni("1510723183", "1510723119"));
            Assert.Equal(12, Ui.Keys(ini).Count(key => key.StartsWith("[1510723183]")));
            Assert.Equal("1510723245", ((PerpetuumSoft.Instrumentation.Model.Label)Element(form, "Label2")).Text);

            byte[] saved = File.ReadAllBytes(ini);
            Ui.WhileModal<SettingsForm>(configure.PerformClick, dialog =>
            {
                Ui.Field<TextBox>(dialog, "mainValueTextBox").Text = "99";
                Ui.Click(dialog, "cancelButton");
            });
            Assert.Equal(saved, File.ReadAllBytes(ini));
        });
    }

    /// <summary>Lock is saved and disables Reset Size and the wheel; Reset Size resets; Exit closes.</summary>
    [Fact]
    public void LocksResetsAndCloses()
    {
        WithGauge("", (form, ini) =>
        {
            Wheel(form, 4);
            ToolStripMenuItem resetSize = Ui.Field<ToolStripMenuItem>(form, "ResetSizeMenuStripMenuItem");
            resetSize.PerformClick();
            Assert.Equal(new Size(70, 220), form.Size);

            Ui.Menu(form, "LockToolStripMenuItem");
            Assert.Equal("True", IniFiles.ReadInstrumentIni("IndicatorWindowPosition", "Locked"));
            Assert.False(resetSize.Enabled);
            Wheel(form, 4);
            Assert.Equal(new Size(70, 220), form.Size);

            Ui.Menu(form, "ExitMenuStripMenuItem");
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
            Ui.Call(form, "FuelIndicator_KeyDown", null, new KeyEventArgs(Keys.Add));
            Assert.Equal(new Size(70, 220), form.Size);
        }));
    }

    /// <summary>The wheel and the numeric-pad keys zoom the window and save the zoom.</summary>
    [Fact]
    public void ZoomsWithWheelAndKeys()
    {
        WithGauge("", (form, ini) =>
        {
            Wheel(form, 4);
            Ui.Call(form, "FuelIndicator_KeyDown", null, new KeyEventArgs(Keys.Add));
            Assert.Equal(new Size(73, 228), form.Size);
            Assert.Equal(1.0375, double.Parse(IniFiles.ReadInstrumentIni("Zoom", "Zoom")), 6);
            Ui.Call(form, "FuelIndicator_KeyDown", null, new KeyEventArgs(Keys.Subtract));
            Assert.Equal(1.03, double.Parse(IniFiles.ReadInstrumentIni("Zoom", "Zoom")), 6);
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
            Ui.Call(form, "FuelIndicator_Deactivate", null, EventArgs.Empty);
            saved = File.ReadAllText(ini);
        });
        WithGauge(saved, (form, ini) =>
        {
            Assert.Equal(new Point(123, 45), form.Location);
            Assert.Equal(new Size(74, 233), form.Size);
        });
    }

    /// <summary>Unlicensed, the ten-minute timer stops the readings and hides the gauge.</summary>
    [Fact]
    public void UnlicensedGaugeStopsAndHides()
    {
        WithGauge("", (form, ini) =>
        {
            Timer read = Ui.Field<Timer>(form, "valueDataTimer");
            read.Enabled = true;
            Ui.Call(form, "LicenseTimer_Tick", null, EventArgs.Empty);
            Assert.False(read.Enabled);
            Assert.False(Ui.Field<IndicatorWidget>(form, "indicatorWidget1").Visible);
        });
    }
}
