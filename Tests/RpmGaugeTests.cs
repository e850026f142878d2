extern alias RpmGauge;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MemoryMap;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using Gauge = RpmGauge::MainForm;

/// <summary>The RPM gauge (started by its Program) and its SettingsForm, driven as a user would.</summary>
public class RpmGaugeTests
{
    /// <summary>
    /// Opens the gauge stand-alone on a new data folder whose Example.ini holds these lines, with
    /// the engine values at zero and no simulator connected yet (so the gauge shows).
    /// </summary>
    private static Gauge Open(params string[] ini)
    {
        EngineData.openOrCreate();
        EngineData.data = default(EngineDataStruct);
        EngineData.write();
        MiscData.openOrCreate();
        MiscData.data.Simulator = "";
        MiscData.write();
        string saved = ApplicationSettings.dataFilePath;
        ApplicationSettings.dataFilePath = Ui.NewFolder();
        File.WriteAllLines(Path.Combine(ApplicationSettings.dataFilePath, "Example.ini"), ini);
        try
        {
            return Ui.Open(new Gauge());
        }
        finally
        {
            ApplicationSettings.dataFilePath = saved;
        }
    }

    private static IndicatorWidget Widget(Gauge gauge)
    {
        return Ui.Field<IndicatorWidget>(gauge, "indicatorWidget_DualRedLine");
    }

    private static T Element<T>(Gauge gauge, string name) where T : Element
    {
        return (T)Widget(gauge).Instrument.GetObject(name);
    }

    /// <summary>The simulator writes these engine values; then one read tick and that many easing ticks run.</summary>
    private static void Read(Gauge gauge, EngineDataStruct values, int easingTicks)
    {
        EngineData.data = values;
        EngineData.write();
        Ui.Call(gauge, "timerDataRead_Tick", null, EventArgs.Empty);
        for (int i = 0; i < easingTicks; i++)
        {
            Ui.Call(gauge, "timerAdjustValues_Tick", null, EventArgs.Empty);
        }
    }

    private static double Needle(Gauge gauge)
    {
        return Element<Slider>(gauge, "indValue").Value;
    }

    /// <summary>The alert state shown: the LEDs lit and the display's colour.</summary>
    private static string Alert(Gauge gauge)
    {
        return (Element<PerpetuumSoft.Instrumentation.Model.Rectangle>(gauge, "LED_Green").Visible ? "green " : "")
            + (Element<PerpetuumSoft.Instrumentation.Model.Rectangle>(gauge, "LED_Amber").Visible ? "amber " : "")
            + ((SolidFill)Element<PerpetuumSoft.Instrumentation.Model.Label>(gauge, "Display").Fill).Color.Name;
    }

    /// <summary>The alert state the gauge computes for a needle at this value.</summary>
    private static string AlertAt(Gauge gauge, double value)
    {
        Ui.Call(gauge, "flashCalc", value);
        return Alert(gauge);
    }

    [Fact]
    public void StandAloneStartRestoresPositionAndZoomFromExampleIni()
    {
        using (Gauge gauge = Open("[Position]", "Left=40", "Top=30", "[settings]", "scale=1.5"))
        {
            Assert.EndsWith(@"\Example.ini", ApplicationSettings.iniPathInstrument);
            Assert.Equal(new Point(40, 30), gauge.Location);
            Assert.Equal(new Size(246, 216), gauge.Size);
        }
    }

    /// <summary>
    /// Started by a panel (11 arguments) the gauge takes its place from the panel's file; a wheel
    /// notch there zooms it and saves the zoom into that file.
    /// </summary>
    [Fact]
    public void PanelStartUsesThePanelsIniFile()
    {
        string ini = Path.Combine(Ui.NewFolder(), "P1_Gauge_2.ini");
        File.WriteAllLines(ini, new[] { "[Position]", "Left=600", "Top=500" });
        Ui.WhileRunning(typeof(Gauge).Assembly.Location, "P1 2 \"" + Path.GetDirectoryName(ini) + "\" False 100 127.0.0.1 5506 True Instance_Lighting False x", () =>
        {
            // A notch once a window is there (again every 2 s until saved); the kill comes after the saving.
            Stopwatch clock = Stopwatch.StartNew();
            long sent = -2000;
            while (clock.ElapsedMilliseconds < 20000 && !File.ReadAllText(ini).Contains("scale="))
            {
                Thread.Sleep(200);
                if (clock.ElapsedMilliseconds - sent >= 2000 && X11.WheelUpAt(610, 510))
                {
                    sent = clock.ElapsedMilliseconds;
                }
            }
            Thread.Sleep(500);
        });
        string[] lines = File.ReadAllLines(ini);
        Assert.Contains("Left=600", lines);
        Assert.Contains("[settings]", lines);
    }

    [Fact]
    public void ReadingGlidesToTheConfiguredEngineValueAndShowsItsAlertState()
    {
        using (Gauge gauge = Open("[MeterSettings]", "EngineName=1", "ParameterName=EGT"))
        {
            Read(gauge, new EngineDataStruct { RPMEngine1 = 2450, RPMProp1 = 900 }, 1);
            Assert.Equal(245, Needle(gauge));
            Read(gauge, new EngineDataStruct { RPMEngine1 = 2450, RPMProp1 = 900 }, 10);
            Assert.Equal(2450, Needle(gauge));
            Assert.Equal("EGT", Element<PerpetuumSoft.Instrumentation.Model.Label>(gauge, "Units").Text);
            Assert.Equal("amber Gold", Alert(gauge));
        }
    }

    /// <summary>Engines 1 to 4 with "RPM" or "EGT" are read; any other choice drives the needle to 0.</summary>
    [Fact]
    public void EngineAndParameterPickTheValueElseTheNeedleGoesToZero()
    {
        using (Gauge gauge = Open("[MeterSettings]", "EngineName=3", "ParameterName=RPM"))
        {
            var values = new EngineDataStruct { RPMProp1 = 500, RPMProp3 = 1800, RPMEngine3 = 700 };
            Read(gauge, values, 10);
            Assert.Equal(1800, Needle(gauge));
            IniFiles.WriteInstrumentIni(InstrumentSettings.strMeterSettings, InstrumentSettings.strEngineName, "5");
            Ui.Call(gauge, "initSettings");
            Read(gauge, values, 10);
            Assert.Equal(0, Needle(gauge), 9);
        }
    }

    /// <summary>
    /// With low flashing and auto flash (defaults) the mark state shows below the first mark (2000,
    /// stretched down to 0) and from the second mark (2700) up to the maximum; the yellow arc
    /// (2400-2700) shows amber; a mark wins over an arc; elsewhere green.
    /// </summary>
    [Fact]
    public void FlashingRules()
    {
        using (Gauge gauge = Open("[MeterSettings]", "OffsetFromRedValue=2700"))
        {
            Assert.Equal("green Red", AlertAt(gauge, 1500));
            Assert.Equal("LimeGreen", AlertAt(gauge, 2200));
            Assert.Equal("amber Gold", AlertAt(gauge, 2500));
            Assert.Equal("green Red", AlertAt(gauge, 2700));
            Assert.Equal("green Red", AlertAt(gauge, 3400));
        }
    }

    /// <summary>
    /// Without low flashing and auto flash a mark band is the 3 units up to the first mark; a mark
    /// at 0 is hidden and has no band; the red arc shows amber.
    /// </summary>
    [Fact]
    public void MarkBandsAreThreeWideWithoutFlashingAndOffAtZero()
    {
        using (Gauge gauge = Open("[MeterSettings]", "DualRedArcStart=False", "AutoFlash=False", "OffsetFromRedArc=2000",
            "OffsetFromRedValue=0", "RedArcStart=3000", "RedArcEnd=3500"))
        {
            Assert.Equal("LimeGreen", AlertAt(gauge, 1996));
            Assert.Equal("green Red", AlertAt(gauge, 1998));
            Assert.Equal("LimeGreen", AlertAt(gauge, 2001));
            Assert.Equal("LimeGreen", AlertAt(gauge, 2701));
            Assert.Equal("amber Gold", AlertAt(gauge, 3200));
            Assert.False(Element<RingSector>(gauge, "RedValue2").Visible);
            Assert.Equal(220.0 / 3500 * 2000 + 140, Element<RingSector>(gauge, "RedValue1").StartAngle, 9);
        }
    }

    /// <summary>Scale, ticks, labels and arcs from [MeterSettings]; the defaults while it is absent.</summary>
    [Fact]
    public void ScaleArcsAndStepsFromTheIniElseDefaults()
    {
        using (Gauge gauge = Open())
        {
            Assert.Equal(3500, Element<PerpetuumSoft.Instrumentation.Model.Scale>(gauge, "Scale").Maximum);
            Assert.Equal(1000, Element<Ticks>(gauge, "Ticks").Step);
            Assert.Equal(10, Element<Ticks>(gauge, "Ticks").SubDivisions);
            Assert.Equal(1000, Element<ScaleLabels>(gauge, "ScaleLabels").Step);
            Assert.Equal(220.0 / 3500 * 2000 + 140, Element<RingSector>(gauge, "ArcGreen").StartAngle, 9);
            Assert.Equal(220.0 / 3500 * 400, Element<RingSector>(gauge, "ArcGreen").SweepAngle, 9);

            foreach (string pair in new[] { "MeterMaxVal=1000", "MajorStep=200", "MinorStep=100", "MinorDiv=5", "YellowArcStart=700", "YellowArcEnd=850" })
            {
                IniFiles.WriteInstrumentIni(InstrumentSettings.strMeterSettings, pair.Split('=')[0], pair.Split('=')[1]);
            }
            Ui.Call(gauge, "initSettings");
            Assert.Equal(1000, Element<PerpetuumSoft.Instrumentation.Model.Scale>(gauge, "Scale").Maximum);
            Assert.Equal(100, Element<Ticks>(gauge, "Ticks").Step);
            Assert.Equal(5, Element<Ticks>(gauge, "Ticks").SubDivisions);
            Assert.Equal(200, Element<ScaleLabels>(gauge, "ScaleLabels").Step);
            Assert.Equal(0.22 * 700 + 140, Element<RingSector>(gauge, "ArcYellow").StartAngle, 9);
            Assert.Equal(0.22 * 150, Element<RingSector>(gauge, "ArcYellow").SweepAngle, 9);
        }
    }

    [Fact]
    public void GaugeHidesWithoutAvionicsPowerAndShowsWithIt()
    {
        using (Gauge gauge = Open())
        {
            try
            {
                AcfSystemsData.openOrCreate();
                Ui.Power("MSFS", 0);
                Read(gauge, default(EngineDataStruct), 0);
                Assert.False(Widget(gauge).Visible);
                Ui.Power("MSFS", 1);
                Read(gauge, default(EngineDataStruct), 0);
                Assert.True(Widget(gauge).Visible);
            }
            finally
            {
                MiscData.data.Simulator = "";
                MiscData.write();
            }
        }
    }

    /// <summary>Opens the Settings menu's dialog, lets <paramref name="use"/> work in it while it is shown.</summary>
    private static void WithSettingsDialog(Gauge gauge, Action<Form> use)
    {
        Ui.WhileModal<RpmGauge::InstrumentSettingsForm>(() => Ui.Call(gauge, "menuItemSettings_Click", null, EventArgs.Empty), use);
    }

    /// <summary>The dialog saves its 20 keys under its own (hidden) section and shows them again.</summary>
    [Fact]
    public void SettingsMenuDialogSavesAndReadsBack()
    {
        using (Gauge gauge = Open())
        {
            string shown = null;
            WithSettingsDialog(gauge, dialog =>
            {
                shown = Ui.Field<TextBox>(dialog, "textBox1").Text;
                Ui.Field<TextBox>(dialog, "textBox1").Text = "1234";
                Ui.Call(dialog, "OnActivated", EventArgs.Empty);
                Ui.Click(dialog, "okButton");
            });
            Assert.Equal("1517491354", shown);
            Assert.Equal(20, Ui.Keys(ApplicationSettings.iniPathInstrument.Replace('\\', '/')).Count(key => key.StartsWith("[1517491692]")));
            WithSettingsDialog(gauge, dialog =>
            {
                shown = Ui.Field<TextBox>(dialog, "textBox1").Text;
                Ui.Click(dialog, "cancelButton");
            });
            Assert.Equal("1234", shown);
        }
    }

    /// <summary>Lock is saved, stops wheel zoom and disables Original size in the opening menu; Close closes.</summary>
    [Fact]
    public void MenuLockOriginalSizeAndClose()
    {
        Gauge gauge = Open();
        using (gauge)
        {
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(gauge, "contextMenuStrip");
            Ui.Menu(gauge, "menuItemLock");
            Assert.Equal("True", IniFiles.ReadInstrumentIni("Position", "locked"));
            menu.Show(Widget(gauge), new Point(10, 10));
            Application.DoEvents();
            Assert.False(Ui.Field<ToolStripMenuItem>(gauge, "menuItemOriginalSize").Enabled);
            menu.Close();
            Ui.Call(gauge, "MainForm_MouseWheel", Widget(gauge), new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
            Assert.Equal(new Size(164, 144), gauge.Size);

            Ui.Menu(gauge, "menuItemLock");
            menu.Show(Widget(gauge), new Point(10, 10));
            Application.DoEvents();
            Assert.True(Ui.Field<ToolStripMenuItem>(gauge, "menuItemOriginalSize").Enabled);
            menu.Close();
            Ui.Call(gauge, "MainForm_KeyDown", Widget(gauge), new KeyEventArgs(Keys.Add));
            Ui.Menu(gauge, "menuItemOriginalSize");
            Assert.Equal(new Size(164, 144), gauge.Size);

            Ui.Menu(gauge, "menuItemClose");
            Assert.True(gauge.IsDisposed);
        }
    }

    /// <summary>A panel's lock holds with no stored lock or position: neither the wheel nor the keys zoom.</summary>
    [Fact]
    public void PanelLockHoldsWithoutAStoredLock()
    {
        Ui.PanelLocked(() =>
        {
            using (Gauge gauge = Open())
            {
                Ui.Call(gauge, "MainForm_MouseWheel", Widget(gauge), Ui.Wheel(120));
                Ui.Call(gauge, "MainForm_KeyDown", Widget(gauge), new KeyEventArgs(Keys.Add));
                Assert.Equal(new Size(164, 144), gauge.Size);
            }
        });
    }

    /// <summary>The wheel and the + and - keys zoom and save at once; losing focus saves the position.</summary>
    [Fact]
    public void WheelAndKeysZoomAndPositionIsSaved()
    {
        using (Gauge gauge = Open())
        {
            Ui.Call(gauge, "MainForm_MouseWheel", Widget(gauge), new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
            Assert.Equal(new Size(165, 145), gauge.Size);
            Assert.Equal(1.0075, double.Parse(IniFiles.ReadInstrumentIni("settings", "scale")), 9);
            Ui.Call(gauge, "MainForm_KeyDown", Widget(gauge), new KeyEventArgs(Keys.Add));
            Ui.Call(gauge, "MainForm_KeyDown", Widget(gauge), new KeyEventArgs(Keys.Add));
            Ui.Call(gauge, "MainForm_KeyDown", Widget(gauge), new KeyEventArgs(Keys.Subtract));
            Assert.Equal(new Size(166, 146), gauge.Size);
            Assert.Equal(1.015, double.Parse(IniFiles.ReadInstrumentIni("settings", "scale")), 9);

            gauge.Location = new Point(70, 50);
            Ui.Call(gauge, "MainForm_Deactivate", gauge, EventArgs.Empty);
            Assert.Equal("70", IniFiles.ReadInstrumentIni("Position", "Left"));
            Assert.Equal("50", IniFiles.ReadInstrumentIni("Position", "Top"));
        }
    }

    [Fact]
    public void UnlicensedAfterTenMinutesReadingStopsAndTheGaugeHides()
    {
        using (Gauge gauge = Open())
        {
            Ui.Call(gauge, "EndApplication", null, EventArgs.Empty);
            Assert.False(Ui.Field<System.Windows.Forms.Timer>(gauge, "timerDataRead").Enabled);
            Assert.False(Widget(gauge).Visible);
        }
    }

    /// <summary>
    /// The setup dialog, as the example opens it: shows the defaults; OK writes its 12 keys; opening
    /// again shows what was saved; Cancel leaves the file as it was.
    /// </summary>
    [Fact]
    public void SetupDialogLoadsSavesAndCancels()
    {
        string ini = Ui.NewIni();
        using (Form dialog = Ui.Open(new RpmGauge::SettingsForm()))
        {
            Assert.Equal("20", Ui.Field<TextBox>(dialog, "tbxMaxIasDistance").Text);
            Ui.Field<TextBox>(dialog, "tbxMaxIasDistance").Text = "35";
            Ui.Call(dialog, "OnActivated", EventArgs.Empty);
            Ui.Click(dialog, "btnOk");
        }
        Assert.Equal(12, Ui.Keys(ini).Length);
        byte[] saved = File.ReadAllBytes(ini);
        using (Form dialog = Ui.Open(new RpmGauge::SettingsForm()))
        {
            Assert.Equal("35", Ui.Field<TextBox>(dialog, "tbxMaxIasDistance").Text);
            Ui.Field<TextBox>(dialog, "tbxMaxIasDistance").Text = "40";
            Ui.Click(dialog, "btnCancel");
        }
        Assert.Equal(saved, File.ReadAllBytes(ini));
    }

    /// <summary>A wheel notch sent through the X server to the window at a screen point (another process's).</summary>
    private static class X11
    {
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        private struct XButtonEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display;
            public IntPtr window;
            public IntPtr root;
            public IntPtr subwindow;
            public IntPtr time;
            public int x, y, x_root, y_root;
            public uint state;
            public uint button;
            public int same_screen;
        }

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")]
        private static extern bool XTranslateCoordinates(IntPtr display, IntPtr from, IntPtr to, int x, int y, out int toX, out int toY, out IntPtr child);
        [DllImport("libX11.so.6")]
        private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XButtonEvent e);
        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        /// <summary>Sends the notch to the innermost window at (x, y); false if no window is there.</summary>
        public static bool WheelUpAt(int x, int y)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            IntPtr root = XDefaultRootWindow(display);
            IntPtr window = root;
            int windowX = x, windowY = y;
            for (IntPtr child = root; child != IntPtr.Zero;)
            {
                window = child;
                XTranslateCoordinates(display, root, window, x, y, out windowX, out windowY, out child);
            }
            foreach (int type in new[] { 4, 5 })
            {
                var e = new XButtonEvent { type = type, display = display, window = window, root = root, x = windowX, y = windowY, x_root = x, y_root = y, button = 4, same_screen = 1 };
                XSendEvent(display, window, true, new IntPtr(type == 4 ? 1 << 2 : 1 << 3), ref e);
            }
            XCloseDisplay(display);
            return window != root;
        }
    }
}
