using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Utils
{
    /// <summary>
    /// Shared helpers for bits, units, scaling and display text used by every part.
    /// </summary>
    public static class Common
    {
        #region Private Members
        private static readonly Random _random = new Random();
        private const string KeyChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        private static readonly string[] _units = { "p", "n", "µ", "m", "", "k", "M", "G" };
        #endregion

        #region Public Properties
        /// <summary>
        /// The multiples that have a unit prefix, in ascending order, from pico to giga.
        /// </summary>
        public static double[] Multiples
        {
            get { return new[] { 1e-12, 1e-9, 1e-6, 1e-3, 1.0, 1e3, 1e6, 1e9 }; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Whether the given bit is set, bit 0 being the lowest.
        /// </summary>
        public static bool GetBit(byte value, int bit)
        {
            return (value & (1 << bit)) != 0;
        }

        public static double ConvertCelsiusToFahrenheit(double celsius)
        {
            return celsius * 9.0 / 5.0 + 32.0;
        }

        /// <summary>
        /// A random key of letters and digits. One generator serves every caller, so keys made in
        /// quick succession still differ.
        /// </summary>
        public static string GenerateKey(int length)
        {
            var sb = new StringBuilder(length);
            lock (_random)
            {
                for (var i = 0; i < length; i++)
                    sb.Append(KeyChars[_random.Next(KeyChars.Length)]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// A uniform value between min and max.
        /// </summary>
        public static double NextDouble(Random random, double min, double max)
        {
            return min + random.NextDouble() * (max - min);
        }

        /// <summary>
        /// Waits the given time. With doEvents the message loop of the calling thread keeps running
        /// meanwhile.
        /// </summary>
        public static void Sleep(int milliseconds, bool doEvents)
        {
            if (!doEvents)
            {
                Thread.Sleep(milliseconds);
                return;
            }
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The power of 1000 that brings the magnitude of the value into 1 to 999.x, within the
        /// prefixes listed in Multiples: 0.0047 gives 1000, 4700 gives 0.001, 12.3 and 0 give 1.
        /// </summary>
        public static double GetMultiplier(double value)
        {
            var v = Math.Abs(value);
            if (v == 0 || double.IsNaN(v) || double.IsInfinity(v))
                return 1;
            var exp = 0;
            while (v * Math.Pow(1000, exp) < 1 && exp < 4)
                exp++;
            while (v * Math.Pow(1000, exp) >= 1000 && exp > -3)
                exp--;
            return Math.Pow(1000, exp);
        }

        /// <summary>
        /// The SI prefix of a multiple: 1e-3 gives "m", 1 gives "", 1e3 gives "k".
        /// </summary>
        public static string GetMultiplierUnit(double multiple)
        {
            var idx = (int)Math.Round(Math.Log10(multiple) / 3) + 4;
            return _units[Math.Max(0, Math.Min(_units.Length - 1, idx))];
        }

        /// <summary>
        /// The unit of a DataReader.ModeEnum name; a frequency reads as a percentage in duty mode.
        /// </summary>
        public static string GetModeSymbol(string mode, string freqMode)
        {
            switch (mode)
            {
                case "Voltage":
                case "Diode":
                    return "V";
                case "Current":
                    return "A";
                case "Resistance":
                case "Continuity":
                    return "Ω";
                case "Capacitance":
                    return "F";
                case "Inductance":
                    return "H";
                case "Frequency":
                    return freqMode == "Duty" ? "%" : "Hz";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The value scaled by GetMultiplier and formatted: (0.0047, "{0:0.00##}") gives "4.70".
        /// </summary>
        public static string FormatValueOnly(double value, string format)
        {
            return string.Format(format, value * GetMultiplier(value));
        }

        /// <summary>
        /// The prefix for the value's scale and the symbol, then the option after a space:
        /// (0.0047, "V", "DC") gives "mV DC".
        /// </summary>
        public static string FormatUnit(double value, string symbol, string option = "")
        {
            var unit = GetMultiplierUnit(1 / GetMultiplier(value)) + symbol;
            return string.IsNullOrEmpty(option) ? unit : unit + " " + option;
        }

        /// <summary>
        /// The member's Description attribute, or its name when it has none.
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attrs = field == null ? null : (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attrs != null && attrs.Length > 0 ? attrs[0].Description : value.ToString();
        }
        #endregion
    }
}
