/*
 * Runs the airspeed tape form in-process against a throw-away data folder, then checks the widget
 * elements, private fields and INI contents it leaves behind. Each test opens a tape with OpenTape
 * and drives it by calling its private timer, menu and input handlers. Fly writes FlightData
 * shared memory before running the read tick and the easing ticks, which stand in for the form's
 * timers. ApplicationSettings.dataFilePath and InstrumentSettings.valueReadInterval are static and
 * shared by every test, so each change to them is undone in a finally block.
 */
extern alias AirspeedTape;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MemoryMap;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using Tape = AirspeedTape::AirspeedTapeForm;

/// <summary>
/// The airspeed tape, run as the program runs it. Its own section and keys are hidden names,
/// stored as their decimal texts (StringResources.dw), so the tests write them as a user edits the INI.
/// </summary>
public class AirspeedTapeTests
{
    private const string Section = "-1811077903";
    private const string On = "-1811077719";

    /// <summary>Opens a stand-alone tape in a fresh data folder, with these "key=value" tape settings.</summary>
    private static Tape OpenTape(params string[] settings)
    {
        string saved = ApplicationSettings.dataFilePath;
        // A new GUID folder per tape means no INI, lock, zoom or position from another test is
        // present when the constructor runs.
        ApplicationSettings.dataFilePath = Path.Combine(Path.GetTempPath(), "instrument-tests", "AirspeedTape-" + Guid.NewGuid());
        Tape tape;
        try
        {
            tape = new Tape();
        }
        finally
        {
            // Restored even if the constructor throws. The tape has already taken its INI path by
            // then, so the settings below still go to its file.
            ApplicationSettings.dataFilePath = saved;
        }
        foreach (string setting in settings)
        {
            // Each setting must contain '=', or pair[1] throws. Only the text up to a second '='
            // is stored.
            string[] pair = setting.Split('=');
            IniFiles.WriteInstrumentIni(Section, pair[0], pair[1]);
        }
        return Ui.Open(tape);
    }

    /// <summary>Lets the simulator side write airspeeds and altitudes, then one read tick and the whole easing run.</summary>
    private static void Fly(Tape tape, double iasPilot, double iasCopilot, double altPilot = 0, double altCopilot = 0)
    {
        // The simulator-side fields are written and published with write() before the tape's read
        // tick runs, so the tick sees these values.
        FlightData.openOrCreate();
        FlightData.data.IndicatedAirspeedPilot = iasPilot;
        FlightData.data.IndicatedAirspeedCopilot = iasCopilot;
        FlightData.data.AltitudePilot = altPilot;
        FlightData.data.AltitudeCopilot = altCopilot;
        FlightData.write();
        Ui.Call(tape, "ReadFromSharedMemoryTimer_Tick", null, EventArgs.Empty);
        // defaultStepping animate ticks carry the eased values all the way to the targets, so the
        // asserts can use exact end values.
        for (int i = 0; i < InstrumentSettings.defaultStepping; i++)
        {
            Ui.Call(tape, "animateTimer_Tick", null, EventArgs.Empty);
        }
    }

    private static T Element<T>(Tape tape, string name) where T : Element
    {
        // as T yields null when the named element has another type, and the assert then fails on a
        // null reference.
        return Ui.Field<Widget>(tape, "widget1").Instrument.GetObject(name) as T;
    }

    [Fact]
    public void StartsStandAloneWithItsOwnFileAndTimers()
    {
        int interval = InstrumentSettings.valueReadInterval;
        // The constructor is expected to copy this static value into the readValues timer, hence
        // the check for 250 below.
        InstrumentSettings.valueReadInterval = 250;
        try
        {
            using (Tape tape = OpenTape())
            {
                Assert.Equal("SimObjectsIndicatorifEFIS.ini", Path.GetFileName(ApplicationSettings.iniPathInstrument.Replace('\\', '/')));
                Assert.True(Ui.Field<ToolStripMenuItem>(tape, "exitToolStripMenuItem").Available);
                Assert.True(Ui.Field<Timer>(tape, "readValues").Enabled);
                Assert.Equal(250, Ui.Field<Timer>(tape, "readValues").Interval);
                Assert.NotNull(Ui.Field<Guide>(tape, "guide1"));
                Assert.Equal("-1811078855", Element<PerpetuumSoft.Instrumentation.Model.Label>(tape, "-1811075597").Text);
            }
        }
        finally
        {
            InstrumentSettings.valueReadInterval = interval;
        }
    }

    [Fact]
    public void PilotAirspeedMovesTheTape()
    {
        using (Tape tape = OpenTape())
        {
            // Pilot 120 against copilot 80, so a reading of 120 shows that the default side is the
            // pilot's.
            Fly(tape, 120, 80);
            Assert.Equal(120, Element<Slider>(tape, "AirspeedValue").Value, 6);
            Assert.True(Ui.Field<Widget>(tape, "widget1").Visible);
        }
    }

    [Fact]
    public void SideAndUnitsChooseReadingAndLabel()
    {
        // Reads the copilot side, so every case scales 80. For example, factor 1.8519999980926514
        // gives 148.16.
        using (Tape tape = OpenTape("Pilot=Copilot"))
        {
            var cases = new[] { Tuple.Create("0", 1.0, "-1811075616"), Tuple.Create("1", 1.1507794857025146, "-1811075628"), Tuple.Create("2", 1.8519999980926514, "-1811075638") };
            foreach (var c in cases)
            {
                IniFiles.WriteInstrumentIni(Section, "-1811077754", c.Item1);
                // Writing the INI alone does not change the open tape, so setup runs again before
                // each flight.
                Ui.Call(tape, "SetupAirSpeedIndicatorEFIS");
                Fly(tape, 120, 80);
                Assert.Equal(80 * c.Item2, Element<Slider>(tape, "AirspeedValue").Value, 6);
                Assert.Equal(c.Item3, Element<PerpetuumSoft.Instrumentation.Model.Label>(tape, "-1811075597").Text);
            }
        }
    }

    [Fact]
    public void SpeedBandsFollowTheLimitsAndTheOnValue()
    {
        // Guide1 spans 200 px for 100 units: 2 px per unit, half height 100.
        using (Tape tape = OpenTape("-1811077706=" + On, "-1811077996=60", "-1811078012=120", "-1811078102=0"))
        {
            Assert.True(Element<Group>(tape, "-1811076090").Visible);
            // Height 120 is (120 - 60) units at 2 px per unit.
            Assert.Equal(120, Element<Rectangle>(tape, "BoundRectMajorPilot").Size.Y, 6);
            Fly(tape, 100, 0);
            // Centre y = 100 + 45 - (60 + 30 - 100) * 2.
            Assert.Equal(165, Element<Rectangle>(tape, "BoundRectMajorPilot").Center.Y, 6);
            Assert.False(Element<Rectangle>(tape, "BoundRect2").Visible);
            Assert.True(Element<Rectangle>(tape, "BoundRect4").Visible);
            // Any text other than the On value counts as off, even "True", and after setup the
            // band group hides.
            IniFiles.WriteInstrumentIni(Section, "-1811077706", "True");
            Ui.Call(tape, "SetupAirSpeedIndicatorEFIS");
            Assert.False(Element<Group>(tape, "-1811076090").Visible);
        }
    }

    [Fact]
    public void BarberPoleFallsWithAltitudeBetweenItsLimits()
    {
        using (Tape tape = OpenTape("-1811077735=" + On, "Pilot=Copilot", "-1811078132=250", "-1811077639=200", "-1811077662=10000", "-1811077684=20000"))
        {
            Assert.True(Element<Rectangle>(tape, "BoundRect3").Visible);
            foreach (var c in new[] { Tuple.Create(5000.0, 250), Tuple.Create(25000.0, 200), Tuple.Create(15000.0, 228) })
            {
                // The copilot side is read. Airspeeds are 155, 175 and 165 at altitudes of 5000,
                // 25000 and 15000 ft.
                Fly(tape, 0, 150 + c.Item1 / 1000, 0, c.Item1);
                // Below 10000 ft autosel holds the 250 limit, above 20000 ft the 200 limit, and
                // between them a value in that range.
                Assert.Equal(c.Item2, Ui.Field<int>(tape, "autosel"));
                // Height is (2000 - autosel) * 2 px. For example, 250 gives 3500.
                Assert.Equal((2000 - c.Item2) * 2, Element<Rectangle>(tape, "BoundRect3").Size.Y, 6);
            }
        }
    }

    [Fact]
    public void VisibilityRuleHidesTheTape()
    {
        using (Tape tape = OpenTape("-1811077957=False", "-1811077978=False"))
        {
            Fly(tape, 100, 0);
            // With both of these keys False, the widget hides after a read tick even though the
            // tape has airspeed.
            Assert.False(Ui.Field<Widget>(tape, "widget1").Visible);
        }
    }

    /// <summary>Clicks the Settings item and, once the dialog is up, activates it, types a frame colour, activates it again and presses that button.</summary>
    private static void Settings(Tape tape, string button, string frameColor)
    {
        // The click blocks while the modal dialog is shown, so the body operates the dialog from
        // inside that wait.
        Ui.WhileModal<AirspeedTape::InstrumentSettingsForm>(Ui.Field<ToolStripMenuItem>(tape, "settingsToolStripMenuItem").PerformClick, dialog =>
        {
            Ui.Field<TextBox>(dialog, "frameColorTextBox").Text = frameColor;
            Ui.Call(dialog, "OnActivated", EventArgs.Empty);
            Ui.Click(dialog, button);
        });
    }

    [Fact]
    public void SettingsDialogSavesItsOwnSectionOnOkOnly()
    {
        using (Tape tape = OpenTape("-1811077754=2"))
        {
            Settings(tape, "saveButton", "Red");
            string ini = ApplicationSettings.iniPathInstrument.Replace('\\', '/');
            // OK writes 21 keys under [Settings].
            Assert.Equal(21, Ui.Keys(ini).Count(k => k.StartsWith("[Settings]")));
            Assert.Equal("Red", IniFiles.ReadInstrumentIni("Settings", "FrameColor"));
            // The tape's own section keeps its value, since the dialog saves only to its own
            // section.
            Assert.Equal("2", IniFiles.ReadInstrumentIni(Section, "-1811077754"));
            byte[] saved = File.ReadAllBytes(ini);
            Settings(tape, "cancelButton", "Blue");
            // A byte-for-byte match shows that Cancel rewrote nothing.
            Assert.Equal(saved, File.ReadAllBytes(ini));
        }
    }

    [Fact]
    public void LockSavesAndStopsZoomResetZoomAndExit()
    {
        using (Tape tape = OpenTape())
        {
            // The first click locks the tape and stores the lock.
            Ui.Menu(tape, "setIndicatorMovementToolStripMenuItem");
            Assert.Equal("True", IniFiles.ReadInstrumentIni("General", "Lock"));
            Assert.False(Ui.Field<ToolStripMenuItem>(tape, "resetZoomMenuItem").Enabled);
            Ui.Call(tape, "AirspeedTapeForm_MouseWheel", null, Ui.Wheel(120));
            Assert.Equal(1.0, Ui.Field<double>(tape, "zoom"));
            Ui.Menu(tape, "setIndicatorMovementToolStripMenuItem");
            // 1200 is ten notches at 0.0075 each, so the zoom becomes 1.0 + 0.075.
            Ui.Call(tape, "AirspeedTapeForm_MouseWheel", null, Ui.Wheel(1200));
            Assert.Equal(1.075, Ui.Field<double>(tape, "zoom"), 6);
            Ui.Menu(tape, "resetZoomMenuItem");
            // Reset returns the form to its 75 x 300 base size.
            Assert.Equal(new System.Drawing.Size(75, 300), tape.Size);
            Ui.Menu(tape, "exitToolStripMenuItem");
            Assert.True(tape.IsDisposed);
        }
    }

    /// <summary>A panel's lock holds with no stored lock or position: neither the wheel nor the keys zoom.</summary>
    [Fact]
    public void PanelLockHoldsWithoutAStoredLock()
    {
        // Only a panel's lock is in effect here, since the fresh folder holds no stored lock or
        // position.
        Ui.PanelLocked(() =>
        {
            using (Tape tape = OpenTape())
            {
                Ui.Call(tape, "AirspeedTapeForm_MouseWheel", null, Ui.Wheel(120));
                Ui.Call(tape, "AirspeedTapeForm_KeyDown", null, new KeyEventArgs(Keys.Add));
                Assert.Equal(1.0, Ui.Field<double>(tape, "zoom"));
            }
        });
    }

    [Fact]
    public void WheelAndKeysZoomAndPositionIsRestored()
    {
        string ini;
        using (Tape tape = OpenTape())
        {
            ini = ApplicationSettings.iniPathInstrument;
            Ui.Call(tape, "AirspeedTapeForm_MouseWheel", null, Ui.Wheel(240));
            Ui.Call(tape, "AirspeedTapeForm_KeyDown", null, new KeyEventArgs(Keys.Add));
            Ui.Call(tape, "AirspeedTapeForm_KeyDown", null, new KeyEventArgs(Keys.Add));
            Ui.Call(tape, "AirspeedTapeForm_KeyDown", null, new KeyEventArgs(Keys.Subtract));
            // Two notches and +, +, -: zoom 1.0225, 75 x 300 scaled and rounded.
            Assert.Equal(1.0225, Ui.Field<double>(tape, "zoom"), 6);
            // 75 * 1.0225 = 76.6875 rounds to 77, and 300 * 1.0225 = 306.75 rounds to 307.
            Assert.Equal(new System.Drawing.Size(77, 307), tape.Size);
            tape.Location = new System.Drawing.Point(200, 100);
            // Losing focus stores the location and zoom that the second tape must read back.
            Ui.Call(tape, "AirspeedTapeForm_Deactivate", null, EventArgs.Empty);
        }
        string saved = ApplicationSettings.dataFilePath;
        // The second tape is pointed at the first tape's folder so it finds the saved INI.
        ApplicationSettings.dataFilePath = Path.GetDirectoryName(ini.Replace('\\', '/'));
        try
        {
            using (Tape tape = Ui.Open(new Tape()))
            {
                Assert.Equal(new System.Drawing.Point(200, 100), tape.Location);
                Assert.Equal(new System.Drawing.Size(77, 307), tape.Size);
            }
        }
        finally
        {
            ApplicationSettings.dataFilePath = saved;
        }
    }

    [Fact]
    public void UnlicensedTapeStopsReadingAndHides()
    {
        using (Tape tape = OpenTape())
        {
            // One licence tick stops the reads and hides the widget.
            Ui.Call(tape, "licenseTimer_Tick", null, EventArgs.Empty);
            Assert.False(Ui.Field<Timer>(tape, "readValues").Enabled);
            Assert.False(Ui.Field<Widget>(tape, "widget1").Visible);
        }
    }
}
