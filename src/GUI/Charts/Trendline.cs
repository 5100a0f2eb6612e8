/*
 * Fits a least-squares straight line to (x, y) points and keeps its slope, its intercept and the
 * fitted y at the smallest and largest x.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DetectorThinClient.GUI.Charts
{
    public class Trendline
    {
        public Trendline(
            IList<double> yAxisValues,
            IList<double> xAxisValues)
            : this(yAxisValues.Select((t, i) => new Tuple<double, double>(xAxisValues[i], t)))
        { }

        public Trendline(IEnumerable<Tuple<double, double>> data)
        {
            var listData = data.ToList();
            int n = listData.Count;
            var xSum = listData.Sum(x => x.Item1);
            var xSumSquared = listData.Sum(x => x.Item1 * x.Item1);
            var ySum = listData.Sum(x => x.Item2);
            var xySum = listData.Sum(x => x.Item1 * x.Item2);
            // For points (0,1), (1,3), (2,5): slope = (13 − 3·9/3) / (5 − 9/3) = 4/2 = 2, and
            // intercept = 3 − 2·1 = 1.
            Slope = (xySum - (xSum * ySum) / n) / (xSumSquared - (xSum * xSum) / n);
            Intercept = (ySum / n) - Slope * (xSum / n);
            Start = GetYValue(listData.Min(a => a.Item1));
            End = GetYValue(listData.Max(a => a.Item1));
        }

        public double Slope { get; private set; }
        public double Intercept { get; private set; }

        public double Start { get; private set; }
        public double End { get; private set; }

        public double GetYValue(double xValue)
        {
            return Intercept + Slope * xValue;
        }
    }
}
