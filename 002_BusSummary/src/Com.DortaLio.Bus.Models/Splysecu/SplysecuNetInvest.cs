/*
 * Network investment figures per organization group, turned into Chart objects. SplysecuNetInvest
 * holds the rows and exposes four chart properties, each built on read by ToChart with a different
 * field as the value. ToChart creates one category per distinct ORG_GROUP in sorted order and sums
 * the chosen field over that group's rows. SplysecuExtention also has an overload that groups
 * SplysecuStdcoeffby10thModel rows by QUERY_YEAR.
 */
using Com.DortaLio.Bus.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    public class SplysecuNetInvest
    {
        public List<SplysecuNetInvestModel> Rows { get; set; }

        public Chart ChartRouteNetLength
        {
            get
            {
                // Each chart property recomputes from Rows on every read, and it throws if Rows is
                // null.
                return Rows.ToChart("线网长度分析", r => r.ROUTENET_LENGTH);
            }
        }

        public Chart ChartRouteLength
        {
            get
            {
                return Rows.ToChart("线路长度分析", r => r.ROUTE_LENGTH);
            }
        }

        public Chart ChartRouteCount
        {
            get
            {
                return Rows.ToChart("线路数量分析", r => r.ROUTE_COUNT);
            }
        }

        public Chart ChartRouteRepeatRatio
        {
            get
            {
                return Rows.ToChart("平均线路重复系数分析", r => {
                    // A null ratio counts as 0. A non-null ratio must parse as a decimal under the
                    // current culture, otherwise decimal.Parse throws and building the chart
                    // fails.
                    if (r.ROUTE_REPEAT_RATIO != null)
                    {
                        return decimal.Parse(r.ROUTE_REPEAT_RATIO);
                    }
                    else
                    {
                        return 0;
                    }
                });
            }
        }

        public SplysecuNetInvest()
        {
            // Starts empty, so every chart has no categories until rows are added.
            Rows = new List<SplysecuNetInvestModel>();
        }
    }


    [DataContract(Name = "Splysecu")]
    public class SplysecuNetInvestModel : Model
    {
        [DataMember]
        public string YEARMONTH { get; set; }
        [DataMember]
        public decimal ROUTENET_LENGTH { get; set; }
        [DataMember]
        public decimal ROUTE_LENGTH { get; set; }
        [DataMember]
        public int ROUTE_COUNT { get; set; }
        [DataMember]
        public string ROUTE_REPEAT_RATIO { get; set; }
        [DataMember]
        public string AREA_CODE { get; set; }
        [DataMember]
        public string ORG_GROUP { get; set; }
        [DataMember]
        public int ROUTENET_DENSITY { get; set; }
        [DataMember]
        public int ROUTE_DENSITY { get; set; }
    }

    public static class SplysecuExtention
    {
        public static Chart ToChart(this List<SplysecuNetInvestModel> rows, string title, Func<SplysecuNetInvestModel, decimal> selector)
        {
            Chart chart = new Chart();
            chart.title = title;
            // Example: groups B=10, A=5 and B=2 give category [A, B] and values 5 then 12, because
            // values are appended in category order.
            chart.category = rows.Select(r => r.ORG_GROUP).Distinct().OrderBy(group => group).ToList();
            foreach (string category in chart.category)
            {
                chart.value.Add(
                    rows.Where(r => r.ORG_GROUP == category).Sum(selector)
                 );
            }
            return chart;
        }

        public static Chart ToChart(this List<SplysecuStdcoeffby10thModel> rows, string title, Func<SplysecuStdcoeffby10thModel, decimal> selector)
        {
            Chart chart = new Chart();
            chart.title = title;
            // Same shape as the overload above but keyed by QUERY_YEAR. Years are strings, so they
            // sort as text.
            chart.category = rows.Select(r => r.QUERY_YEAR).Distinct().OrderBy(year => year).ToList();
            foreach (string category in chart.category)
            {
                chart.value.Add(
                    rows.Where(r => r.QUERY_YEAR == category).Sum(selector)
                 );
            }
            return chart;
        }
    }
}
