/*
 * Shared base for chart models: chart element id and title.
 */
namespace Fenratra.Core.Models.ECharts
{
    public class ChartModel
    {
        public string ChartId { get; set; }
        public string Title { get; set; }
    }
}
