/*
 * Converts passenger-flow models into rows and rows into a line chart. ToLineChart puts the
 * distinct station names on the x axis and creates one series per route name. GetData then fills
 * each series with per-station totals in x-axis order.
 */
using Com.DortaLio.Bus.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.DortaLio.Bus.Models
{
    public static class PolicypromotionExtention
    {
        public static PassflowRow ToRow(this PassflowModel model)
        {
            return new PassflowRow
            {
                QUERY_DATE = model.QUERY_DATE,
                FLOW_COUNT = model.FLOW_COUNT,
                HOLIDAY_FLAG = model.HOLIDAY_FLAG,
                ROUTE_ID = model.ROUTE_ID,
                ROUTE_NAME = model.ROUTE_NAME,
                STATION_NAME = model.STATION_NAME,
                STATION_NO = model.STATION_NO,
                TIME_SECTION = model.TIME_SECTION
            };
        }

        public static LineChart ToLineChart(this List<PassflowRow> rows, string title, Func<PassflowRow, decimal> selector)
        {
            if (rows.Count == 0)
                return new LineChart(title);

            //去除重复的站名
            var xAxis = rows.OrderBy(e => e.STATION_NAME).Select(r => r.STATION_NAME).Distinct().ToList();

            // Fewer than two distinct stations gives the same result as an empty list: a chart
            // with only the title and no axis or series.
            if (xAxis.Count < 2)
                return new LineChart(title);

            LineChart chart = new LineChart(title);

            chart.xAxis = xAxis;

            // Example: route A has station X with 5 and X with 3, and route B has Y with 4. The x
            // axis is [X, Y], series A is [8, 0] and series B is [0, 4].
            var groups = rows.GroupBy(e => e.ROUTE_NAME);
            foreach (var group in groups)
            {
                chart.Series.Add(
                    new Series()
                    {
                        name = group.Key,
                        data = GetData(group.ToList(), chart.xAxis, selector)
                    });
            }
            return chart;
        }

        private static List<decimal> GetData(this List<PassflowRow> rows, List<string> xAxis, Func<PassflowRow, decimal> selector)
        {
            var list = new List<decimal>();
            foreach (var section in xAxis)
            {
                var data = rows.Where(e => e.STATION_NAME == section);
                // A station missing from this route's rows contributes 0, which keeps every series
                // the same length as xAxis.
                list.Add(data.Count() > 0 ? data.Sum(selector) : 0);
            }

            return list;
        }
    }
}
