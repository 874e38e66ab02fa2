/*
 * Checks gauges from GaugeManager against virtual meters: the analog gauge's needles, range and
 * labels, the graph's value when two meters are combined, and an analog gauge restored by
 * FormManager.Load from a layout XML element. Scale reaches into the gauge's UltraGauge control
 * "ug1" for the first scale of its first gauge, whose markers, axes and labels the tests read.
 * Each test adds its meters to MeterManager and deletes and disposes them in finally.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Gauges;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraGauge.Resources;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinGauge;
using Meters;
using Utils;
using WindowManager;
using Xunit;
using static MeterMonitor.Tests.MeterTests;

namespace MeterMonitor.Tests
{
    public class GaugeTests
    {
        /// <summary>
        /// Throws if the gauge has no control named "ug1" or that control has no gauge or scale.
        /// </summary>
        private static RadialGaugeScale Scale(Gauge g)
        {
            return ((UltraGauge)g.Controls.Find("ug1", true)[0]).Gauges[0].Scales[0];
        }

        /// <summary>
        /// Unloading is set before Close, as every test does when closing a gauge.
        /// </summary>
        private static void Close(Gauge g)
        {
            g.Unloading = true;
            g.Close();
        }

        [Fact]
        public void AnalogGaugeRangesItsNeedlesToTheReadings()
        {
            UiThread.Run(() =>
            {
                var m = new Meter("Virtual", "", 0, "analog");
                MeterManager.Add(m);
                var g = GaugeManager.GetGauge(GaugeTypeEnum.ANALOG);
                try
                {
                    // A new gauge's options start on the first meter.
                    var fgo = new frmGaugeOptions { Settings = new GaugeSettings() };
                    fgo.Show();
                    ((Button)fgo.Controls.Find("btnAccept", true)[0]).PerformClick();
                    // Accepting with no meter picked binds Meter1Key to whichever meter
                    // MeterManager lists first.
                    Assert.Equal(MeterManager.List()[0].Key, fgo.Settings.Meter1Key);

                    // AutoRange, ShowMin and ShowMax are switched on so the axis range and the min
                    // and max markers follow the readings.
                    g.Settings = new GaugeSettings { Meter1Key = m.Key, AutoRange = true, ShowMin = true, ShowMax = true };
                    g.Reload();
                    g.Show();
                    // Readings of 4.7, 2 and 50 mV: the last is the current value, the smallest is
                    // the minimum and the largest is the maximum.
                    Feed(m, new[] { Reading(0.0047), Reading(0.002), Reading(0.05) }, x => 0);

                    var scale = Scale(g);
                    // The markers run in the order value, minimum, maximum, here 50, 2 and 50 in
                    // millivolts. The auto-ranged axis spans 0 to the 50 mV peak.
                    Assert.Equal(new double[] { 50, 2, 50 }, scale.Markers.Select(n => n.Value));
                    Assert.Equal(0, scale.Axes[0].StartValue);
                    Assert.Equal(50, scale.Axes[0].EndValue);
                    Assert.Equal("<DATA_VALUE:0>", scale.Labels.FormatString);
                    Assert.Equal("mV AC", ((UltraGauge)g.Controls.Find("ug1", true)[0]).Annotations[0].Label.FormatString);
                    // The title joins the gauge type, the meter name and the value type.
                    Assert.Equal("ANALOG analog INSTANTANEOUS", g.Text);
                }
                finally
                {
                    Close(g);
                    MeterManager.Delete(m.Key);
                    m.Dispose();
                }
            });
        }

        [Fact]
        public void GraphOfTwoMetersCombinedInTheOptionsTakesOnlyReadings()
        {
            UiThread.Run(() =>
            {
                var m1 = new Meter("Virtual", "", 0, "left");
                var m2 = new Meter("Virtual", "", 0, "right");
                MeterManager.Add(m1);
                MeterManager.Add(m2);
                var g = GaugeManager.GetGauge(GaugeTypeEnum.GRAPH);
                try
                {
                    g.Show();
                    var chart = (UltraChart)g.Controls.Find("uc1", true)[0];
                    // A new graph bound to a running meter draws its first reading before any reset.
                    m1.Start();
                    // The graph is bound while m1 is already running, and its first reading must
                    // add a point.
                    g.Settings = new GaugeSettings { Meter1Key = m1.Key };
                    Feed(m1, new[] { Reading(1) }, x => 0);
                    Assert.Single(((NumericSeries)chart.Series[0]).Points);

                    // The options start combined: meter 1 minus meter 2, symbol "V" and tick
                    // frequency 0.5. IsDigital is also set.
                    var fgo = new frmGaugeOptions
                    {
                        Settings = new GaugeSettings { Meter1Key = m1.Key, Meter2Key = m2.Key, CombineMeters = true, CombineFunction = FunctionEnum.SUBTRACT, Symbol = "V", TickFrequency = 0.5 },
                        IsDigital = true
                    };
                    fgo.Show();
                    ((Button)fgo.Controls.Find("btnAccept", true)[0]).PerformClick();
                    // Accept must keep meter 2, both keys as chosen and the fractional tick
                    // frequency.
                    Assert.Equal(DialogResult.OK, fgo.DialogResult);
                    Assert.Equal(m2.Key, fgo.Settings.Meter2Key);
                    Assert.Equal(new[] { m1.Key, m2.Key }, new[] { fgo.Meter1Key, fgo.Meter2Key });
                    Assert.Equal(0.5, fgo.Settings.TickFrequency);
                    g.Settings = fgo.Settings;
                    g.Reload();
                    // A SUBTRACT combination shows as the two meters joined by " - " in the title.
                    Assert.Equal("GRAPH left INSTANTANEOUS - right INSTANTANEOUS", g.Text);

                    // Meter 2 alone shows NO DATA: no point, and its readings go on.
                    Feed(m2, new[] { Reading(2), Reading(2) }, x => 0);
                    // The reading 5 from m1 minus m2's last reading of 2 gives 3. That is the only
                    // point, since m2's readings alone added none.
                    Feed(m1, new[] { Reading(5) }, x => 0);

                    var series = (NumericSeries)chart.Series[0];
                    Assert.Equal(new double[] { 3 }, series.Points.Select(p => p.Value));
                    Assert.Equal("V", series.Label);
                    Assert.Equal(3, g.Value);

                    // Meter 2 cleared in the options, then chosen again, drives the graph again.
                    var combined = g.Settings;
                    // Binding only meter 1 drops meter 2 from the title.
                    g.Settings = new GaugeSettings { Meter1Key = m1.Key };
                    g.Reload();
                    Assert.Equal("GRAPH left INSTANTANEOUS", g.Text);
                    // With the combined settings back, 5 − 1 = 4 must drive the graph again.
                    g.Settings = combined;
                    g.Reload();
                    Feed(m2, new[] { Reading(1) }, x => 0);
                    Feed(m1, new[] { Reading(5) }, x => 0);
                    Assert.Equal(4, g.Value);
                }
                finally
                {
                    Close(g);
                    MeterManager.Delete(m1.Key);
                    MeterManager.Delete(m2.Key);
                    m1.Dispose();
                    m2.Dispose();
                }
            });
        }

        [Fact]
        public void LayoutWithFractionalTickFrequencyOpens()
        {
            UiThread.Run(() =>
            {
                var m = new Meter("Virtual", "", 0, "layout");
                MeterManager.Add(m);
                var doc = new XmlDocument();
                // MinValue is an empty string and TickFrequency is fractional. ShowMin is False
                // and ShowMax is True, so only the maximum marker should be visible.
                doc.LoadXml("<Windows><Gauge Type='ANALOG' Meter1Key='" + m.Key + "' Meter2Key='' Meter1ValueType='MAX' Meter2ValueType='INSTANTANEOUS'" +
                    " AutoRange='False' CombineFunction='ADD' CombineMeters='False' MajorTick='10' MinorTick='2' TickFrequency='0.5'" +
                    " MaxValue='5' MinValue='' ShowMax='True' ShowMin='False' Symbol='' Top='10' Left='20' /></Windows>");
                Gauge g = null;
                try
                {
                    // Load must report success for this element.
                    Assert.True(FormManager.Load(doc.DocumentElement));
                    // Last takes the gauge that Load just opened.
                    g = Application.OpenForms.OfType<Gauge>().Last();
                    Assert.Equal(Enums.ValueTypeEnum.MAX, g.Settings.Meter1ValueType);
                    var scale = Scale(g);
                    Assert.Equal(0.5, scale.Axes[0].TickmarkInterval);
                    // The empty MinValue must give an axis from 0 to the MaxValue of 5.
                    Assert.Equal(new double[] { 0, 5 }, new[] { scale.Axes[0].StartValue, scale.Axes[0].EndValue });
                    // Markers 1 and 2 are the minimum and maximum, hidden and shown as the XML
                    // asks.
                    Assert.Equal(new[] { false, true }, new[] { scale.Markers[1].Visible, scale.Markers[2].Visible });
                }
                finally
                {
                    if (g != null) Close(g);
                    MeterManager.Delete(m.Key);
                    m.Dispose();
                }
            });
        }
    }
}
