/*
 * Serves supply-assurance report data as JSON. Each action creates a report object, adds named
 * parameters and runs a query, then shapes the rows in memory. Parameters built with a third,
 * clause argument are added only when the argument is non-empty, so leaving one out widens the
 * query rather than matching empty values. The facility actions share the
 * ReportSplysecuPiorfacility query. The single-month action builds its per-area-type charts
 * through getPiorfacilityChart. The modal action builds one series per organisation group over a
 * month range.
 */
using Com.DortaLio.Bus.Common;
using Com.DortaLio.Bus.Domain;
using Com.DortaLio.Bus.Domain.Reports;
using Com.DortaLio.Bus.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Com.DortaLio.Bus.Web.Controllers
{
    /// <summary>
    /// 供给保障报表
    /// </summary>
    [RoutePrefix("api/Splysecu")]
    public class SplysecuController : BaseController
    {
        /// <summary>
        /// 万人拥有公交标台数
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        [Route("Stdcoeffby10th")]
        public JsonResult Stdcoeffby10th(int from, int to, string poptype = "", string areacode = "")
        {
            ReportStdcoeffby10th report = new ReportStdcoeffby10th();
            // Area code and population type are always added, even when empty. This differs from
            // the other actions, which attach a filter clause only when a value is present.
            report.Add(new Parameter(":p_area_code", areacode));
            report.Add(new Parameter(":p_pop_type", poptype));
            report.Add(new Parameter(":p_from", from));
            report.Add(new Parameter(":p_to", to));

            SplysecuStdcoeffby10th model = new SplysecuStdcoeffby10th();
            List<SplysecuStdcoeffby10thModel> fromdb = report.Query<SplysecuStdcoeffby10thModel>("splysecu-stdcoeffby10th");
            // Rows that share an area code and population type collapse into one row, and both
            // counts are summed. For example, STD_COUNT values of 10 and 15 give 25. The
            // population number and query year come from the group's first row.
            model.Rows = fromdb.GroupBy(m => m.AREA_CODE + m.POPULATION_TYPE)
                .Select(m =>
                {
                    var first = m.FirstOrDefault() == null ? new SplysecuStdcoeffby10thModel() : m.FirstOrDefault();
                    var sum = m.Sum(i => i.STD_COUNT);
                    var sumby = m.Sum(i => i.STD_COUNT_BY_10THOUSAND);
                    return new SplysecuStdcoeffby10thModel
                    {
                        AREA_CODE = first.AREA_CODE,
                        POPULATION_TYPE = first.POPULATION_TYPE,
                        POPULATION_NUMBER = first.POPULATION_NUMBER,
                        QUERY_YEAR = first.QUERY_YEAR,
                        STD_COUNT = sum,
                        STD_COUNT_BY_10THOUSAND = sumby,
                    };
                }).ToList();

            return Json(model);
        }

        /// <summary>
        /// 最近12个月线网建设情况
        /// </summary>
        /// <param name="areacode"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        [Route("NetInvest")]
        public JsonResult NetInvest(string areacode, DateTime date)
        {
            ReportNetInvest report = new ReportNetInvest();
            // The month is sent as yyyyMM. With no area code the area filter is left out entirely.
            report.Add(new Parameter(":p_yearmonth", date.ToString("yyyyMM")));
            if (!areacode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areacode, "area_code = :p_area_code"));

            SplysecuNetInvest model = new SplysecuNetInvest();
            model.Rows = report.Query<SplysecuNetInvestModel>("splysecu-netinvest");

            return Json(model);
        }

        /// <summary>
        /// 公交优先设施情况
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        [Route("SplysecuPiorfacility")]
        public JsonResult SplysecuPiorfacility(string areaCode, string organizationId, DateTime date)
        {
            ReportSplysecuPiorfacility report = new ReportSplysecuPiorfacility();

            if (!areaCode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code"));

            if (!organizationId.IsNullOrEmpty())
                report.Add(new Parameter(":p_org_id", organizationId, "org_group_id = :p_org_id"));

            // huanbi is the previous month and tongbi is the same month one year earlier. Only
            // their yyyyMM form is used, so the day part does not affect matching.
            DateTime huanbi = date.AddMonths(-1);
            DateTime tongbi = date.AddYears(-1);

            // No date filter is passed to the query. Every month comes back, and the current,
            // previous-month and previous-year subsets are then picked out in memory by comparing
            // YearMonth with a yyyyMM string.
            List<SplysecuPiorfacility> fromdb = report.Query();

            List<SplysecuPiorfacility> list = fromdb.Where(m => m.YearMonth == date.ToString("yyyyMM")).ToList();
            Chart chartbuslane = getPiorfacilityChart(fromdb.Where(m => m.YearMonth == date.ToString("yyyyMM")).ToList(), "专用道长度(公里)", "BusLanLength");
            Chart chartbuslaneTongbi = getPiorfacilityChart(fromdb.Where(m => m.YearMonth == tongbi.ToString("yyyyMM")).ToList(), "专用道长度(公里)", "BusLanLength");
            Chart chartbuslaneHuanbi = getPiorfacilityChart(fromdb.Where(m => m.YearMonth == huanbi.ToString("yyyyMM")).ToList(), "专用道长度(公里)", "BusLanLength");

            Chart chartPriorityJunctionCount = getPiorfacilityChart(fromdb.Where(m => m.YearMonth == date.ToString("yyyyMM")).ToList(), "优先路口个数(个)", "PriorityJunctionCount");
            Chart chartPriorityJunctionCountTongbi = getPiorfacilityChart(fromdb.Where(m => m.YearMonth == tongbi.ToString("yyyyMM")).ToList(), "优先路口个数(个)", "PriorityJunctionCount");
            Chart chartPriorityJunctionCountHuanbi = getPiorfacilityChart(fromdb.Where(m => m.YearMonth == huanbi.ToString("yyyyMM")).ToList(), "优先路口个数(个)", "PriorityJunctionCount");

            // The returned dates use yyyy-MM, while the matching above uses yyyyMM.
            return Json(new
            {
                ListData = list,
                ChartBusLanLength = chartbuslane,
                ChartBusLanLengthTongbi = chartbuslaneTongbi,
                ChartBusLanLengthHuanbi = chartbuslaneHuanbi,
                ChartPriorityJunctionCount = chartPriorityJunctionCount,
                ChartPriorityJunctionCountTongbi = chartPriorityJunctionCountTongbi,
                ChartPriorityJunctionCountHuanbi = chartPriorityJunctionCountHuanbi,
                Date = date.ToString("yyyy-MM"),
                DateHuanbi = huanbi.ToString("yyyy-MM"),
                DateTongbi = tongbi.ToString("yyyy-MM")
            });
        }


        /// <summary>
        ///  弹窗—公交优先设施情况
        /// </summary>
        /// <param name="areaCode"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        [Route("SplysecuPiorfacilityModal")]
        public JsonResult SplysecuPiorfacilityModal(string areaCode, DateTime start, DateTime end)
        {
            ReportSplysecuPiorfacility report = new ReportSplysecuPiorfacility();

            string startstr = start.ToString("yyyyMM");
            string endstr = end.ToString("yyyyMM");
            if (!areaCode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code"));

            // Both bounds are inclusive, so for a given start and end month, data from both of
            // those months is included.
            report.Add(new Parameter(":p_start_time", startstr, "yearmonth >= :p_start_time"));
            report.Add(new Parameter(":p_end_time", endstr, "yearmonth <= :p_end_time"));
            List<SplysecuPiorfacility> fromdb = report.Query();

            // Group names are sorted so that ChartsName, ChartBusLanLength and
            // ChartPriorityJunctionCount share the same index order.
            List<string> names = fromdb.Select(m => m.OrgGroup).Distinct().OrderBy(OrgGroup => OrgGroup).ToList();

            //专用道长度起始时间数据
            List<List<double>> buslanelength = new List<List<double>>();
            foreach (var orggroup in names)
            {
                // Each group's values are ordered by month. A position matches the XAxis month
                // only when that group has a row for every month in the range; otherwise its list
                // is shorter than XAxis.
                List<double> datas = fromdb.Where(m => m.OrgGroup == orggroup).OrderBy(o => o.YearMonth).Select(m => m.BusLanLength).ToList();
                buslanelength.Add(datas);
            }

            //专用道优先路口个数起始时间数据
            List<List<double>> priorityjunctioncount = new List<List<double>>();
            foreach (var orggroup in names)
            {
                List<double> datas = fromdb.Where(m => m.OrgGroup == orggroup).OrderBy(o => o.YearMonth).Select(m => m.PriorityJunctionCount).ToList();
                priorityjunctioncount.Add(datas);
            }

            return Json(new
            {
                ChartsName = names,
                XAxis = fromdb.Select(m=> m.YearMonth).Distinct().OrderBy(YearMonth => YearMonth).ToList(),
                ChartBusLanLength = buslanelength,
                ChartPriorityJunctionCount = priorityjunctioncount,
            });
        }

        /// <summary>
        /// Turns one month's rows into a chart with one bar per distinct AreaType, sorted. Each bar
        /// takes its value from the first row with that AreaType. type selects BusLanLength or
        /// PriorityJunctionCount, and any other type returns a chart with only the title set.
        /// </summary>
        public Chart getPiorfacilityChart(List<SplysecuPiorfacility> list, string title, string type)
        {
            Chart chart = new Chart();
            chart.title = title;

            if (type == "BusLanLength")
            {
                chart.category = list.Select(m => m.AreaType).Distinct().ToList();
                chart.category.Sort();
                foreach (var category in chart.category)
                {
                    // Each category was taken from list, so the lookup finds a row. Duplicate rows
                    // for one area type contribute only the first row's value.
                    chart.value.Add(list.FirstOrDefault(m => m.AreaType == category).BusLanLength);
                }
            }
            else if (type == "PriorityJunctionCount")
            {
                chart.category = list.Select(m => m.AreaType).Distinct().ToList();
                chart.category.Sort();
                foreach (var category in chart.category)
                {
                    chart.value.Add(list.FirstOrDefault(m => m.AreaType == category).PriorityJunctionCount);
                }
            }

            return chart;
        }
    }
}
