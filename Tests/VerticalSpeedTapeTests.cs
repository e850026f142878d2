extern alias VerticalSpeedTape;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using OptionsDialog = VerticalSpeedTape::OptionsDialog;
using VerticalSpeedForm = VerticalSpeedTape::VerticalSpeedForm;

/// <summary>The vertical speed tape: its window and its OptionsDialog.</summary>
public class VerticalSpeedTapeTests
{
    /// <summary>The program's hidden string for an id, through its own stand-in.</summary>
    private static string Cg(int id)
    {
        return (string)typeof(VerticalSpeedForm).Assembly.GetType("StringLookup").GetMethod("cg").Invoke(null, new object[] { id });
    }

    /// <summary>Section of the side and visibility keys.</summary>
    private static readonly string Display = Cg(-142052482);

    /// <summary>
    /// Opens the tape stand-alone on a new data path whose INI file holds <paramref name="ini"/>;
    /// the timers are stopped so that the test calls their handlers.
    /// </summary>
    private static void WithTape(string ini, Action<VerticalSpeedForm, string> body)
    {
        Ui.WithData(Cg(-142053372), ini, iniPath =>
        {
            using (VerticalSpeedForm form = Ui.Open(new VerticalSpeedForm()))
            {
                Ui.Field<Timer>(form, "updateTimer").Enabled = false;
                Ui.Field<Timer>(form, "trendTimer").Enabled = false;
                body(form, iniPath);
            }
        });
    }

    private static T Element<T>(VerticalSpeedForm form, string name) where T : class
    {
        return Ui.Field<Widget>(form, "widget").Instrument.GetObject(name) as T;
    }

    private static void Feed(string simulator, int avionicsPower, int flightDirectorMode)
    {
        Ui.Power(simulator, avionicsPower);
        MemoryMap.FlightData.data.VerticalSpeedPilot = 1500;
        MemoryMap.FlightData.data.VerticalSpeedCopilot = -700;
        MemoryMap.FlightData.write();
        MemoryMap.AutoPilotData.data.VerticalSpeedSelected = 1200;
        MemoryMap.AutoPilotData.data.FlightDirectorMode = flightDirectorMode;
        MemoryMap.AutoPilotData.write();
    }

    /// <summary>One read tick, then the tape eased all the way; returns the tape's value.</summary>
    private static double Read(VerticalSpeedForm form)
    {
        Ui.Call(form, "updateTimer_Tick", null, EventArgs.Empty);
        for (int i = 0; i < InstrumentSettings.defaultStepping; i++)
        {
            Ui.Call(form, "trendTimer_Tick", null, EventArgs.Empty);
        }
        return Element<Slider>(form, "VerticalSpeedEFIS.Vertical Speed").Value;
    }

    [Fact]
    public void StartsStandAlone()
    {
        WithTape("", (form, ini) =>
        {
            Assert.Equal(ini, ApplicationSettings.iniPathInstrument);
            Assert.Equal(2000, Element<Scale>(form, "VerticalSpeedEFIS.Scale").Maximum);
            Assert.Equal(-2000, Element<Scale>(form, "VerticalSpeedEFIS.Scale").Minimum);
            Assert.Equal(new Size(82, 270), form.Size);
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "menuClose").Available);
        });
    }

    /// <summary>
    /// Started by a panel (11 arguments), the program reads the INI file named from the data
    /// folder, panel name and instrument number: a bad position there stops its Load.
    /// </summary>
    [Fact]
    public void PanelStartReadsThePanelIni()
    {
        string data = Ui.NewFolder();
        File.WriteAllText(data + Cg(-142053302) + "P" + Cg(-142053256) + "7" + Cg(-142053359), "[Position]\nscreen.x=oops\n");
        var run = Ui.RunToExit(typeof(VerticalSpeedForm).Assembly.Location, "P 7 \"" + data + "\" False 100 127.0.0.1 5500 True Instance_Lighting False x");
        Assert.True(run.exited);
        Assert.Contains("FormatException", run.output);
        Assert.Contains("VerticalSpeedForm.ReadSettings", run.output);
    }

    /// <summary>"FO" (the default) reads the pilot's vertical speed, anything else the copilot's.</summary>
    [Fact]
    public void TapeFollowsTheVerticalSpeedOfTheChosenSide()
    {
        WithTape("", (form, ini) =>
        {
            Feed("FSX", 1, 0);
            Assert.Equal(1500, Read(form), 6);
            File.WriteAllText(ini, "[" + Display + "]\nFO=Copilot\n");
            Ui.Call(form, "ReadADConfigSetting");
            Assert.Equal(-700, Read(form), 6);
        });
    }

    /// <summary>
    /// The selected rate follows the autopilot; its marker shows in flight-director mode 1, and on
    /// the "MSFSACAR" simulator in any mode above 0.
    /// </summary>
    [Theory]
    [InlineData("FSX", 1, true)]
    [InlineData("FSX", 2, false)]
    [InlineData("MSFSACAR", 2, true)]
    [InlineData("MSFSACAR", 0, false)]
    public void SelectedRateMarkerFollowsTheFlightDirectorMode(string simulator, int mode, bool shown)
    {
        WithTape("", (form, ini) =>
        {
            Feed(simulator, 1, mode);
            Read(form);
            Slider selected = Element<Slider>(form, "VerticalSpeedEFIS.VS Sel");
            Assert.Equal(1200, selected.Value);
            Assert.Equal(shown, selected.Visible);
        });
    }

    /// <summary>Shown on demand only, the tape hides without avionics power and shows again with it.</summary>
    [Fact]
    public void ShownOnDemandFollowsAvionicsPower()
    {
        WithTape("[" + Display + "]\n" + Cg(-142052556) + "=False\n" + Cg(-142052569) + "=True\n", (form, ini) =>
        {
            Widget widget = Ui.Field<Widget>(form, "widget");
            Feed("FSX", 0, 0);
            Read(form);
            Assert.False(widget.Visible);
            Feed("FSX", 1, 0);
            Read(form);
            Assert.True(widget.Visible);
        });
    }

    /// <summary>Clicks Settings; once the dialog is up, activates it and hands it to the user action.</summary>
    private static void Settings(VerticalSpeedForm form, Action<OptionsDialog> user)
    {
        Ui.WhileModal(Ui.Field<ToolStripMenuItem>(form, "menuSettings").PerformClick, user);
    }

    /// <summary>
    /// The dialog opens on the window's defaults; OK saves and the window re-reads (range, side);
    /// Cancel saves nothing.
    /// </summary>
    [Fact]
    public void SettingsDialogSavesWhatTheWindowReads()
    {
        WithTape("", (form, ini) =>
        {
            decimal shownRange = 0;
            Settings(form, dialog =>
            {
                shownRange = Ui.Field<NumericUpDown>(dialog, "numRange").Value;
                Ui.Field<NumericUpDown>(dialog, "numRange").Value = 3000;
                Ui.Field<RadioButton>(dialog, "radioCopilot").Checked = true;
                Ui.Call(dialog, "OnActivated", EventArgs.Empty);
                Ui.Click(dialog, "btnOK");
            });
            Assert.Equal(2000, shownRange);
            Assert.Equal(-3000, Element<Scale>(form, "VerticalSpeedEFIS.Scale").Minimum);
            Feed("FSX", 1, 0);
            Assert.Equal(-700, Read(form), 6);

            byte[] saved = File.ReadAllBytes(ini);
            Settings(form, dialog =>
            {
                Ui.Field<NumericUpDown>(dialog, "numRange").Value = 5000;
                Ui.Click(dialog, "btnCancel");
            });
            Assert.Equal(saved, File.ReadAllBytes(ini));
            Assert.Equal(3000, Element<Scale>(form, "VerticalSpeedEFIS.Scale").Maximum);
        });
    }

    /// <summary>Lock is saved at once, disables reset zoom and the wheel; reset zoom; close.</summary>
    [Fact]
    public void MenuLocksResetsZoomAndCloses()
    {
        WithTape("", (form, ini) =>
        {
            Ui.Call(form, "MainForm_KeyDown", null, new KeyEventArgs(Keys.Add));
            Ui.Menu(form, "menuLockPosition");
            Assert.Contains("IsLocked=True", File.ReadAllLines(ini));
            Assert.False(Ui.Field<ToolStripMenuItem>(form, "menuResetZoom").Enabled);
            Size size = form.Size;
            Ui.Call(form, "MainForm_MouseWheel", null, Ui.Wheel(1200));
            Assert.Equal(size, form.Size);

            Ui.Menu(form, "menuLockPosition");
            Ui.Menu(form, "menuResetZoom");
            Assert.Equal(new Size(82, 270), form.Size);
            Ui.Menu(form, "menuClose");
            Assert.True(form.IsDisposed);
        });
    }

    /// <summary>A panel's lock holds with no stored lock or position: neither the wheel nor the keys zoom.</summary>
    [Fact]
    public void PanelLockHoldsWithoutAStoredLock()
    {
        Ui.PanelLocked(() => WithTape("", (form, ini) =>
        {
            Ui.Call(form, "MainForm_MouseWheel", null, Ui.Wheel(1200));
            Ui.Call(form, "MainForm_KeyDown", null, new KeyEventArgs(Keys.Add));
            Assert.Equal(new Size(82, 270), form.Size);
        }));
    }

    /// <summary>A wheel notch and each +/- key step the zoom by 0.0075 and save it.</summary>
    [Fact]
    public void WheelAndKeysZoom()
    {
        WithTape("", (form, ini) =>
        {
            Ui.Call(form, "MainForm_KeyDown", null, new KeyEventArgs(Keys.Subtract));
            Assert.Equal(new Size(81, 268), form.Size);
            Assert.Equal(0.9925, double.Parse(IniFiles.ReadInstrumentIni("Size", "Zoom")), 6);
            Ui.Call(form, "MainForm_MouseWheel", null, Ui.Wheel(240));
            Assert.Equal(new Size(83, 272), form.Size);
            Assert.Equal(1.0075, double.Parse(IniFiles.ReadInstrumentIni("Size", "Zoom")), 6);
        });
    }

    /// <summary>Deactivating saves the place; the next start puts the window back there.</summary>
    [Fact]
    public void PositionIsSavedAndRestored()
    {
        string saved = null;
        WithTape("", (form, ini) =>
        {
            form.Location = new Point(150, 60);
            Ui.Call(form, "MainForm_Deactivate", null, EventArgs.Empty);
            saved = File.ReadAllText(ini);
        });
        WithTape(saved, (form, ini) => Assert.Equal(new Point(150, 60), form.Location));
    }

    /// <summary>Unlicensed: after ten minutes the readings stop and the tape hides.</summary>
    [Fact]
    public void UnlicensedTapeStopsAndHides()
    {
        WithTape("", (form, ini) =>
        {
            Ui.Field<Timer>(form, "updateTimer").Enabled = true;
            Ui.Call(form, "trialTimer_Tick", null, EventArgs.Empty);
            Assert.False(Ui.Field<Timer>(form, "updateTimer").Enabled);
            Assert.False(Ui.Field<Widget>(form, "widget").Visible);
        });
    }
}
