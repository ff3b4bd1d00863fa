/*
 * Chart series model holding a name, a type and string data values, with Data starting as an empty
 * list instead of null.
 */
using System.Collections.Generic;

namespace Fenratra.Core.Models.ECharts.Attributes
{
    /// <summary>
    /// 图表的数据系列
    /// </summary>
    public class Serie
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public IEnumerable<string> Data { get; set; } = new List<string>();
    }
}
