/*
 * Turns per-route first/last-run punctuality rows into line charts with one x-axis label per
 * calendar day. ToLineChart picks how series are split from the area and org filters, and the
 * three builders share the same steps: return an empty chart for no rows, span the axis from the
 * earliest to the latest FL_DATE, then add one or more series. GetData fills each series with one
 * percentage per axis label. It does this by matching rows on FL_DATE_DESC, so the axis labels and
 * that property must keep the same yyyy-MM-dd format.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.DortaLio.Bus.Models
{
    public static class SvcqualityExtention
    {
        /// <summary>
        /// Copies fields one to one; ORG_GROUP_ID is not carried over because the row type has no
        /// such property.
        /// </summary>
        public static SvcqualityFlontimeRow ToRow(this SvcqualityFlontimeModel model)
        {
            return new SvcqualityFlontimeRow
            {
                AREA_CODE = model.AREA_CODE,
                ORG_GROUP = model.ORG_GROUP,
                ROUTE_GRADE = model.ROUTE_GRADE,
                ROUTE_ID = model.ROUTE_ID,
                ROUTE_NAME = model.ROUTE_NAME,
                FL_DATE = model.FL_DATE,
                FIRST_RUN_COUNT = model.FIRST_RUN_COUNT,
                FRUN_ONTIME_COUNT = model.FRUN_ONTIME_COUNT,
                FRUN_ONTIME_RATIO = model.FRUN_ONTIME_RATIO,
                LAST_RUN_COUNT = model.LAST_RUN_COUNT,
                LRUN_ONTIME_COUNT = model.LRUN_ONTIME_COUNT,
                LRUN_ONTIME_RATIO = model.LRUN_ONTIME_RATIO,
            };
        }

        /// <summary>
        /// Both filters empty gives one overall series, and an area alone gives a series per
        /// AREA_CODE. Any non-empty org, with or without an area, gives a series per ORG_GROUP.
        /// </summary>
        public static LineChart ToLineChart(this List<SvcqualityFlontimeRow> rows, string area, string org, string title, Func<SvcqualityFlontimeRow, decimal> ontimeSelector, Func<SvcqualityFlontimeRow, decimal> totalSelector)
        {
            if (string.IsNullOrEmpty(area) && string.IsNullOrEmpty(org))
                return rows.ToLineChartByAll(title, ontimeSelector, totalSelector);
            else if (!string.IsNullOrEmpty(area) && string.IsNullOrEmpty(org))
                return rows.ToLineChartByArea(title, ontimeSelector, totalSelector);
            else
                return rows.ToLineChartByOrg(title, ontimeSelector, totalSelector);
        }

        public static LineChart ToLineChartByOrg(this List<SvcqualityFlontimeRow> rows, string title, Func<SvcqualityFlontimeRow, decimal> ontimeSelector, Func<SvcqualityFlontimeRow, decimal> totalSelector)
        {
            // Returning early here also keeps Min and Max from running on an empty list, which
            // would throw InvalidOperationException.
            if (rows.Count == 0) return new LineChart(title);

            var min = rows.Min(e => e.FL_DATE);
            var max = rows.Max(e => e.FL_DATE);

            // Adding a day makes the range include the last date: rows spanning three consecutive
            // days give a difference of 3 and so three labels. The difference in Days is
            // truncated, so any time-of-day part in FL_DATE affects the count.
            max = max.AddDays(1);

            var chart = new LineChart(title);

            chart.xAxis = Enumerable.Range(0, (max - min).Days)
                .Select(i => min.AddDays(i).ToString("yyyy-MM-dd")).ToList();

            // Every series gets a value for every label; days on which an org has no rows come out
            // as 0.
            foreach (var group in rows.GroupBy(e => e.ORG_GROUP))
            {
                chart.Series.Add(new Series
                {
                    name = group.Key,
                    data = group.ToList().GetData(chart.xAxis, ontimeSelector, totalSelector)
                });
            }

            return chart;
        }
        public static LineChart ToLineChartByArea(this List<SvcqualityFlontimeRow> rows, string title, Func<SvcqualityFlontimeRow, decimal> ontimeSelector, Func<SvcqualityFlontimeRow, decimal> totalSelector)
        {
            if (rows.Count == 0) return new LineChart(title);

            var min = rows.Min(e => e.FL_DATE);
            var max = rows.Max(e => e.FL_DATE);
            max = max.AddDays(1);

            var chart = new LineChart(title);

            chart.xAxis = Enumerable.Range(0, (max - min).Days)
                .Select(i => min.AddDays(i).ToString("yyyy-MM-dd")).ToList();

            foreach (var group in rows.GroupBy(e => e.AREA_CODE))
            {
                chart.Series.Add(new Series
                {
                    name = group.Key,
                    data = group.ToList().GetData(chart.xAxis, ontimeSelector, totalSelector)
                });
            }

            return chart;
        }
        public static LineChart ToLineChartByAll(this List<SvcqualityFlontimeRow> rows, string title, Func<SvcqualityFlontimeRow, decimal> ontimeSelector, Func<SvcqualityFlontimeRow, decimal> totalSelector)
        {
            if (rows.Count == 0) return new LineChart(title);

            var min = rows.Min(e => e.FL_DATE);
            var max = rows.Max(e => e.FL_DATE);
            max = max.AddDays(1);

            var chart = new LineChart(title);

            chart.xAxis = Enumerable.Range(0, (max - min).Days)
                .Select(i => min.AddDays(i).ToString("yyyy-MM-dd")).ToList();

            // With no filters, all rows are pooled into a single series.
            chart.Series.Add(new Series
            {
                name = "全部",
                data = rows.GetData(chart.xAxis, ontimeSelector, totalSelector)
            });
            return chart;
        }

        /// <summary>
        /// For each label, it sums totals and on-time counts over the matching rows and divides the
        /// sums, so busier routes weigh more than a plain average of ratios would. If the total is
        /// zero, including when no rows match, it adds 0 instead of dividing. For example, 45 on
        /// time out of 50 gives 90.0, and 2 of 3 gives 66.7 after rounding to one decimal, using
        /// Math.Round's default to-even rule at midpoints.
        /// </summary>
        private static List<decimal> GetData(this List<SvcqualityFlontimeRow> rows, List<string> xAxis, Func<SvcqualityFlontimeRow, decimal> selector, Func<SvcqualityFlontimeRow, decimal> totalSelector)
        {
            var rst = new List<decimal>();
            foreach (var date in xAxis)
            {
                var target = rows.Where(e => e.FL_DATE_DESC == date);
                var total = target.Sum(totalSelector);
                if (total == 0)
                {
                    rst.Add(0M);
                    continue;
                }
                rst.Add(Math.Round((target.Sum(selector) / total)* 100M, 1));
            }

            return rst;
        }
    }
}
