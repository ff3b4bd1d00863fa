/*
 * Line chart data: two axes, legend names and series, held as Lists that start empty rather than
 * null.
 */
using Fenratra.Core.Models.ECharts.Attributes;
using System.Collections.Generic;

namespace Fenratra.Core.Models.ECharts
{
    public class LineChartModel : ChartModel
    {
        public Axis XAxis { get; set; }
        public Axis YAxis { get; set; }

        public List<string> Legend { get; set; } = new List<string>();
        public List<Serie> Series { get; set; } = new List<Serie>();
    }
}
