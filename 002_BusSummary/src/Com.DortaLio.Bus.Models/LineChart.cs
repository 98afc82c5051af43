/*
 * Holds line-chart data: a title, x-axis labels, and named series that each hold a list of decimal
 * points. Both constructors create their lists empty, so callers can append to them without first
 * checking for null.
 */
using System.Collections.Generic;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// 线状图数据模型
    /// </summary>
    public class LineChart
    {
        public string title { get; set; }
        public List<string> xAxis { get; set; }
        public List<Series> Series { get; set; }

        public LineChart(string title)
        {
            this.title = title;
            xAxis = new List<string>();
            Series = new List<Series>();
        }
    }

    public class Series
    {
        public string name { get; set; }
        public List<decimal> data { get; set; }

        public Series()
        {
            data = new List<decimal>();
        }
    }
}
