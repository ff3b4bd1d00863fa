/*
 * Chart axis model: a type string plus label data, which starts as an empty list rather than null.
 */
using System.Collections.Generic;

namespace Fenratra.Core.Models.ECharts.Attributes
{
    /// <summary>
    /// 图表的坐标轴
    /// </summary>
    public class Axis
    {
        public string Type { get; set; }
        public IEnumerable<string> Data { get; set; } = new List<string>();
    }
}
