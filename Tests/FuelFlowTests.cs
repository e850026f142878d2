extern alias FuelFlow;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using FuelFlowForm = FuelFlow::FuelFlowForm;
using PopupDialog = FuelFlow::PopupDialog;

/// <summary>The fuel flow gauge: its window, its PopupDialog and its conversions.</summary>
public class FuelFlowTests
{
    private const string Config = "Instrument Configuration";

    /// <summary>
    /// Opens the gauge stand-alone on a new data folder whose EFISIndicator.ini holds
    /// <paramref name="ini"/>; the timers are stopped so that the test calls their handlers.
    /// </summary>
    private static void WithGauge(string ini, Action<FuelFlowForm, string> body)
    {
        Ui.WithData(Path.DirectorySeparatorChar + "EFISIndicator.ini", ini, iniPath =>
        {
            using (FuelFlowForm form = Ui.Open(new FuelFlowForm()))
            {
                Ui.Field<Timer>(form, "updateTimer").Enabled = false;
                Ui.Field<Timer>(form, "animationTimer").Enabled = false;
                body(form, iniPath);
            }
        });
    }

    private static IndicatorWidget Widget(FuelFlowForm form)
    {
        return Ui.Field<IndicatorWidget>(form, "indicatorWidget");
    }

    private static void Feed(string simulator, int avionicsPower)
    {
        Ui.Power(simulator, avionicsPower);
        MemoryMap.FuelData.data.FuelFlow1 = 1;
        MemoryMap.FuelData.data.FuelFlow2 = 2;
        MemoryMap.FuelData.data.FuelFlow3 = 3;
        MemoryMap.FuelData.data.FuelFlow4 = 4;
        MemoryMap.FuelData.write();
    }

    /// <summary>One read tick, then the needles eased all the way; returns the needle's value.</summary>
    private static double Read(FuelFlowForm form, string needle)
    {
        Ui.Call(form, "updateTimer_Tick", null, EventArgs.Empty);
        for (int i = 0; i < InstrumentSettings.defaultStepping; i++)
        {
            Ui.Call(form, "animationTimer_Tick", null, EventArgs.Empty);
        }
        return ((Slider)Widget(form).Instrument.GetObject(needle)).Value;
    }

    private static void Key(FuelFlowForm form, Keys key)
    {
        Ui.Call(form, "Form1_KeyDown", null, new KeyEventArgs(key));
    }

    private static void Wheel(FuelFlowForm form, int notches)
    {
        Ui.Call(form, "indicatorWidget_MouseWheel", null, Ui.Wheel(120 * notches));
    }

    [Fact]
    public void StartsStandAlone()
    {
        WithGauge("", (form, ini) =>
        {
            Assert.Equal(ini, ApplicationSettings.iniPathInstrument.Replace('\\', Path.DirectorySeparatorChar));
            Assert.Equal("Average GPH", ((PerpetuumSoft.Instrumentation.Model.Label)Widget(form).Instrument.GetObject("Value")).Text);
            Assert.True(((Slider)Widget(form).Instrument.GetObject("FuelFlow1")).Visible);
            Assert.False(((Slider)Widget(form).Instrument.GetObject("FuelFlow2")).Visible);
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "closeToolStripMenuItem").Available);
        });
    }

    /// <summary>
    /// Started by a panel (11 arguments), the program reads the panel's INI in the given data
    /// folder, named from panel name and instrument number: a bad position there stops its Load.
    /// </summary>
    [Fact]
    public void PanelStartReadsThePanelIni()
    {
        string folder = Ui.NewFolder();
        File.WriteAllText(Path.Combine(folder, "TInstrument7.ini"), "[Instrument]\nLocationX=oops\n");
        var run = Ui.RunToExit(typeof(FuelFlowForm).Assembly.Location, "T 7 \"" + folder + "\" False 100 127.0.0.1 5500 True Instance_Lighting False x", 20000);
        Assert.True(run.exited);
        Assert.Contains("FuelFlowForm.readIni", run.output);
    }

    /// <summary>The needles follow their fuel flows; the widget hides without avionics power.</summary>
    [Fact]
    public void ReadsLiveFuelFlow()
    {
        WithGauge("[" + Config + "]\nOption1=Fuel Flow #3\nOption2=Fuel Flow #4\n", (form, ini) =>
        {
            Feed("XPlane", 0);
            Assert.Equal(3, Read(form, "FuelFlow1"), 6);
            Assert.Equal(4, ((Slider)Widget(form).Instrument.GetObject("FuelFlow2")).Value, 6);
            Assert.False(Widget(form).Visible);
            Feed("XPlane", 1);
            Read(form, "FuelFlow1");
            Assert.True(Widget(form).Visible);
        });
    }

    /// <summary>Each fuel type, unit and simulator picks its own conversion; needles 1 and 2 alike.</summary>
    [Theory]
    [InlineData(1, "Fuel Flow #1", "Avgas", "Average GPH", "FSX", 1322.773572)]
    [InlineData(2, "Fuel Flow #2", "Avgas", "Average GPH", "MSFS", 2)]
    [InlineData(1, "Fuel Flow #3", "Avgas", "Average KG/hr", "FSX", 10800)]
    [InlineData(2, "Fuel Flow #4", "Avgas", "Average KG/hr", "XPlane", 10.886217)]
    [InlineData(1, "Fuel Flow #2", "Avgas", "Average PPH", "FSX", 15873.282864)]
    [InlineData(2, "Fuel Flow #1", "Avgas", "Average PPH", "XPlane", 6)]
    [InlineData(2, "Fuel Flow #3", "Jet A-1", "Average GPH", "FSX", 3553.720044)]
    [InlineData(1, "Fuel Flow #4", "Jet A-1", "Average GPH", "XPlane", 4)]
    [InlineData(2, "Fuel Flow #1", "Jet A-1", "Average KG/hr", "FSX", 3600)]
    [InlineData(1, "Fuel Flow #2", "Jet A-1", "Average KG/hr", "XPlane", 6.078138)]
    [InlineData(2, "Fuel Flow #4", "Jet A-1", "Average PPH", "FSX", 31746.565728)]
    [InlineData(1, "Fuel Flow #3", "Jet A-1", "Average PPH", "XPlane", 20.1)]
    [InlineData(1, "Fuel Flow #1", "Diesel", "Average GPH", "XPlane", 0)]
    public void ConvertsPerFuelUnitAndSimulator(int needle, string source, string fuel, string unit, string simulator, double expected)
    {
        WithGauge("[" + Config + "]\nOption" + needle + "=" + source + "\nUnitType=" + fuel + "\nLabelCaption=" + unit + "\n", (form, ini) =>
        {
            Feed(simulator, 1);
            Assert.Equal(expected, Read(form, "FuelFlow" + needle), 5);
        });
    }

    /// <summary>
    /// The menu opens the dialog with the window's defaults; OK saves and the window applies the
    /// choices; Cancel saves nothing.
    /// </summary>
    [Fact]
    public void ConfiguresThroughPopupDialog()
    {
        WithGauge("", (form, ini) =>
        {
            // The dialog is modal: a timer of the dialog's message loop operates it, and what it
            // saw is checked after the dialog has closed.
            Action<PopupDialog> operate = null;
            string shown = null;
            bool enabledShown = false;
            Timer poll = new Timer();
            poll.Interval = 50;
            poll.Tick += (s, e) =>
            {
                PopupDialog dialog = Application.OpenForms.OfType<PopupDialog>().FirstOrDefault();
                if (dialog != null)
                {
                    poll.Stop();
                    Ui.Call(dialog, "OnActivated", EventArgs.Empty);
                    shown = Ui.Field<ComboBox>(dialog, "cbOption2").Text;
                    enabledShown = Ui.Field<CheckBox>(dialog, "chkEnabled").Checked;
                    operate(dialog);
                }
            };
            ToolStripMenuItem configure = Ui.Field<ToolStripMenuItem>(form, "configureToolStripMenuItem");

            operate = dialog =>
            {
                Ui.Field<ComboBox>(dialog, "cbOption1").SelectedItem = "None";
                Ui.Field<ComboBox>(dialog, "cbOption2").SelectedItem = "Fuel Flow #2";
                Ui.Field<ComboBox>(dialog, "cbLabelCaption").SelectedItem = "Average KG/hr";
                Ui.Call(dialog, "OnActivated", EventArgs.Empty);
                Ui.Click(dialog, "btnOK");
            };
            poll.Start();
            configure.PerformClick();
            Assert.Equal("None", shown);
            Assert.True(enabledShown);
            Assert.Equal("Fuel Flow #2", IniFiles.ReadInstrumentIni(Config, "Option2"));
            Assert.Equal(8, Ui.Keys(ini).Length);
            PerpetuumSoft.Instrumentation.Model.Label caption = (PerpetuumSoft.Instrumentation.Model.Label)Widget(form).Instrument.GetObject("Value");
            Assert.Equal("Average KG/hr", caption.Text);
            Assert.Equal(ContentAlignment.MiddleRight, caption.TextAlign);
            Assert.False(((Slider)Widget(form).Instrument.GetObject("FuelFlow1")).Visible);

            byte[] saved = File.ReadAllBytes(ini);
            operate = dialog =>
            {
                Ui.Field<ComboBox>(dialog, "cbLabelCaption").SelectedItem = "Average PPH";
                Ui.Click(dialog, "btnCancel");
            };
            poll.Start();
            configure.PerformClick();
            poll.Dispose();
            Assert.Equal("Fuel Flow #2", shown);
            Assert.Equal(saved, File.ReadAllBytes(ini));
            Assert.Equal("Average KG/hr", caption.Text);
        });
    }

    /// <summary>Lock is saved and disables Default Size and the wheel; Default Size resets the zoom; Close closes.</summary>
    [Fact]
    public void LocksResetsAndCloses()
    {
        WithGauge("", (form, ini) =>
        {
            Wheel(form, 4);
            Assert.NotEqual(new Size(166, 56), form.Size);
            ToolStripMenuItem defaultSize = Ui.Field<ToolStripMenuItem>(form, "defaultSizeToolStripMenuItem");
            defaultSize.PerformClick();
            Assert.Equal(new Size(166, 56), form.Size);

            Ui.Menu(form, "lockToolStripMenuItem");
            Assert.Equal("True", IniFiles.ReadInstrumentIni("Instrument", "ScreenLocked"));
            Assert.False(defaultSize.Enabled);
            Wheel(form, 4);
            Assert.Equal(new Size(166, 56), form.Size);

            Ui.Menu(form, "closeToolStripMenuItem");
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
            Key(form, Keys.Add);
            Assert.Equal(new Size(166, 56), form.Size);
        }));
    }

    /// <summary>The wheel and the numeric-pad keys zoom the window and save the zoom.</summary>
    [Fact]
    public void ZoomsWithWheelAndKeys()
    {
        WithGauge("", (form, ini) =>
        {
            Wheel(form, 4);
            Key(form, Keys.Add);
            Assert.Equal(new Size(172, 58), form.Size);
            Assert.Equal(1.0375, double.Parse(IniFiles.ReadInstrumentIni("Adjust", "ZoomFactor")), 6);
            Key(form, Keys.Subtract);
            Assert.Equal(1.03, double.Parse(IniFiles.ReadInstrumentIni("Adjust", "ZoomFactor")), 6);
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
            Ui.Call(form, "Form1_Deactivate", null, EventArgs.Empty);
            saved = File.ReadAllText(ini);
        });
        WithGauge(saved, (form, ini) =>
        {
            Assert.Equal(new Point(123, 45), form.Location);
            Assert.Equal(new Size(176, 59), form.Size);
        });
    }

    /// <summary>Unlicensed, the ten-minute timer stops the readings and hides the gauge.</summary>
    [Fact]
    public void UnlicensedGaugeStopsAndHides()
    {
        WithGauge("", (form, ini) =>
        {
            Timer update = Ui.Field<Timer>(form, "updateTimer");
            update.Enabled = true;
            Ui.Call(form, "demoTimer_Tick", null, EventArgs.Empty);
            Assert.False(update.Enabled);
            Assert.False(Widget(form).Visible);
        });
    }
}
