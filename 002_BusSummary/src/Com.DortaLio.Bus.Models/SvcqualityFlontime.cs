/*
 * Backs a first/last-run punctuality view. SvcqualityFlontime keeps the area and org filters, the
 * detail rows and a ratio type. Its Chart property rebuilds a chart on every read by choosing an
 * on-time and a total selector and passing them to ToLineChart. SvcqualityFlontimeRow adds
 * computed date and percentage strings over the counts copied from SvcqualityFlontimeModel by
 * ToRow.
 */
using Com.DortaLio.Bus.Common;
using System;
using System.Collections.Generic;

namespace Com.DortaLio.Bus.Models
{
    public class SvcqualityFlontime
    {
        /// <summary>
        /// 区域编码
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// 线路维护企业编码
        /// </summary>
        public string Org { get; set; }

        /// <summary>
        /// 绑定的明细Row
        /// </summary>
        public List<SvcqualityFlontimeRow> Rows { get; set; } = new List<SvcqualityFlontimeRow>();

        /// <summary>
        /// 图表比例类型 FLRUN_ONTIME_RATIO FRUN_ONTIME_RATIO LRUN_ONTIME_RATIO
        /// </summary>
        public string RatioType { get; set; }

        /// <summary>
        /// 计算图表
        /// </summary>
        public LineChart Chart
        {
            get
            {
                // A null or unknown RatioType falls to the default branch and yields an empty
                // chart rather than throwing.
                switch (RatioType)
                {
                    case "FLRUN_ONTIME_RATIO":
                        // Combined punctuality adds first and last run counts in both the
                        // numerator and the denominator before GetData divides them.
                        return Rows.ToLineChart(Area, Org, "首末班准点率",
                            row => row.FRUN_ONTIME_COUNT + row.LRUN_ONTIME_COUNT,
                            row => row.FIRST_RUN_COUNT + row.LAST_RUN_COUNT);
                    case "FRUN_ONTIME_RATIO":
                        return Rows.ToLineChart(Area, Org, "首班准点率",
                            row => row.FRUN_ONTIME_COUNT,
                            row => row.FIRST_RUN_COUNT);
                    case "LRUN_ONTIME_RATIO":
                        return Rows.ToLineChart(Area, Org, "末班准点率",
                            row => row.LRUN_ONTIME_COUNT,
                            row => row.LAST_RUN_COUNT);
                    default:
                        return new LineChart("首末班准点率");
                }
            }
        }
    }

    public class SvcqualityFlontimeRow
    {
        public string AREA_CODE { get; set; }
        public string ORG_GROUP { get; set; }
        public string ROUTE_GRADE { get; set; }
        public string ROUTE_ID { get; set; }
        public string ROUTE_NAME { get; set; }
        public DateTime FL_DATE { get; set; }
        /// <summary>
        /// Serves as the key that GetData matches against the chart's x-axis labels, so both must
        /// use the same format.
        /// </summary>
        public String FL_DATE_DESC { get { return this.FL_DATE.ToString("yyyy-MM-dd"); } }
        public decimal FIRST_RUN_COUNT { get; set; }
        public decimal FRUN_ONTIME_COUNT { get; set; }
        public decimal FRUN_ONTIME_RATIO { get; set; }
        /// <summary>
        /// Formats the stored ratio as-is, without multiplying by 100, to two decimals with
        /// culture-dependent group separators, then appends a percent sign.
        /// </summary>
        public String FRUN_ONTIME_RATIO_DESC { get { return String.Format("{0:N2}%", this.FRUN_ONTIME_RATIO); } }
        public decimal LAST_RUN_COUNT { get; set; }
        public decimal LRUN_ONTIME_COUNT { get; set; }
        public decimal LRUN_ONTIME_RATIO { get; set; }
        public String LRUN_ONTIME_RATIO_DESC { get { return String.Format("{0:N2}%", this.LRUN_ONTIME_RATIO); } }
        public decimal FLRUN_ONTIME_RATIO
        {
            get
            {
                // Guards against dividing by zero when a route has no first or last runs.
                if (FIRST_RUN_COUNT + LAST_RUN_COUNT <= 0) return 0.00M;
                // Decimal division, not rounded here: 3 + 4 on time out of 5 + 5 runs gives 700 /
                // 10 = 70.
                return (this.FRUN_ONTIME_COUNT + this.LRUN_ONTIME_COUNT) * 100 / (this.FIRST_RUN_COUNT + this.LAST_RUN_COUNT);
            }
        }
        public String FLRUN_ONTIME_RATIO_DESC
        {
            get
            {
                // A zero ratio, including the no-runs case, shows as an empty string, unlike the
                // first- and last-run texts, which show 0.00%.
                if (this.FLRUN_ONTIME_RATIO <= 0) return string.Empty;
                return String.Format("{0:N2}%", this.FLRUN_ONTIME_RATIO);
            }
        }
    }

    public class SvcqualityFlontimeModel : Model
    {
        /// <summary>
        /// 首末班日期
        /// </summary>
        public DateTime FL_DATE { get; set; }

        /// <summary>
        /// 线路等级
        /// </summary>
        public string ROUTE_GRADE { get; set; }

        /// <summary>
        /// 线路编码
        /// </summary>
        public string ROUTE_ID { get; set; }

        /// <summary>
        /// 线路名称
        /// </summary>
        public string ROUTE_NAME { get; set; }

        /// <summary>
        /// 首班发车次数
        /// </summary>
        public decimal FIRST_RUN_COUNT { get; set; }

        /// <summary>
        /// 首班准点次数
        /// </summary>
        public decimal FRUN_ONTIME_COUNT { get; set; }

        /// <summary>
        /// 首班准点率
        /// </summary>
        public decimal FRUN_ONTIME_RATIO { get; set; }

        /// <summary>
        /// 末班发车次数
        /// </summary>
        public decimal LAST_RUN_COUNT { get; set; }

        /// <summary>
        /// 末班准点次数
        /// </summary>
        public decimal LRUN_ONTIME_COUNT { get; set; }

        /// <summary>
        /// 末班准点率
        /// </summary>
        public decimal LRUN_ONTIME_RATIO { get; set; }

        /// <summary>
        /// 区域编码
        /// </summary>
        public string AREA_CODE { get; set; }

        /// <summary>
        /// 线路维护企业
        /// </summary>
        public string ORG_GROUP { get; set; }

        /// <summary>
        /// 线路维护企业编码
        /// </summary>
        public string ORG_GROUP_ID { get; set; }
    }
}
