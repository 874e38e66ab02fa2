/*
 * Drives ES51922 and Meter over a pseudo-terminal: StandIn runs socat and writes text lines into
 * it, and the reader under test takes them in as if from a serial meter. OpenMeter is an xUnit
 * class fixture, so one reader stays open across all the decoding cases. Its Read clears the
 * collected readings and errors, then blocks until the last line it sent comes back through
 * OnUpdateReceived. Tests that need a fresh port or their own open and close sequence make their
 * own StandIn.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using DataReader;
using Meters;
using Xunit;

namespace MeterMonitor.Tests
{
    /// <summary>
    /// The meter's end of a serial cable for one test: socat links a pseudo-terminal at Port (the
    /// program's end, at a path of its own) to its standard input, where Send writes readings.
    /// Needs libptyserial.so preloaded, as the test command does.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private readonly Process _socat;

        /// <summary>
        /// The random eight-hex-digit suffix gives each instance its own link path, so the
        /// fixture's port and a single test's port do not share a name.
        /// </summary>
        public string Port { get; } = "/tmp/ttyMETER-test-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public StandIn()
        {
            // -u copies one way, from socat's standard input to the pty, and raw with echo=0 keeps
            // the terminal from altering or echoing the bytes. Redirecting standard input is what
            // lets Send write to it.
            _socat = Process.Start(new ProcessStartInfo("socat", "-u STDIN pty,raw,echo=0,link=" + Port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true
            });
            // Waits at most 100 × 50 ms = 5 s for socat to create the link. If the link never
            // appears, the constructor still returns without an error.
            for (var i = 0; i < 100 && !File.Exists(Port); i++)
                Thread.Sleep(50);
        }

        public void Send(string line)
        {
            // CR LF ends each reading. Flush hands the line to socat at once instead of leaving it
            // in the writer's buffer.
            _socat.StandardInput.Write(line + "\r\n");
            _socat.StandardInput.Flush();
        }

        /// <summary>
        /// End of input lets socat leave and remove its link; killing it is the fallback.
        /// </summary>
        public void Dispose()
        {
            _socat.StandardInput.Close();
            // Gives socat up to 3 s to exit on its own after end of input.
            if (!_socat.WaitForExit(3000))
                _socat.Kill();
            _socat.Dispose();
        }
    }

    /// <summary>
    /// One ES51922 kept open on a stand-in for all cases of SerialMeterTests that decode lines.
    /// </summary>
    public sealed class OpenMeter : IDisposable
    {
        internal readonly StandIn Line = new StandIn();
        internal readonly ES51922 Reader;
        /// <summary>
        /// Both collections are filled from the reader's event handlers and drained by Read on the
        /// test thread.
        /// </summary>
        internal readonly BlockingCollection<string> Lines = new BlockingCollection<string>();
        internal readonly BlockingCollection<string> Errors = new BlockingCollection<string>();

        public OpenMeter()
        {
            Reader = new ES51922(Line.Port, 19200);
            // Casts the sender back to ES51922 and records its Buffer, the raw line just decoded;
            // Read matches sent lines against these strings.
            Reader.OnUpdateReceived += s => Lines.Add(((ES51922)s).Buffer);
            Reader.OnErrorEvent += (s, message) => Errors.Add(message);
            // Opened once here and closed only in Dispose, so every case using the fixture shares
            // this open port.
            Reader.Open();
        }

        /// <summary>
        /// Forgets earlier readings and errors, sends the lines and waits until the listener has
        /// decoded the last one.
        /// </summary>
        internal void Read(params string[] lines)
        {
            string got;
            // Draining first keeps a reading or error left over from an earlier case from
            // satisfying this one.
            while (Lines.TryTake(out got)) { }
            while (Errors.TryTake(out got)) { }
            foreach (var line in lines)
                Line.Send(line);
            // Needs at least one line; an empty call fails here with an index error.
            var last = lines[lines.Length - 1];
            // Each TryTake waits up to 5 s for the next decoded line, and readings of earlier
            // lines are skipped. A last line that never decodes gets no reading, so Read throws
            // once a wait runs out.
            while (Lines.TryTake(out got, 5000))
                if (got == last) return;
            throw new TimeoutException("No reading for " + last + " (is libptyserial.so preloaded?)");
        }

        public void Dispose()
        {
            Reader.Close();
            Line.Dispose();
        }
    }

    public class SerialMeterTests : IClassFixture<OpenMeter>
    {
        private readonly OpenMeter _meter;

        public SerialMeterTests(OpenMeter meter)
        {
            _meter = meter;
        }

        [Fact]
        public void Meter_ReadsUT61EOnTheStandIn()
        {
            // A separate StandIn keeps this Meter off the fixture's port, which the fixture's
            // reader already has open.
            using (var line = new StandIn())
            {
                var meter = new Meter("UT61E", line.Port, 19200, "Bench");
                var data = new ManualResetEventSlim();
                meter.OnDataEvent += s => data.Set();
                meter.Start();
                try
                {
                    // Range '2', digits 23012, mode ';' and '4' in byte 10 give 230.12 V AC. This
                    // is the same line the decoding theory checks directly on ES51922.
                    line.Send("223012;00040");
                    Assert.True(data.Wait(5000));
                    Assert.Equal(230.12, meter.Value, 1e-9);
                    Assert.Equal(ModeEnum.Voltage, meter.Mode);
                    Assert.Equal(VoltageTypeEnum.AC, meter.VoltageType);
                }
                finally
                {
                    // Runs in finally so that a failed assertion still stops and releases the
                    // meter before the StandIn closes socat.
                    meter.Stop();
                    meter.Dispose();
                }
            }
        }

        // Byte 0 range, 1-5 digits, 6 mode, 7-11 status ('4' in byte 7 is minus, '1' OL; byte 10
        // '8' DC, '4' AC; '2' in byte 11 hold).
        [Theory]
        [InlineData("012345;00080", 1e-4, 1.2345, ModeEnum.Voltage, VoltageTypeEnum.DC, false, LevelEnum.Normal)]
        [InlineData("223012;00040", 1e-2, 230.12, ModeEnum.Voltage, VoltageTypeEnum.AC, false, LevelEnum.Normal)]
        [InlineData("412345;40080", 1e-5, -0.12345, ModeEnum.Voltage, VoltageTypeEnum.DC, false, LevelEnum.Normal)]
        [InlineData("012345;00082", 1e-4, 1.2345, ModeEnum.Voltage, VoltageTypeEnum.DC, true, LevelEnum.Normal)]
        [InlineData("101234?00040", 1e-5, 0.01234, ModeEnum.Current, VoltageTypeEnum.AC, false, LevelEnum.Normal)]
        [InlineData("204700300000", 1.0, 4700.0, ModeEnum.Resistance, null, false, LevelEnum.Normal)]
        [InlineData("622580310000", 1e4, 225800000.0, ModeEnum.Resistance, null, false, LevelEnum.OL)]
        [InlineData("312345600000", 1e-9, 1.2345e-5, ModeEnum.Capacitance, null, false, LevelEnum.Normal)]
        public void Reading_IsDigitsTimesRangeWithModeAndFlags(string line, double multiplier, double value,
            ModeEnum mode, VoltageTypeEnum? voltageType, bool hold, LevelEnum level)
        {
            // The value is the five digits times the multiplier picked by the range byte.
            // '412345;40080' has range '4', so 12345 × 1e-5 = 0.12345, and the '4' in byte 7 makes
            // it -0.12345. '622580310000' gives 22580 × 1e4 = 225800000 with '1' in byte 7 for OL.
            _meter.Read(line);
            var reader = _meter.Reader;
            // Tolerances are 1e-9 of the expected value, so large resistances and tiny
            // capacitances are held to the same relative precision.
            Assert.Equal(multiplier, reader.Multiplier, multiplier * 1e-9);
            Assert.Equal(value, reader.Value, Math.Abs(value) * 1e-9);
            Assert.Equal(mode, reader.Mode);
            // Only the voltage and current cases give a voltage type; the resistance and
            // capacitance cases pass null and skip this check.
            if (voltageType != null)
                Assert.Equal(voltageType, reader.VoltageType);
            Assert.Equal(hold, reader.IsHold);
            Assert.Equal(level, reader.Level);
        }

        [Fact]
        public void RangeMode_IsAutoWhileTheAutoBitIsSet()
        {
            // The two lines differ only in byte 10 (':' against '8'). Because the fixture reader
            // is reused, the second read also shows RangeMode going back to Manual.
            _meter.Read("012345;000:0");
            Assert.Equal(RangeModeEnum.Auto, _meter.Reader.RangeMode);
            _meter.Read("012345;00080");
            Assert.Equal(RangeModeEnum.Manual, _meter.Reader.RangeMode);
        }

        [Fact]
        public void Temperature_WithoutCelsiusBit_IsInFahrenheit()
        {
            _meter.Read("000025400000");
            Assert.Equal(TempModeEnum.Fahrenheit, _meter.Reader.TempMode);
            Assert.Equal(77.0, _meter.Reader.Value, 1e-9);
        }

        [Theory]
        [InlineData("01234X;00080", "Input string was not in a correct format.")]
        [InlineData("012345800080", "Invalid Multimeter Mode")]
        public void BadLine_ReachesOnErrorEvent_AndTheNextLineStillReads(string bad, string message)
        {
            // The good line follows the bad one, so Read returns only after the reader has passed
            // the bad line. The Errors check relies on that error being added before the good
            // line's reading arrives. In the first case 'X' sits among the digits; in the second,
            // '8' is in the mode byte.
            _meter.Read(bad, "223012;00040");
            Assert.Contains(message, _meter.Errors);
            Assert.Equal(230.12, _meter.Reader.Value, 1e-9);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Test_IsTrueOnlyWithFramesComing(bool framesComing)
        {
            using (var line = new StandIn())
            using (var stop = new CancellationTokenSource())
            {
                // With framesComing true, this task sends a reading every 200 ms until it is
                // cancelled; with false, it ends at once without sending.
                var sender = Task.Run(() =>
                {
                    while (framesComing && !stop.IsCancellationRequested)
                    {
                        line.Send("012345;00080");
                        Thread.Sleep(200);
                    }
                });
                var reader = new ES51922(line.Port, 19200);
                if (!framesComing)
                {
                    // A line kept from an earlier session does not count.
                    var read = new ManualResetEventSlim();
                    reader.OnUpdateReceived += s => read.Set();
                    reader.Open();
                    line.Send("012345;00080");
                    Assert.True(read.Wait(5000));
                    reader.Close();
                }
                // The reader is not open here in either case. Test must report true only when
                // frames arrive during the call, not because of a line kept from before.
                Assert.Equal(framesComing, reader.Test());
                // Cancel and then Wait, so the sender has stopped writing before the using block
                // disposes the StandIn.
                stop.Cancel();
                sender.Wait();
            }
        }

        [Fact]
        public void Open_OnMissingPort_ReportsThroughOnErrorEvent()
        {
            // A random path that nothing has created, so opening it has to fail.
            var reader = new ES51922("/tmp/ttyMETER-missing-" + Guid.NewGuid().ToString("N"), 19200);
            string error = null;
            reader.OnErrorEvent += (s, message) => error = message;
            // Open must report the failure through OnErrorEvent instead of throwing; error is
            // already set when Open returns.
            reader.Open();
            Assert.NotNull(error);
            reader.Close();
        }
    }
}
