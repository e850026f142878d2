/*
 * Checks the HSI window by calling its private handlers directly through the Ui reflection
 * helpers, writing values into the MemoryMap shared-memory blocks and reading slider values and
 * labels back from its widget. WithHsi points ApplicationSettings.dataFilePath at a fresh
 * temporary folder, opens the form and zeroes every block the tests use. Afterwards it restores
 * the path and zeroes the blocks again, because both are process-wide state shared by all tests.
 * Read runs one read tick and then a chosen number of easing ticks, so an assertion on a moving
 * needle depends on the tick count passed. UDP tests bind loopback listeners before anything is
 * sent, and Option stands in for the options dialog by writing a key and reloading.
 */
extern alias Hsi;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using MemoryMap;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using FlightInstrumentForm = Hsi::FlightInstrumentForm;
using Label = PerpetuumSoft.Instrumentation.Model.Label;
using Timer = System.Windows.Forms.Timer;

/// <summary>The HSI: its start, readings, buttons, menu and licence timer.</summary>
public class HsiTests
{
    /// <summary>
    /// Runs the test on a shown HSI started stand-alone, whose INI lands in a new data folder
    /// (INIData not yet there), with all its shared memory zeroed.
    /// </summary>
    private static void WithHsi(Action<FlightInstrumentForm, string> test)
    {
        // Kept so the finally block can put the global data path back for later tests.
        string saved = ApplicationSettings.dataFilePath;
        // A new Guid folder per run means no INI from an earlier run is found; the "N" format has
        // no hyphens.
        string folder = Path.Combine(Path.GetTempPath(), "instrument-tests", Guid.NewGuid().ToString("N"));
        ApplicationSettings.dataFilePath = folder;
        try
        {
            using (FlightInstrumentForm form = new FlightInstrumentForm())
            {
                // Clear comes after Open, so the test starts from zeroed blocks whatever the
                // blocks held when the form loaded.
                Ui.Open(form);
                Clear();
                // The test receives the INI path the form is expected to write under INIData, for
                // checks through Ui.Keys.
                test(form, Path.Combine(folder, "INIData", "dev.EFIS1.ini"));
            }
        }
        finally
        {
            // Runs in finally, so a failing assertion still restores the path and zeroes the
            // blocks before the next test.
            ApplicationSettings.dataFilePath = saved;
            Clear();
        }
    }

    /// <summary>Zeroes the blocks the HSI reads, as a simulator that has written nothing.</summary>
    private static void Clear()
    {
        // Each block is opened or created before writing; default(...) zeroes numbers and leaves
        // string fields null.
        FlightData.openOrCreate(); FlightData.data = default(FlightDataStruct); FlightData.write();
        AutoPilotData.openOrCreate(); AutoPilotData.data = default(AutoPilotDataStruct); AutoPilotData.write();
        HSIData.openOrCreate(); HSIData.data = default(HSIDataStruct); HSIData.write();
        NavigationData.openOrCreate(); NavigationData.data = default(NavigationDataStruct); NavigationData.write();
        GPSData.openOrCreate(); GPSData.data = default(GPSDataStruct); GPSData.write();
        MiscData.openOrCreate(); MiscData.data = default(MiscDataStruct); MiscData.write();
        ButtonData.openOrCreate(); ButtonData.data = default(ButtonDataStruct); ButtonData.write();
    }

    /// <summary>One read tick, then the easing ticks that carry the needles to the targets.</summary>
    private static void Read(FlightInstrumentForm form, int calcTicks = 10)
    {
        // The handler is called directly, so no timer has to run and the test decides exactly how
        // many ticks happen.
        Ui.Call(form, "timerRead_Tick", null, EventArgs.Empty);
        Ease(form, calcTicks);
    }

    private static void Ease(FlightInstrumentForm form, int calcTicks)
    {
        // With calcTicks 0 only the read tick runs, and assertions see what the read handler alone
        // has set.
        for (int i = 0; i < calcTicks; i++)
        {
            Ui.Call(form, "timerCalc_Tick", null, EventArgs.Empty);
        }
    }

    private static Element Part(FlightInstrumentForm form, string name)
    {
        return Ui.Field<Widget>(form, "widgetEFIS").Instrument.GetObject(name);
    }

    private static double Value(FlightInstrumentForm form, string name)
    {
        // Rounding to six places lets exact Assert.Equal calls compare eased doubles without
        // floating-point noise.
        return Math.Round(((Slider)Part(form, name)).Value, 6);
    }

    /// <summary>Stores the option and lets the HSI read its options again, as after the dialog.</summary>
    private static void Option(FlightInstrumentForm form, string key, string value)
    {
        IniFiles.WriteInstrumentIni("HSI_OPTIONS", key, value);
        // Reloading right after the write makes the next read tick use the new option.
        Ui.Call(form, "LoadWidgetOptions");
    }

    [Fact]
    public void StartedByPanelSendsToTheEndpointsOfItsArguments()
    {
        // The started process reads the same shared memory, so a stale ButtonPressed from another
        // test would be sent first.
        Clear();
        string exe = typeof(FlightInstrumentForm).Assembly.Location;
        string folder = Path.Combine(Path.GetTempPath(), "instrument-tests", Guid.NewGuid().ToString("N"));
        // Both listeners are bound before the process starts, because a UDP datagram sent to a
        // port nobody has bound is dropped.
        using (UdpClient command = Ui.Listen(47203))
        using (UdpClient status = Ui.Listen(47204))
        {
            try
            {
                // The port in the arguments, 47203, receives commands; the assertions below show
                // status datagrams going to the next port, 47204.
                Ui.WhileRunning(exe, "Panel 7 \"" + folder + "\" False 100 127.0.0.1 47203 True Instance_Lighting False x", () =>
                {
                    // Only the button block is written; the running process picks the press up
                    // from shared memory.
                    ButtonData.data.ButtonPressed = "HDG_INC";
                    ButtonData.write();
                    Assert.Equal("XMLVAR_SwitchGLSPilot-1-----1", Ui.Receive(status));
                    Assert.Equal("GYRO_SetHeading", Ui.Receive(command));
                    // The press is removed right after the send.
                    for (int i = 0; i < 50 && ButtonData.data.ButtonPressed != ""; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        // Re-reads the block on each poll so the loop sees the other process clear
                        // the press; 50 polls of 100 ms allow about five seconds.
                        ButtonData.getButtonPress();
                    }
                    Assert.Equal("", ButtonData.data.ButtonPressed);
                });
            }
            finally
            {
                Clear();
            }
        }
    }

    [Fact]
    public void StartedAloneSendsToThisMachine()
    {
        WithHsi((form, ini) =>
        {
            // Without panel arguments, commands go to port 5500 and status to 5501 on this
            // machine.
            Assert.Equal("127.0.0.1:5500", Hsi::CommandChannel.localEP.ToString());
            Assert.Equal("127.0.0.1:5501", Hsi::StatusChannel.localEP.ToString());
            // The stored path keeps backslashes, so the expected suffix is written with them.
            Assert.EndsWith(@"\INIData\dev.EFIS1.ini", ApplicationSettings.iniPathInstrument);
        });
    }

    [Fact]
    public void LiveReadingShowsWhatTheSimulatorWrites()
    {
        WithHsi((form, ini) =>
        {
            // The simulator name changes which heading field is read; see the heading-source test,
            // where FSX takes the vacuum heading.
            MiscData.data.Simulator = "MSFS2024"; MiscData.write();
            FlightData.data.AHARSHeadingPilot = 95; FlightData.data.VacuumHeadingPilot = 350; FlightData.data.TurnRatePilot = 2; FlightData.write();
            AutoPilotData.data.HeadingSelectedPilot = 120; AutoPilotData.write();
            HSIData.data = new HSIDataStruct { CRSPilot = 45, VDEFPilot = 0.5, HDEFPilot = -1.25, TFPilot = 2, GSPilot = 0, DMEPilot = 1, SPDPilot = 120, DISPilot = 30, SRCPilot = 2 };
            HSIData.write();
            NavigationData.data = new NavigationDataStruct { ADF1Bearing = 200, NDB1ID = "XYZ", N2BRG = 30, N2ID = "DEF" };
            NavigationData.write();
            GPSData.data.NAVID = "WPT01"; GPSData.write();
            Read(form);

            // HeadingDiffTo holds the negated heading: the default AHARS source with MSFS2024
            // reads 95 and shows -95.
            Assert.Equal(-95, Value(form, "HeadingDiffTo"));
            Assert.Equal(120, Value(form, "HeadingFromTo"));
            Assert.Equal(45, Value(form, "NavNeedleFromTo"));
            Assert.Equal(0.5, Value(form, "NavNeedleDiffTo"));
            Assert.Equal(-1.25, Value(form, "LocalizerDeviation"));
            Assert.Equal(1.5, Value(form, "HeadingBugDiffTo"));
            // With TFPilot 2 the localizer needle shows and the glide-slope needle hides, the
            // pairing the nav-source test labels FROM.
            Assert.True(Part(form, "LocalizerNeedle").Visible);
            Assert.False(Part(form, "GlideSlopeNeedle").Visible);
            Assert.Equal(1, Value(form, "LocalizerFromTo"));
            Assert.Equal(1, Value(form, "GlideSlopeDiffTo"));
            Assert.Equal(1, Value(form, "NavBugDiffTo"));
            Assert.Equal(30, Value(form, "DMEDistance"));
            Assert.Equal(120, Value(form, "DMESpeed"));
            // VORType shows minutes to the station: 30 distance at 120 speed gives 30 / 120 × 60 =
            // 15.
            Assert.Equal(15, Value(form, "VORType"));
            Assert.Equal("WPT01", ((Label)Part(form, "CurrentPONG")).Text);
            Assert.Equal(200, Value(form, "LocalizerDiffTo"));
            Assert.Equal("XYZ", ((Label)Part(form, "CurrentTELE")).Text);
            Assert.Equal(30, Value(form, "HeadingBugFromTo"));
            Assert.Equal("DEF", ((Label)Part(form, "CurrentTRIV")).Text);

            // Switching bearing 2 off hides its group and empties its identifier label on the next
            // read.
            Option(form, "BEARING2_SOURCE", "OFF");
            Option(form, "SHOW_ALWAYS", "False");
            Read(form);
            Assert.False(Part(form, "Bearing2Group").Visible);
            Assert.Equal("", ((Label)Part(form, "CurrentTRIV")).Text);
            // Shown on demand only, and not on demand: SetVisible hides the HSI.
            Assert.False(Ui.Field<Widget>(form, "widgetEFIS").Visible);
        });
    }

    [Fact]
    public void ButtonsOfThisSideMoveSendAndAreCleared()
    {
        WithHsi((form, ini) =>
        {
            // These endpoints are static fields, so they keep pointing at the test ports until
            // something sets them again.
            Hsi::CommandChannel.localEP = new IPEndPoint(IPAddress.Loopback, 47201);
            Hsi::StatusChannel.localEP = new IPEndPoint(IPAddress.Loopback, 47202);
            using (UdpClient command = Ui.Listen(47201))
            using (UdpClient status = Ui.Listen(47202))
            {
                // Writes the code, runs a read tick with no easing and re-reads the block: an
                // empty result means the form consumed the press, and the code coming back means
                // the form left it alone.
                Func<string, string> press = code =>
                {
                    ButtonData.data.ButtonPressed = code;
                    ButtonData.write();
                    Read(form, 0);
                    ButtonData.getButtonPress();
                    return ButtonData.data.ButtonPressed;
                };
                Assert.Equal("", press("HDG_DEC"));
                // HDG_DEC on a zeroed course wraps 0 - 1 round to 359.
                Assert.Equal(359, Value(form, "NavNeedleFromTo"));
                Assert.Equal("XMLVAR_SwitchGLSPilot-1-----359", Ui.Receive(status));
                Assert.Equal("GYRO_SetHeading", Ui.Receive(command));

                Assert.Equal("", press("AP_I_INC_TO"));
                Assert.False(Part(form, "Nav1i").Visible);
                // A code of the copilot's list is left for the copilot's HSI.
                Assert.Equal("HDG_BUG_INC", press("HDG_BUG_INC"));

                // As COPILOT, this HSI takes the copilot's codes, so AP_I_INC is consumed here and
                // moves HeadingFromTo.
                Option(form, "PILOT", "COPILOT");
                Assert.Equal("", press("AP_I_INC"));
                Assert.Equal(359, Value(form, "HeadingFromTo"));
                Assert.Equal("XMLVAR_BRG-1-----359", Ui.Receive(status));
                Assert.Equal("AP_VOR_BC_SET_S_SLOT_INDEX", Ui.Receive(command));
                Assert.Equal("", press("AP_I_DEC_TO"));
                Assert.False(Part(form, "Nav2i").Visible);
            }
        });
    }

    [Fact]
    public void WidgetOptionsDialogIsAppliedWhenItCloses()
    {
        WithHsi((form, ini) =>
        {
            string shown = null;
            // The dialog is modal, so this timer ticks inside the dialog's message loop; it
            // returns early until an InfoDialog is open and then stops so it acts only once.
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.OfType<Hsi::InfoDialog>().FirstOrDefault();
                if (dialog == null)
                {
                    return;
                }
                answer.Stop();
                // OnActivated runs before the default source is read and again after the edits,
                // before OK.
                Ui.Call(dialog, "OnActivated", EventArgs.Empty);
                shown = Ui.Field<ComboBox>(dialog, "comboHeadingSource").Text;
                Ui.Field<ComboBox>(dialog, "comboPilot").Text = "COPILOT";
                Ui.Field<ComboBox>(dialog, "comboBearing1Source").Text = "OFF";
                Ui.Field<CheckBox>(dialog, "checkCompassScale").Checked = false;
                Ui.Call(dialog, "OnActivated", EventArgs.Empty);
                Ui.Click(dialog, "okButton");
            };
            answer.Start();
            // The click handler blocks until the dialog closes, so the asserts below see what OK
            // applied.
            Ui.Call(form, "menuItemWidgetOptions_Click", null, EventArgs.Empty);
            answer.Dispose();

            Assert.Equal("AHARS", shown);
            Assert.Equal("COPILOT", Ui.Field<string>(form, "PanelSide"));
            Assert.False(Part(form, "Bearing1Group").Visible);
            Assert.False(Part(form, "CompassScale").Visible);
            // OK writes ten keys under HSI_OPTIONS.
            Assert.Equal(10, Ui.Keys(ini).Count(k => k.StartsWith("[HSI_OPTIONS]")));
        });
    }

    /// <summary>A panel's lock holds with no stored lock or position: neither the wheel nor the keys zoom.</summary>
    [Fact]
    public void PanelLockHoldsWithoutAStoredLock()
    {
        // The form opens at 250 × 280, and under a panel lock it must stay at that size.
        Ui.PanelLocked(() => WithHsi((form, ini) =>
        {
            Ui.Call(form, "OnWidgetMouseZoomInOut", null, Ui.Wheel(1200));
            Ui.Call(form, "OnWidgetKeyDownZoom", null, new KeyEventArgs(Keys.Add));
            Assert.Equal(new System.Drawing.Size(250, 280), form.Size);
        }));
    }

    [Fact]
    public void MenuZoomLockAndPositionAreSavedAndRestored()
    {
        WithHsi((form, ini) =>
        {
            form.Location = new System.Drawing.Point(40, 30);
            Ui.Call(form, "OnWidgetMouseZoomInOut", null, Ui.Wheel(1200));
            Ui.Call(form, "OnWidgetKeyDownZoom", null, new KeyEventArgs(Keys.Add));
            // One wheel delta of 1200 (ten notches of 120) plus one Add key grows the form from
            // 250 × 280 to 271 × 303.
            Assert.Equal(new System.Drawing.Size(271, 303), form.Size);

            Ui.Menu(form, "menuItemLockPosition");
            Assert.Equal("True", IniFiles.ReadInstrumentIni("WINDOW_POSITION", "Locked"));
            // While locked, Default Zoom is disabled as well as the wheel.
            Assert.False(Ui.Field<ToolStripMenuItem>(form, "menuItemDefaultZoom").Enabled);
            Ui.Call(form, "OnWidgetMouseZoomInOut", null, Ui.Wheel(1200));
            Assert.Equal(new System.Drawing.Size(271, 303), form.Size);

            // A second form on the same data folder reads back the location, size and lock that
            // the first one saved.
            using (FlightInstrumentForm again = new FlightInstrumentForm())
            {
                Ui.Open(again);
                Assert.Equal(new System.Drawing.Point(40, 30), again.Location);
                Assert.Equal(new System.Drawing.Size(271, 303), again.Size);
                Assert.True(Ui.Field<bool>(again, "Locked"));
                // Unlocks first, because Default Zoom is disabled while the window is locked.
                Ui.Menu(again, "menuItemLockPosition");
                Ui.Menu(again, "menuItemDefaultZoom");
                Assert.Equal(new System.Drawing.Size(250, 280), again.Size);
                Ui.Menu(again, "menuItemExit");
                Assert.True(again.IsDisposed);
            }
        });
    }

    [Fact]
    public void UnlicensedHsiStopsReadingAndHides()
    {
        WithHsi((form, ini) =>
        {
            // Calling the licence handler directly shows its effect without the real timer's wait.
            Ui.Call(form, "LicenseRenewTimer_EventAction", null, EventArgs.Empty);
            Assert.False(Ui.Field<Timer>(form, "timerRead").Enabled);
            Assert.False(Ui.Field<Widget>(form, "widgetEFIS").Visible);
        });
    }

    [Fact]
    public void HeadingSourceAndSideChooseTheHeading()
    {
        WithHsi((form, ini) =>
        {
            // Each source and side gets a distinct value, so the returned heading shows which
            // field was chosen.
            FlightData.data = new FlightDataStruct { VacuumHeadingPilot = 10, VacuumHeadingCopilot = 20, ElectricHeadingPilot = 30, ElectricHeadingCopilot = 40, AHARSHeadingPilot = 50, AHARSHeadingCopilot = 60 };
            FlightData.write();
            Func<string, string, string, double> heading = (side, source, simulator) =>
            {
                MiscData.data.Simulator = simulator; MiscData.write();
                Option(form, "PILOT", side);
                Option(form, "HEADING_SOURCE", source);
                Read(form);
                // Negated because HeadingDiffTo shows the heading with its sign flipped.
                return -Value(form, "HeadingDiffTo");
            };
            Assert.Equal(10, heading("PILOT", "VACUUM", "MSFS2024"));
            Assert.Equal(30, heading("PILOT", "ELECTRIC", "MSFS2024"));
            // Under FSX, AHARS for the pilot and ELECTRIC for the copilot both read the pilot's
            // vacuum heading, 10.
            Assert.Equal(10, heading("PILOT", "AHARS", "FSX"));
            Assert.Equal(60, heading("COPILOT", "AHARS", "MSFS2024"));
            Assert.Equal(20, heading("COPILOT", "VACUUM", "MSFS2024"));
            Assert.Equal(10, heading("COPILOT", "ELECTRIC", "FSX"));
        });
    }

    [Fact]
    public void NavSourceChoosesTheReceiver()
    {
        WithHsi((form, ini) =>
        {
            // Fields left out stay zero, so any nonzero reading comes from the receiver under
            // test.
            HSIData.data = new HSIDataStruct { CRSPilot = 11, CRSCopilot = 12, TFPilot = 1, TFCopilot = 2 };
            HSIData.write();
            NavigationData.data = new NavigationDataStruct { N1OBSCopilot = 22, N2OBSPilot = 31, N1TFCopilot = 1, N2DME = 1, N1ID = "ONE", N2ID = "TWO" };
            NavigationData.write();

            Option(form, "PILOT", "COPILOT");
            Read(form);
            Assert.Equal(12, Value(form, "NavNeedleFromTo"));
            Assert.True(Part(form, "LocalizerNeedle").Visible);   // FROM, the copilot's flag

            // For the copilot, VOR2 reads the N1 fields: course 22 from N1OBSCopilot and
            // identifier ONE.
            Option(form, "NAV_SOURCE", "VOR2");
            Read(form);
            Assert.Equal(22, Value(form, "NavNeedleFromTo"));
            Assert.True(Part(form, "GlideSlopeNeedle").Visible);  // TO
            Assert.Equal("ONE", ((Label)Part(form, "CurrentPONG")).Text);

            Option(form, "PILOT", "PILOT");
            // For the pilot, VOR3 reads the N2 fields: course 31 from N2OBSPilot and identifier
            // TWO, and N2DME 1 sets NavBugDiffTo.
            Option(form, "NAV_SOURCE", "VOR3");
            Read(form);
            Assert.Equal(31, Value(form, "NavNeedleFromTo"));
            Assert.Equal("TWO", ((Label)Part(form, "CurrentPONG")).Text);
            Assert.Equal(1, Value(form, "NavBugDiffTo"));
        });
    }

    [Fact]
    public void NeedlesTurnTheShortWayThrough360()
    {
        WithHsi((form, ini) =>
        {
            FlightData.data.AHARSHeadingPilot = 350; FlightData.data.VacuumHeadingPilot = 350; FlightData.write();
            HSIData.data.CRSPilot = 10; HSIData.write();
            Read(form);
            FlightData.data.VacuumHeadingPilot = 10; FlightData.write();
            HSIData.data.CRSPilot = 350; HSIData.write();
            // The heading goes from 350 to 10 and the course from 10 to 350, each across the
            // 20-degree arc through 360. After one tick each has moved 2 degrees, -350 to -352 and
            // 10 to 8, rather than turning 340 degrees the long way.
            Read(form, 1);
            Assert.Equal(-352, Value(form, "HeadingDiffTo"));
            Assert.Equal(8, Value(form, "NavNeedleFromTo"));
            // Nine more ticks of 2 degrees complete the 20: -352 reaches -370, shown as -10, and 8
            // reaches -10, shown as 350.
            Ease(form, 9);
            Assert.Equal(-10, Value(form, "HeadingDiffTo"));
            Assert.Equal(350, Value(form, "NavNeedleFromTo"));
        });
    }

    [Fact]
    public void DmeDistanceIsCappedAndTimeToStationLimited()
    {
        WithHsi((form, ini) =>
        {
            // A distance of 1234.5 is shown capped at 999.9, and the time at 120 speed, far above
            // 99 minutes from either distance, is shown as 99.
            HSIData.data.SPDPilot = 120; HSIData.data.DISPilot = 1234.5; HSIData.write();
            Read(form, 0);
            Assert.Equal(999.9, Value(form, "DMEDistance"));
            Assert.Equal(99, Value(form, "VORType"));

            HSIData.data.SPDPilot = 0; HSIData.write();
            Read(form, 0);
            // With a speed of 0 the time to station shows 0.
            Assert.Equal(0, Value(form, "VORType"));
        });
    }
}
