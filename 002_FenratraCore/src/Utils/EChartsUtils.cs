/*
 * Joins strings into ECharts array literal text: quoted, as in 'a','b', or unquoted numbers, as in
 * 1,2.
 */
using System.Collections.Generic;
using System.Linq;

namespace Fenratra.Core.Utils
{
    public static class EChartsUtils
    {
        public static string ToEChartsStringData(this IEnumerable<string> data)
        {
            return string.Join(",", data.Select(x => "'" + x + "'"));
        }
        public static string ToEChartsNumberData(this IEnumerable<string> data)
        {
            return string.Join(",", data);
        }
    }
}
