/*
 * Bar chart data: two axes, legend names and series, with both collections starting empty rather
 * than null.
 */
using Fenratra.Core.Models.ECharts.Attributes;
using System.Collections.Generic;

namespace Fenratra.Core.Models.ECharts
{
    public class BarChartModel : ChartModel
    {
        public Axis XAxis { get; set; }
        public Axis YAxis { get; set; }

        public IEnumerable<string> Legend { get; set; } = new List<string>();
        public IEnumerable<Serie> Series { get; set; } = new List<Serie>();
    }
}
