namespace Gauges
{
    using Infragistics.UltraChart.Resources;
    using System.Collections;
    using Utils;

    public class MyLabelRenderer : IRenderLabel
    {
        public string ToString(Hashtable context)
        {
            // The series label is read as the unit; both casts throw if the chart supplies another
            // type.
            double num = (double) context["DATA_VALUE"];
            string unit = (string) context["SERIES_LABEL"];
            string[] textArray1 = new string[] { Common.FormatValueOnly(num, "{0:0.####}"), Common.FormatUnit(num, unit, "") };
            return string.Format("{0}{1}", textArray1);
        }
    }
}
