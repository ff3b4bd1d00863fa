/*
 * Collects every hit of one search run, across all files.
 */
using MelteLin.Utils;

namespace MelteLin.Logics
{
    public class ExcelSearchResult
    {
        public List<ExcelSearchAreaResult> MatchAreas { get; set; } = new List<ExcelSearchAreaResult>();
    }
}
