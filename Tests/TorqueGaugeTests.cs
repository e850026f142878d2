/*
 * Drives the torque gauge form in-process through reflection. Each test starts the form on a fresh
 * data folder via WithGauge, then writes engine data to shared memory or keys to the instrument
 * INI file. It calls the form's private timer and event handlers directly and reads back private
 * model elements. Glide stands in for the data and needle timers, SetIndicator for a user editing
 * the Indicators section, and Layout flattens the scale into one comparable string. The shared
 * memory is reset after each test because it outlives the form.
 */
extern alias TorqueGauge;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MemoryMap;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;
using Gauge = TorqueGauge::MainForm;
using SettingsDialog = TorqueGauge::InstrumentSettingsForm;

/// <summary>The torque gauge started on its own, driven as a user and the simulator drive it.</summary>
public class TorqueGaugeTests
{
    /// <summary>
    /// Starts the gauge with its stand-alone INI file in a fresh folder (holding the given text, if
    /// any), shows it, runs the job, then closes it and clears the engine data again.
    /// </summary>
    private static void WithGauge(string iniText, Action<Gauge, string> job)
    {
        // The name starts with a separator because WithData joins it straight onto the folder
        // path.
        Ui.WithData(Path.DirectorySeparatorChar + "Perpetuum E-Force 3.0 Instrument #1.ini", iniText, ini =>
        {
            try
            {
                // Open shows the form and raises Activated, and the using block disposes it after
                // the job even when an assertion throws.
                using (Gauge gauge = Ui.Open(new Gauge()))
                {
                    job(gauge, ini);
                }
            }
            finally
            {
                // Shared memory is process-wide, so zeroing and republishing it keeps torque
                // values from one test out of the next.
                EngineData.data = default(EngineDataStruct);
                EngineData.write();
            }
        });
    }

    /// <summary>
    /// Looks the element up by name in the model held by the private instrument field; the cast
    /// throws if the name belongs to an element of another type.
    /// </summary>
    private static T Element<T>(Gauge gauge, string name) where T : Element
    {
        return (T)Ui.Field<IndicatorWidget>(gauge, "instrument").Instrument.GetObject(name);
    }

    /// <summary>Writes a key of section Indicators (as a user edits the file) and lets the gauge re-read it.</summary>
    private static void SetIndicator(Gauge gauge, string key, string value)
    {
        IniFiles.WriteInstrumentIni("Indicators", key, value);
        // Calling AssignTickLabels is how these tests make the running gauge reload Indicators
        // after the file changed.
        Ui.Call(gauge, "AssignTickLabels");
    }

    /// <summary>Publishes the engine data, runs one read and a whole glide; returns the needle value.</summary>
    private static double Glide(Gauge gauge)
    {
        // Publishing must come first, because DataTick reads the shared memory and sets the
        // needle's target, and only then do the ValueTimer ticks move the needle toward it.
        EngineData.write();
        Ui.Call(gauge, "DataTick", null, EventArgs.Empty);
        // The asserts take defaultStepping ticks as one full glide, so their six-decimal checks
        // need the needle to have arrived.
        for (int i = 0; i < InstrumentSettings.defaultStepping; i++)
        {
            Ui.Call(gauge, "ValueTimer", null, EventArgs.Empty);
        }
        return Element<Slider>(gauge, "torqueGaugeScaleControl").Value;
    }

    private static string Numbers(params double[] values)
    {
        // Rounding to six places and the invariant culture keep the text stable, so 178.75 prints
        // as "178.75" on any machine and 1600 as "1600".
        return string.Join(" ", values.Select(v => Math.Round(v, 6).ToString(CultureInfo.InvariantCulture)));
    }

    /// <summary>Scale maximum, tick and label steps, subdivisions, both bands, the marker value, the unit text.</summary>
    private static string Layout(Gauge gauge)
    {
        // The limit band is the element named rpmRing, and its angles come after the power band's
        // in the string.
        RingSector power = Element<RingSector>(gauge, "powerRing"), limit = Element<RingSector>(gauge, "rpmRing");
        return Numbers(Element<PerpetuumSoft.Instrumentation.Model.Scale>(gauge, "torqueGaugeScale").Maximum,
            Element<Ticks>(gauge, "tickMarks").Step, Element<Ticks>(gauge, "tickMarks").SubDivisions,
            Element<ScaleLabels>(gauge, "torqueLabel").Step, power.StartAngle, power.SweepAngle,
            limit.StartAngle, limit.SweepAngle, Element<Slider>(gauge, "valueIndicator").Value)
            + " " + Element<PerpetuumSoft.Instrumentation.Model.Label>(gauge, "torqueUnits").Text;
    }

    [Fact]
    public void StartRestoresPositionLockAndZoom()
    {
        WithGauge("[Window]\nScreen=0\nLeft=40\nTop=30\nLocked=True\nZoom=1.5\n", (gauge, ini) =>
        {
            // The stored path may hold backslashes, and replacing them lets it equal the
            // slash-separated path WithData handed in.
            Assert.Equal(ini, ApplicationSettings.iniPathInstrument.Replace('\\', '/'));
            Assert.Equal(new Point(40, 30), gauge.Location);
            // 246 x 216 is the default 164 x 144 times Zoom 1.5.
            Assert.Equal(new Size(246, 216), gauge.Size);
            Assert.True(Ui.Field<ToolStripMenuItem>(gauge, "instrumentMenuLock").Checked);
            Assert.True(Ui.Field<ToolStripMenuItem>(gauge, "instrumentMenuExit").Available);
            // The data timer runs after a stand-alone start, yet the tests call its DataTick
            // handler themselves.
            Assert.True(Ui.Field<Timer>(gauge, "dataTimer").Enabled);
        });
    }

    [Fact]
    public void NeedleGlidesToTorqueInUnitAndEngineOfIni()
    {
        WithGauge(null, (gauge, ini) =>
        {
            // By default 800 N·m shows as 590.049744, a factor of about 0.73756218, and Torque4 is
            // not read until UnitType picks another engine.
            EngineData.data.Torque1 = 800;
            EngineData.data.Torque4 = 400;
            // Newton-metres in shared memory; foot-pounds by default.
            Assert.Equal(590.049744, Glide(gauge), 6);
            SetIndicator(gauge, "Units", "nMt");
            // nMt shows the raw 800.
            Assert.Equal(800, Glide(gauge), 6);
            // Any other Units text is percent of MaximumAllowed.
            SetIndicator(gauge, "Units", "Percent");
            SetIndicator(gauge, "MaximumAllowed", "1000");
            // 800 of MaximumAllowed 1000 is 80 percent.
            Assert.Equal(80, Glide(gauge), 6);
            Assert.Equal("%", Element<PerpetuumSoft.Instrumentation.Model.Label>(gauge, "torqueUnits").Text);
            SetIndicator(gauge, "UnitType", "RDW 4 Low Torque");
            // This unit type reads Torque4 instead, so 400 of 1000 gives 40.
            Assert.Equal(40, Glide(gauge), 6);
        });
    }

    [Fact]
    public void OutOfLimitShowsRedOnlyFromMinValueRpmToScaleMaximum()
    {
        WithGauge("[Indicators]\nUnits=nMt\nMinValueRPM=500\nMaximumValue=1000\n", (gauge, ini) =>
        {
            // The red band runs from MinValueRPM 500 to MaximumValue 1000: 450 is below it and
            // 1200 is beyond the scale maximum, so only 700 turns the warning on.
            foreach (double torque in new double[] { 450, 700, 1200 })
            {
                EngineData.data.Torque1 = torque;
                Glide(gauge);
                bool inLimitBand = torque == 700;
                Assert.Equal(inLimitBand, Element<PerpetuumSoft.Instrumentation.Model.Rectangle>(gauge, "outOfLimit").Visible);
                // The digital readout turns red together with the warning rectangle and is lime
                // green otherwise.
                Assert.Equal(inLimitBand ? Color.Red : Color.LimeGreen, ((SolidFill)Element<PerpetuumSoft.Instrumentation.Model.Label>(gauge, "torqueValue").Fill).Color);
            }
        });
    }

    [Fact]
    public void IndicatorsDecideWhetherTheGaugeShows()
    {
        WithGauge("[Indicators]\nFixedOnTop=False\n", (gauge, ini) =>
        {
            IndicatorWidget widget = Ui.Field<IndicatorWidget>(gauge, "instrument");
            // With FixedOnTop False and WarnLightEnable unset, a data tick hides the instrument;
            // once WarnLightEnable is set, the next tick shows it.
            Ui.Call(gauge, "DataTick", null, EventArgs.Empty);
            Assert.False(widget.Visible);
            SetIndicator(gauge, "WarnLightEnable", "True");
            Ui.Call(gauge, "DataTick", null, EventArgs.Empty);
            Assert.True(widget.Visible);
        });
    }

    [Fact]
    public void ScaleBandsAndStepsComeFromIndicatorsOrDefaults()
    {
        // The defaults fit angle = 140 + value × 220 / 1600. The power band spans 0 to 1300 (140 +
        // 1300 × 0.1375 = 318.75), and the limit band runs from 1300 to 1600, ending at 360.
        WithGauge(null, (gauge, ini) => Assert.Equal("1600 500 5 500 140 178.75 318.75 41.25 100 ft.Lbs", Layout(gauge)));
        // At 0.1 degree per unit, EngineID 200 gives the power start 160 and MaxValueRPM 1100 its
        // end 250. MinValueRPM 1650 gives the limit start 305, and the limit ends at 360 at
        // MaximumValue 2200. GaugeStep sets both the tick and label steps.
        WithGauge("[Indicators]\nMaximumValue=2200\nEngineID=200\nMaxValueRPM=1100\nMinValueRPM=1650\nGaugeStep=200\nGaugeSubdivisions=4\nvalueIndicator=150\nUnits=nMt\n",
            (gauge, ini) => Assert.Equal("2200 200 4 200 160 90 305 55 150 nMt", Layout(gauge)));
    }

    /// <summary>
    /// Configure opens the form's settings dialog, which saves its own section and shows it again
    /// next time; when it closes the gauge re-reads Indicators.
    /// </summary>
    [Fact]
    public void ConfigureOpensSettingsAndRereadsIndicators()
    {
        WithGauge(null, (gauge, ini) =>
        {
            // The key is written straight to the file before the dialog opens, so the 2400 maximum
            // asserted below shows the re-read happening when the dialog closes.
            IniFiles.WriteInstrumentIni("Indicators", "MaximumValue", "2400");
            string shown = null;
            Action<SettingsDialog> okWith32 = dialog =>
            {
                shown = Ui.Field<TextBox>(dialog, "txtMNum").Text;
                Ui.Field<TextBox>(dialog, "txtMNum").Text = "32";
                // Activating again before OK checks that reloading on activation does not wipe the
                // edit.
                Ui.Call(dialog, "OnActivated", EventArgs.Empty);
                Ui.Click(dialog, "btnOk");
            };
            Configure(gauge, okWith32);
            // 16 is what the dialog shows with no saved value.
            Assert.Equal("16", shown);
            // The dialog stores its value in the same instrument INI file, under section FormMain.
            Assert.Equal("32", IniFiles.ReadInstrumentIni("FormMain", "回数："));
            Assert.Equal(2400, Element<PerpetuumSoft.Instrumentation.Model.Scale>(gauge, "torqueGaugeScale").Maximum);
            // The second opening shows the saved 32 and is cancelled.
            Configure(gauge, dialog => { shown = Ui.Field<TextBox>(dialog, "txtMNum").Text; Ui.Click(dialog, "btnCancel"); });
            Assert.Equal("32", shown);
        });
    }

    /// <summary>Clicks Configure; once the dialog is up, activates it and hands it to the user action.</summary>
    private static void Configure(Gauge gauge, Action<SettingsDialog> user)
    {
        // WhileModal starts its polling timer before the click, because PerformClick blocks while
        // the dialog is modal and the timer's ticks run inside that modal loop.
        Ui.WhileModal(Ui.Field<ToolStripMenuItem>(gauge, "instrumentMenuConfigure").PerformClick, user);
    }

    [Fact]
    public void MenuLocksResetsZoomAndCloses()
    {
        WithGauge(null, (gauge, ini) =>
        {
            IndicatorWidget widget = Ui.Field<IndicatorWidget>(gauge, "instrument");
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(gauge, "instrumentMenu");
            ToolStripMenuItem reset = Ui.Field<ToolStripMenuItem>(gauge, "instrumentMenuReset");
            // 960 is eight notches of 120, and at 0.0075 each the zoom becomes 1.06, so 164 x 144
            // rounds to 174 x 153.
            Ui.Call(widget, "OnMouseWheel", Ui.Wheel(960));
            Assert.Equal(new Size(174, 153), gauge.Size);
            reset.PerformClick();
            Assert.Equal(new Size(164, 144), gauge.Size);

            Ui.Menu(gauge, "instrumentMenuLock");
            // Locking is written to the INI at once rather than waiting for deactivation.
            Assert.Equal("True", IniFiles.ReadInstrumentIni("Window", "Locked"));
            Ui.Call(widget, "OnMouseWheel", Ui.Wheel(960));
            Assert.Equal(new Size(164, 144), gauge.Size);
            // A locked window is not dragged: the press only shows the "no" cursor.
            Ui.Call(widget, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(Cursors.No, Cursor.Current);
            // Raising Opening refreshes the menu items, and while the gauge is locked Reset is
            // disabled.
            Ui.Call(menu, "OnOpening", new CancelEventArgs());
            Assert.False(reset.Enabled);

            Ui.Menu(gauge, "instrumentMenuExit");
            // Exit only hides the gauge; WithGauge still disposes it afterwards.
            Assert.False(gauge.Visible);
        });
    }

    /// <summary>A panel's lock holds with no stored lock or position: neither the wheel nor the keys zoom.</summary>
    [Fact]
    public void PanelLockHoldsWithoutAStoredLock()
    {
        Ui.PanelLocked(() => WithGauge(null, (gauge, ini) =>
        {
            IndicatorWidget widget = Ui.Field<IndicatorWidget>(gauge, "instrument");
            Ui.Call(widget, "OnMouseWheel", Ui.Wheel(960));
            Ui.Call(widget, "OnKeyDown", new KeyEventArgs(Keys.Add));
            Assert.Equal(new Size(164, 144), gauge.Size);
        }));
    }

    [Fact]
    public void WheelAndKeysZoomAndDeactivateSavesWindow()
    {
        WithGauge(null, (gauge, ini) =>
        {
            IndicatorWidget widget = Ui.Field<IndicatorWidget>(gauge, "instrument");
            Ui.Call(widget, "OnMouseWheel", Ui.Wheel(960));
            // Eight notches give 1 + 8 × 0.0075 = 1.06, and the zoom is saved right away.
            Assert.Equal("1.06", IniFiles.ReadInstrumentIni("Window", "Zoom"));
            Ui.Call(widget, "OnKeyDown", new KeyEventArgs(Keys.Add));
            // Keys.Add adds one more step, and 1.0675 gives 175 x 154.
            Assert.Equal(new Size(175, 154), gauge.Size);
            // Nine Subtract steps sent to the form itself take 1.0675 back to 1.0, the default 164
            // x 144.
            for (int i = 0; i < 9; i++)
            {
                Ui.Call(gauge, "OnKeyDown", new KeyEventArgs(Keys.Subtract));
            }
            Assert.Equal(new Size(164, 144), gauge.Size);

            gauge.Location = new Point(70, 50);
            // Deactivation writes the screen, position and lock to the Window section.
            Ui.Call(gauge, "OnDeactivate", EventArgs.Empty);
            Assert.Equal(new[] { "0", "70", "50", "False" }, new[] { "Screen", "Left", "Top", "Locked" }.Select(k => IniFiles.ReadInstrumentIni("Window", k)));
        });
    }

    [Fact]
    public void UnlicensedGaugeStopsReadingAndHidesAfterTenMinutes()
    {
        WithGauge(null, (gauge, ini) =>
        {
            // Calling the license timer's handler directly stands in for the ten minutes passing.
            Ui.Call(gauge, "LicenseTimerTick", null, EventArgs.Empty);
            Assert.False(Ui.Field<Timer>(gauge, "dataTimer").Enabled);
            Assert.False(Ui.Field<IndicatorWidget>(gauge, "instrument").Visible);
        });
    }
}
