namespace Utils.Gauges
{
    public static class GaugeExtensions
    {
        /// <summary>
        /// The value scaled as Common.FormatValueOnly scales it, so a range typed in base units
        /// meets the gauge's scaled readings.
        /// </summary>
        public static double GetMultiplierValue(this double value)
        {
            return value * Common.GetMultiplier(value);
        }
    }
}
