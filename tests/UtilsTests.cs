/*
 * Checks the value-formatting helpers in Common, attribute reading in XmlUtils, and two forms,
 * frmGetValue and frmAppLog. The forms are built and driven on UiThread. The log test works on the
 * log window opened through FormManager and on Global.Instance's log, so it clears the list before
 * adding entries.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CommonForms;
using Utils;
using Xunit;

namespace MeterMonitor.Tests
{
    public class UtilsTests
    {
        [Theory]
        [InlineData(0.0047, 1000.0, "m", "4.70")]
        [InlineData(4700.0, 0.001, "k", "4.70")]
        [InlineData(12.3, 1.0, "", "12.30")]
        [InlineData(0.0, 1.0, "", "0.00")]
        [InlineData(-0.0000025, 1e6, "µ", "-2.50")]
        public void ScalingPicksThePowerOf1000AndItsPrefix(double value, double multiplier, string prefix, string shown)
        {
            // GetMultiplier picks the power of 1000 that brings the value into display range:
            // 0.0047 × 1000 = 4.7, shown with 'm', while zero keeps 1 and no prefix.
            // GetMultiplierUnit takes the inverse, so 1/1000 maps to 'm'. The 9 here is decimal
            // places of precision.
            Assert.Equal(multiplier, Common.GetMultiplier(value), 9);
            Assert.Equal(prefix, Common.GetMultiplierUnit(1 / Common.GetMultiplier(value)));
            // '0.00##' shows at least two and at most four decimals, so 4.7 becomes '4.70' and
            // -2.5 becomes '-2.50'.
            Assert.Equal(shown, Common.FormatValueOnly(value, "{0:0.00##}"));
            Assert.Equal(prefix + "V", Common.FormatUnit(value, "V"));
            Assert.Equal(prefix + "V DC", Common.FormatUnit(value, "V", "DC"));
        }

        [Theory]
        [InlineData("Voltage", "", "V")]
        [InlineData("Resistance", "", "Ω")]
        [InlineData("Frequency", "Frequency", "Hz")]
        [InlineData("Frequency", "Duty", "%")]
        [InlineData("NA", "", "")]
        public void ModeSymbols(string mode, string freqMode, string symbol)
        {
            // freqMode changes the result only for Frequency, where 'Duty' gives '%'; an unknown
            // mode gives an empty symbol.
            Assert.Equal(symbol, Common.GetModeSymbol(mode, freqMode));
        }

        [Fact]
        public void XmlAttributesFallBackOnMissingAndEmpty()
        {
            var doc = new XmlDocument();
            var el = doc.CreateElement("Gauge");
            el.Attributes.Append(XmlUtils.CreateAttribute(doc, "MaxValue", ""));
            el.Attributes.Append(XmlUtils.CreateAttribute(doc, "Symbol", "V"));

            Assert.Null(XmlUtils.GetAttribute(el, "Missing"));
            Assert.Equal("0", XmlUtils.GetAttribute(el, "Missing", "0"));
            // An attribute that is present but empty falls back to the default, just as a missing
            // one does.
            Assert.Equal("0", XmlUtils.GetAttribute(el, "MaxValue", "0"));
            Assert.Equal("V", XmlUtils.GetAttribute(el, "Symbol", "x"));
        }

        [Fact]
        public void CalculateValueMultipliesTheAmountByThePrefixAndRefusesText()
        {
            UiThread.Run(() =>
            {
                using (var frm = new frmGetValue())
                {
                    frm.Show();
                    var txt = (TextBox)frm.Controls.Find("txtValue", true)[0];
                    var unit = (ComboBox)frm.Controls.Find("cboUnit", true)[0];
                    var ok = (Button)frm.Controls.Find("btnOk", true)[0];

                    txt.Text = "1.5";
                    unit.SelectedItem = unit.Items.Cast<ComboItem>().First(i => i.ToString() == "k");
                    // Value is read right after setting the text and unit, without pressing OK:
                    // 1.5 × 1000 = 1500.
                    Assert.Equal(1500, frm.Value.Value, 9);

                    txt.Text = "abc";
                    // Text that is not a number leaves Value null, and pressing OK then leaves the
                    // dialog open with no result.
                    ok.PerformClick();
                    Assert.Null(frm.Value);
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                    Assert.True(frm.Visible);
                }
            });
        }
            [Fact]
        public void ApplicationLogShowsNewestFirstCopiesAndClears()
        {
            UiThread.Run(() =>
            {
                WindowManager.FormManager.ShowAppLog();
                var log = Application.OpenForms.OfType<frmAppLog>().Single();
                var lst = (ListBox)log.Controls.Find("lstLog", true)[0];
                // Clears entries left by earlier tests, since the same log window can be reused
                // across tests.
                lst.Items.Clear();
                Global.Instance.AddLog("first");
                Global.Instance.AddLog("second");

                // Newest entries go to the top, each as a timestamp, then ' : ', then the message.
                Assert.EndsWith(" : second", (string)lst.Items[0]);
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d : first$", (string)lst.Items[1]);
                lst.SelectedIndex = 1;
                // Selecting an entry copies its text to the clipboard, which needs the STA thread
                // that UiThread runs on.
                Assert.Equal((string)lst.Items[1], Clipboard.GetText());
                ((Button)log.Controls.Find("btnClear", true)[0]).PerformClick();
                Assert.Empty(lst.Items);
                log.Close();
                // Closing only hides the window; the form is not disposed.
                Assert.False(log.Visible);
                Assert.False(log.IsDisposed);
            });
        }
    }
}
