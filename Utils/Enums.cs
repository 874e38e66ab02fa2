using System.ComponentModel;

namespace Utils
{
    public static class Enums
    {
        /// <summary>
        /// Which of a meter's values is read. INSTANTANEOUS is first, so a new gauge shows the
        /// reading itself.
        /// </summary>
        public enum ValueTypeEnum
        {
            [Description("Value")] INSTANTANEOUS,
            [Description("Minimum")] MIN,
            [Description("Maximum")] MAX,
            [Description("Average")] AVERAGE,
            [Description("Smoothed")] SMOOTHED,
            [Description("Delta")] DELTA
        }
    }
}
