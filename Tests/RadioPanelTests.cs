/*
 * These tests open the radio panel's MainForm in the test process and reach its private members by
 * name through Ui. WithPanel gives every test a fresh INI folder, sends commands to the loopback
 * endpoint and stops the read timer. Tick writes the shared blocks the way the simulator side does
 * and then runs one read by hand, so the slider values can be checked right after. Mouse and
 * direct knob changes make the panel send UDP commands, and the tests catch them on a listener
 * that has to be open before the panel sends.
 */
extern alias RadioPanel;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using MemoryMap;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using MainForm = RadioPanel::MainForm;
using OptionsDialog = RadioPanel::OptionsDialog;
using SimulatorConnection = RadioPanel::SimulatorConnection;

/// <summary>The radio panel: its window, its dialogs and its commands.</summary>
public class RadioPanelTests
{
    /// <summary>
    /// StartsFromPanelWithItsIniAndEndpoint listens on Port + 1 and passes that port in the start
    /// arguments, so the command it receives can only come from the process it started.
    /// </summary>
    private const int Port = 47101;

    /// <summary>
    /// Opens the panel stand-alone with its INI folder in a fresh temp folder (the file is c_radio.ini
    /// there), commands going to 127.0.0.1:47101, and the read timer stopped so a test ticks it itself.
    /// </summary>
    private static void WithPanel(Action<MainForm, string> test, string ini = "")
    {
        // The INI text (empty by default) is written before the form is built, so the form reads
        // it while it is constructed.
        Ui.WithData(Path.DirectorySeparatorChar + "c_radio.ini", ini, iniPath =>
        {
            using (MainForm form = new MainForm())
            {
                // Set before Ui.Open so commands sent from then on reach the test's listener on
                // Port.
                SimulatorConnection.EndPoint = new IPEndPoint(IPAddress.Loopback, Port);
                Ui.Open(form);
                // With the timer off, the blocks are read only when a test calls Tick, so each
                // assertion sees the values that call wrote.
                Ui.Field<Timer>(form, "tmrReadValue").Enabled = false;
                test(form, iniPath);
            }
        });
    }

    private static T Element<T>(MainForm form, string name) where T : Element
    {
        // Looks the element up by name in the instrument model held by the widget field. The cast
        // throws if the element has another type.
        return (T)Ui.Field<IndicatorWidget>(form, "indicatorWidgetC_Radio").Instrument.GetObject(name);
    }

    private static double Value(MainForm form, string slider)
    {
        return Element<Slider>(form, slider).Value;
    }

    /// <summary>Writes the blocks as the simulator side does, then runs one read tick.</summary>
    private static void Tick(MainForm form, string simulator, int avionics = 1, int dark = 0, string button = "")
    {
        RadioData.openOrCreate();
        // The struct is replaced whole, so every field not listed reads zero. These raw values
        // become, for example, COM1 11850 shown as 118.5, ADF1 3500 shown as 350 under FSX, and
        // COM1_833 118325 shown as 118.325 in 8.33 mode.
        RadioData.data = new RadioDataStruct { COM1 = 11850, COM1STBY = 12190, COM1_833 = 118325, NAV2 = 11370, ADF1 = 3500, XPNDR = 7000, XIDNT = 1, XLIGHT = 2, DMEN1 = 12 };
        RadioData.write();
        MiscData.openOrCreate();
        // MiscData, EnviroData and ButtonData change only one field each, so their other fields
        // keep whatever their data last held.
        MiscData.data.Simulator = simulator;
        MiscData.write();
        AcfSystemsData.openOrCreate();
        AcfSystemsData.data = new AcfSystemsDataStruct { AvionicsPowerOn = avionics };
        AcfSystemsData.write();
        EnviroData.openOrCreate();
        EnviroData.data.IsDark = dark;
        EnviroData.write();
        ButtonData.openOrCreate();
        // The press is written even when empty, so a press left by an earlier Tick is cleared
        // before this read.
        ButtonData.data.ButtonPressed = button;
        ButtonData.write();
        // Runs the same handler the stopped timer would run, with a null sender.
        Ui.Call(form, "tmrReadValue_Tick", null, EventArgs.Empty);
    }

    /// <summary>Presses the left button at widget pixel (x, y), drags to x2 if given, and releases.</summary>
    private static void Mouse(MainForm form, int x, int y, int x2 = -1)
    {
        IndicatorWidget widget = Ui.Field<IndicatorWidget>(form, "indicatorWidgetC_Radio");
        Ui.Call(widget, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        if (x2 >= 0)
        {
            // A move with the button held is what turns a knob. A plain press and release at one
            // point acts as a click.
            Ui.Call(widget, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x2, y, 0));
        }
        // After a drag, the release is at x2, where the drag ended.
        Ui.Call(widget, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x2 >= 0 ? x2 : x, y, 0));
    }

    /// <summary>Widget x of a knob slider's value (bounds x 265, width 275, range 0..6).</summary>
    private static int KnobX(double value)
    {
        // KnobX(2) = 265 + round(91.67) = 357, and KnobX(1) = 265 + round(45.83) = 311.
        return 265 + (int)Math.Round(value / 6 * 275);
    }

    [Fact]
    public void StartsStandAloneWithItsIniInTheDataFolder()
    {
        WithPanel((form, ini) =>
        {
            // Ui.Keys lists entries as section plus key, so this checks that an XPos key was saved
            // under Position.
            Ui.Call(form, "saveOnDeactivate", form, EventArgs.Empty);
            Assert.Contains("[Position]XPos", Ui.Keys(ini));
            // The Exit item is available in a stand-alone start.
            Assert.True(Ui.Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").Available);
        });
    }

    /// <summary>
    /// A panel start (11 arguments) uses the panel's INI file, whose 8.33 spacing picks the 833
    /// command, and sends to the endpoint of the arguments.
    /// </summary>
    [Fact]
    public void StartsFromPanelWithItsIniAndEndpoint()
    {
        string folder = Ui.NewFolder();
        // The file name is built from the first two start arguments, "Cockpit" and "3".
        File.WriteAllText(Path.Combine(folder, "Cockpit.3.ini"), "[Settings]\nslider_com_spacing=8.33\n");
        ButtonData.openOrCreate();
        // Written before the process starts, so its first read finds the press. With the INI's
        // 8.33 spacing, the press sends KnobCOM1833 and not the KnobCOM1FLT seen in
        // KnobsButtonsAndHardwarePressesSendTheirCommands.
        ButtonData.data.ButtonPressed = "clickCOM1FLT";
        ButtonData.write();
        // Opened before the process starts, so its first send is not missed.
        using (UdpClient listener = Ui.Listen(Port + 1))
        {
            Ui.WhileRunning(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RadioPanel.exe"), "Cockpit 3 \"" + folder + "\" False 100 127.0.0.1 " + (Port + 1) + " True Instance_Lighting True x", () =>
                Assert.Equal("[RADIO:KnobCOM1833:Increase]", Ui.Receive(listener)));
        }
    }

    [Fact]
    public void ShowsRadioValuesPowerAndNightLighting()
    {
        WithPanel((form, ini) =>
        {
            // Avionics power 1 hides grpList2, and dark 1 shows the night lighting group.
            Tick(form, "FSX", 1, 1);
            // 11850 becomes 118.5, 12190 becomes 121.9, 11370 becomes 113.7, and ADF1 3500 becomes
            // 350 under FSX. The transponder, identity light and DME show the block's values
            // unchanged.
            Assert.Equal(new[] { 118.5, 121.9, 113.7, 350, 7000, 1, 12 }, new[] { Value(form, "slider_com1_ac"), Value(form, "slider_com1_st_ac"), Value(form, "slider_nav2_ac"), Value(form, "slider_adf_ac"), Value(form, "slider_xpdr_ac"), Value(form, "slider_xlight_ac"), Value(form, "slider_dme1_ac") });
            Assert.False(Element<Group>(form, "grpList2").Visible);
            Assert.True(Element<Group>(form, "groupNightmodeLighting").Visible);

            // Without avionics power grpList2 shows again, and with dark 0 the night lighting is
            // hidden.
            Tick(form, "FSX", 0, 0);
            Assert.True(Element<Group>(form, "grpList2").Visible);
            Assert.False(Element<Group>(form, "groupNightmodeLighting").Visible);
        });
    }

    /// <summary>kHz shows hundredths, 8.33 thousandths; only FSX divides the ADF by 10.</summary>
    [Fact]
    public void DisplayDependsOnSpacingAndSimulator()
    {
        WithPanel((form, ini) =>
        {
            Tick(form, "MSFS2020");
            // Under MSFS2020 the ADF value is not divided.
            Assert.Equal(3500, Value(form, "slider_adf_ac"));

            // The value is stored with the current culture's decimal separator, the same text
            // SettingsDialogSavesWhatThePanelApplies expects the dialog to save.
            IniFiles.WriteInstrumentIni("Settings", "slider_com_spacing", (8.33).ToString());
            Ui.Call(form, "loadSettings");
            Tick(form, "XPlane");
            // In 8.33 mode COM1 comes from COM1_833, so 118325 becomes 118.325.
            Assert.Equal(118.325, Value(form, "slider_com1_ac"));
            Assert.Equal(8.33, Value(form, "slider_com_spacing"));

            // The stored text "kHz" is kHz mode again, and the settings after it still load.
            IniFiles.WriteInstrumentIni("Settings", "slider_com_spacing", "kHz");
            IniFiles.WriteInstrumentIni("Settings", "slider_display_mode", "Mode2");
            Ui.Call(form, "loadSettings");
            Tick(form, "XPlane");
            // The text "kHz" sets the spacing slider to 10, and "Mode2" sets the display mode to
            // 2.
            Assert.Equal(new[] { 118.5, 10, 2 }, new[] { Value(form, "slider_com1_ac"), Value(form, "slider_com_spacing"), Value(form, "slider_display_mode") });
        });
    }

    [Fact]
    public void KnobsButtonsAndHardwarePressesSendTheirCommands()
    {
        using (UdpClient listener = Ui.Listen(Port))
        {
            WithPanel((form, ini) =>
            {
                // Dragging the COM knob at height 360 from value 0 to 2 sends Decrease.
                Mouse(form, KnobX(0), 360, KnobX(2));
                Assert.Equal("[RADIO:KnobCOM1FLT:Decrease]", Ui.Receive(listener));

                // A click at (300, 50) selects NAV1 in place of COM1, so the knob drag at height
                // 434 then sends a NAV1 command.
                Mouse(form, 300, 50);
                Assert.True(Element<Rectangle>(form, "vorBoxNav1").Visible);
                Assert.False(Element<Rectangle>(form, "vorBoxCom1").Visible);
                Mouse(form, KnobX(0), 434, KnobX(1));
                Assert.Equal("[RADIO:KnobNAV1_1:Decrease]", Ui.Receive(listener));

                Mouse(form, 300, 140);
                Assert.Equal("[RADIO:KnobADF_1:Increase]", Ui.Receive(listener));
                Mouse(form, 300, 320);
                Assert.Equal("[RADIO:TransponderIdent]", Ui.Receive(listener));

                // A hardware press arriving through ButtonData selects COM2 just as a click would.
                Tick(form, "FSX", button: "clickCOM2");
                Assert.True(Element<Rectangle>(form, "vorBoxCom2").Visible);
                Tick(form, "FSX", button: "clickDME");
                Assert.Equal("[RADIO:DME]", Ui.Receive(listener));
                // The panel removed the clickDME press it handled, so the block reads empty.
                ButtonData.getButtonPress();
                Assert.Equal("", ButtonData.data.ButtonPressed);

                // A code of another instrument is left for it.
                Tick(form, "FSX", button: "HDG_INC");
                ButtonData.getButtonPress();
                Assert.Equal("HDG_INC", ButtonData.data.ButtonPressed);
                // Clears the press the panel left, so it does not stay in the shared block.
                ButtonData.removeButtonPress();
            });
        }
    }

    /// <summary>Moving the knob down turns up; passing its ends (0 and the maximum) wraps.</summary>
    [Fact]
    public void KnobDirectionWrapsAtTheEnds()
    {
        using (UdpClient listener = Ui.Listen(Port))
        {
            WithPanel((form, ini) =>
            {
                Slider knob = Element<Slider>(form, "sldr_COM_freq");
                // Each assignment sends one command. Going up from 0 to 3 sends Decrease and going
                // down from 3 to 2 sends Increase, but the jump from 6 to 0 counts as passing the
                // end and sends Decrease.
                foreach (var turn in new[] { Tuple.Create(6.0, "Increase"), Tuple.Create(0.0, "Decrease"), Tuple.Create(3.0, "Decrease"), Tuple.Create(2.0, "Increase") })
                {
                    knob.Value = turn.Item1;
                    Assert.Equal("[RADIO:KnobCOM1FLT:" + turn.Item2 + "]", Ui.Receive(listener));
                }
            });
        }
    }

    /// <summary>The AvionicsPower / BatteryPower settings choose which power inputs light the panel.</summary>
    [Fact]
    public void PowerSettingsChooseTheInputsThatLightThePanel()
    {
        WithPanel((form, ini) =>
        {
            // settings (avionics, battery), inputs (avionics, battery 1, battery 2), lit
            foreach (var rule in new[]
            {
                Tuple.Create("True", "False", true, false, false, true),
                Tuple.Create("True", "False", false, true, true, false),
                Tuple.Create("True", "True", true, false, false, false),
                Tuple.Create("True", "True", true, false, true, true),
                Tuple.Create("False", "True", false, true, false, true),
                Tuple.Create("False", "False", true, true, true, false),
            })
            {
                IniFiles.WriteInstrumentIni("Settings", "AvionicsPower", rule.Item1);
                IniFiles.WriteInstrumentIni("Settings", "BatteryPower", rule.Item2);
                Ui.Call(form, "loadSettings");
                // The three inputs are avionics, battery 1 and battery 2. With both settings True,
                // avionics plus either battery lights the panel, and avionics alone does not. With
                // both False, nothing lights it.
                Ui.Call(form, "updatePowerCondition_Avionics", rule.Item3, rule.Item4, rule.Item5);
                // grpList2 is shown exactly when the panel is unlit.
                Assert.Equal(!rule.Item6, Element<Group>(form, "grpList2").Visible);
            }
        });
    }

    /// <summary>The Settings item opens OptionsDialog; what OK saves the panel applies when it closes.</summary>
    [Fact]
    public void SettingsDialogSavesWhatThePanelApplies()
    {
        WithPanel((form, ini) =>
        {
            string shownSpacing = null;
            Timer user = new Timer { Interval = 200 };
            // Ui.Menu returns only after the modal dialog closes, so the dialog is driven from
            // this timer's ticks, which run while the dialog is shown. The timer is stopped first
            // so a later tick cannot act on the dialog again.
            user.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is OptionsDialog)
                    {
                        user.Stop();
                        Ui.Call(open, "OnActivated", EventArgs.Empty);
                        shownSpacing = Ui.Field<ComboBox>(open, "comboComSpacing").Text;
                        Ui.Field<ComboBox>(open, "comboComSpacing").Text = "8.33";
                        Ui.Field<ComboBox>(open, "comboDisplayMode").Text = "Mode2";
                        Ui.Field<CheckBox>(open, "checkBatteryPower").Checked = true;
                        Ui.Call(open, "OnActivated", EventArgs.Empty);
                        Ui.Click((Form)open, "okButton");
                        return;
                    }
                }
            };
            user.Start();
            Ui.Menu(form, "settingsToolStripMenuItem");
            user.Dispose();

            // On a fresh INI the dialog shows kHz spacing.
            Assert.Equal("kHz", shownSpacing);
            // Knob Maximum 6 is the range that KnobX assumes.
            Assert.Equal(new[] { "6", "True", "True", (8.33).ToString(), "Mode2" }, new[] { IniFiles.ReadInstrumentIni("Knob", "Maximum"), IniFiles.ReadInstrumentIni("Settings", "AvionicsPower"), IniFiles.ReadInstrumentIni("Settings", "BatteryPower"), IniFiles.ReadInstrumentIni("Settings", "slider_com_spacing"), IniFiles.ReadInstrumentIni("Settings", "slider_display_mode") });
            Assert.Equal(2, Value(form, "slider_display_mode"));
            Tick(form, "FSX");
            Assert.Equal(118.325, Value(form, "slider_com1_ac"));
        });
    }

    [Fact]
    public void MenuBezelLockZoomAndExit()
    {
        WithPanel((form, ini) =>
        {
            Ui.Menu(form, "bezelToolStripMenuItem");
            // Hiding the bezel hides grpList3 and saves Background Visible as False.
            Assert.False(Element<Group>(form, "grpList3").Visible);
            Assert.Equal("False", IniFiles.ReadInstrumentIni("Background", "Visible"));

            Ui.Call(form, "instrumentMouseWheel", form, Ui.Wheel(120));
            Ui.Call(form, "instrumentKeyDown", form, new KeyEventArgs(Keys.Add));
            // One wheel notch and one + key each add 0.0075 to the scale. 550 × 1.015 = 558.25
            // gives 558, and 580 × 1.015 = 588.7 gives 589.
            Assert.Equal(new System.Drawing.Size(558, 589), form.Size);
            Assert.Equal((1.0 + 0.0075 + 0.0075).ToString(), IniFiles.ReadInstrumentIni("Zoom", "Scale"));
            Ui.Menu(form, "resetTheSizeToolStripMenuItem");
            Assert.Equal(new System.Drawing.Size(550, 580), form.Size);

            Ui.Menu(form, "saveWindowPositionToolStripMenuItem");
            // This item saves the lock. After it, the opening menu disables Reset size and the
            // wheel no longer zooms.
            Assert.Equal("True", IniFiles.ReadInstrumentIni("Position", "Locked"));
            Ui.Call(Ui.Field<ContextMenuStrip>(form, "contextMenuStrip1"), "OnOpening", new CancelEventArgs());
            Assert.False(Ui.Field<ToolStripMenuItem>(form, "resetTheSizeToolStripMenuItem").Enabled);
            Ui.Call(form, "instrumentMouseWheel", form, Ui.Wheel(120));
            Assert.Equal(new System.Drawing.Size(550, 580), form.Size);

            Ui.Menu(form, "exitToolStripMenuItem");
            Assert.True(form.IsDisposed);
        });
    }

    /// <summary>
    /// A panel's lock True: moving over an empty spot brings no menu back, and with no stored lock
    /// the window is locked.
    /// </summary>
    [Fact]
    public void PanelLockKeepsTheMenuOffOnEmptySpots()
    {
        Ui.PanelLocked(() => WithPanel((form, ini) =>
        {
            IndicatorWidget widget = Ui.Field<IndicatorWidget>(form, "indicatorWidgetC_Radio");
            // A move over the empty corner at (5, 5) with no button held.
            Ui.Call(widget, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            Assert.Equal(Cursors.Default, form.Cursor);
            Assert.Null(form.ContextMenuStrip);
            Assert.Null(widget.ContextMenuStrip);
            // With no stored lock or position the panel's lock still holds: no zoom.
            Ui.Call(form, "instrumentMouseWheel", form, Ui.Wheel(120));
            Ui.Call(form, "instrumentKeyDown", form, new KeyEventArgs(Keys.Add));
            Assert.Equal(new System.Drawing.Size(550, 580), form.Size);
        }));
    }

    [Fact]
    public void UnlicensedPanelStopsReadingAndHides()
    {
        WithPanel((form, ini) =>
        {
            Assert.False(InstrumentSettings.instrumentLicensed);
            // The timer is enabled first so that its being turned off can be seen.
            Ui.Field<Timer>(form, "tmrReadValue").Enabled = true;
            Ui.Call(form, "OnTimedEvent", null, EventArgs.Empty);
            Assert.False(Ui.Field<Timer>(form, "tmrReadValue").Enabled);
            Assert.False(Ui.Field<IndicatorWidget>(form, "indicatorWidgetC_Radio").Visible);
        });
    }

    /// <summary>InstrumentSettingsForm, opened as examples/ShowDialog opens it: OK saves its 13 keys, Cancel nothing.</summary>
    [Fact]
    public void InstrumentSettingsFormSavesOnOkOnly()
    {
        string ini = Ui.NewIni();
        using (Form dialog = Ui.Open(new RadioPanel::InstrumentSettingsForm()))
        {
            Ui.Field<TextBox>(dialog, "textBox1").Text = "77";
            // Called after the text is set, as the other dialogs in these tests are, before OK is
            // clicked.
            Ui.Call(dialog, "OnActivated", EventArgs.Empty);
            Ui.Click(dialog, "okButton");
        }
        Assert.Equal(13, Ui.Keys(ini).Length);
        byte[] saved = File.ReadAllBytes(ini);
        using (Form dialog = Ui.Open(new RadioPanel::InstrumentSettingsForm()))
        {
            Assert.Equal("77", Ui.Field<TextBox>(dialog, "textBox1").Text);
            Ui.Field<TextBox>(dialog, "textBox1").Text = "88";
            Ui.Click(dialog, "cancelButton");
        }
        // Cancel leaves the file byte for byte as OK saved it.
        Assert.Equal(saved, File.ReadAllBytes(ini));
    }
}
