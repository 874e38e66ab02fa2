/*
 * Maps a GaugeTypeEnum to a new analog, digital or graph gauge form; any other value returns null.
 */
namespace Gauges
{
    public static class GaugeManager
    {
        public static Gauge GetGauge(GaugeTypeEnum type)
        {
            switch (type)
            {
                case GaugeTypeEnum.ANALOG:
                    return new frmAnalogGauge();

                case GaugeTypeEnum.DIGITAL:
                    return new frmDigitalGauge();

                case GaugeTypeEnum.GRAPH:
                    return new frmGraph();
            }
            return null;
        }
    }
}
