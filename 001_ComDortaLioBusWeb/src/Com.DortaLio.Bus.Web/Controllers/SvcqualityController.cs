/*
 * Serves JSON for the bus service-quality charts and tables. Each action builds its own report
 * object, adds bind parameters and runs the report's Query into a list of model rows. It then
 * sorts, groups or reshapes those rows and returns them through Json. The date inputs are added on
 * every call, while each optional string filter is added only when it is not null or empty, so an
 * omitted filter adds no parameter. The actions keep no shared state, and each request creates its
 * own report and output objects.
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
using System.Web.Mvc.Filters;

namespace Com.DortaLio.Bus.Web.Controllers
{
    /// <summary>
    /// 服务质量Api
    /// </summary>
    [RoutePrefix("api/Svcquality")]
    public class SvcqualityController : BaseController
    {
        /// <summary>
        /// 首末班车查询
        /// </summary>
        [Route("Flontime")]
        public JsonResult Flontime(string ratio, string areacode, string orgid, string grade, DateTime from, DateTime to)
        {
            ReportFlontime report = new ReportFlontime();
            // The from and to dates are bound as yyyy-MM-dd text with no condition fragment, while
            // each optional filter below carries the condition text that uses its bind name.
            report.Add(new Parameter(":p_from", from.ToString("yyyy-MM-dd")));
            report.Add(new Parameter(":p_to", to.ToString("yyyy-MM-dd")));
            if (!orgid.IsNullOrEmpty())
                report.Add(new Parameter(":p_org_id", orgid, "t.org_group_id = :p_org_id"));
            if (!areacode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areacode, "t.area_code = :p_area_code"));
            if (!grade.IsNullOrEmpty())
                report.Add(new Parameter(":p_route_grade", grade, "t.route_grade = :p_route_grade"));
            List<SvcqualityFlontimeModel> list = report.Query<SvcqualityFlontimeModel>("svcquality-flontime");
            // Area and Org echo the raw inputs, so they come back null or empty when the caller
            // left those filters out.
            SvcqualityFlontime result = new SvcqualityFlontime()
            {
                Area = areacode,
                Org = orgid,                
            };
            // The ratio argument is only copied to the output and adds no query parameter.
            result.RatioType = ratio;
            // Rows are ordered by org group, then route grade, then date before each model
            // converts itself through ToRow, so the output order does not depend on the order the
            // query returns rows.
            result.Rows = list.OrderBy(a => a.ORG_GROUP).ThenBy(a => a.ROUTE_GRADE).ThenBy(a => a.FL_DATE).Select(a => a.ToRow()).ToList();
            return Json(result);
        }

        /// <summary>
        /// 首末班发班指标
        /// </summary>
        /// <param name="organizationId"></param>
        /// <param name="areaCode"></param>
        /// <param name="queryDate"></param>
        /// <returns></returns>
        [Route("FirstLastTimeAnalyze")]
        public JsonResult FirstLastTimeAnalyze(string areaCode, string organizationId, DateTime queryDate, string querytimetype)
        {
            // The three string filters are optional, and the run date is always bound.
            ReportDepclsData report = new ReportDepclsData();
            if (!areaCode.IsNullOrEmpty())
            {
                report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE = :p_area_code"));
            }

            if (!organizationId.IsNullOrEmpty())
            {
                report.Add(new Parameter(":p_org_id", organizationId, "ORG_GROUP_ID = :p_org_id"));
            }
            if (!querytimetype.IsNullOrEmpty())
            {
                report.Add(new Parameter(":p_querytimetype", querytimetype, "DEPCLS_TYPE = :p_querytimetype"));
            }
            // Only the date part of queryDate is bound, so any time of day passed in is dropped
            // before it is compared with RUN_DATE.
            report.Add(new Parameter(":p_run_date", queryDate.Date, "RUN_DATE = :p_run_date"));
            SvcqualityDepcls output = new SvcqualityDepcls();
            output.Rows = report.Query<SvcqualityDepclsModel>("svcquality-depcls");

            // This test checks only for null, not IsNullOrEmpty, so an empty string for both
            // inputs still takes the per-row path. Only a missing area or organization falls
            // through to the summed path.
            if (areaCode != null && organizationId != null)
            {
                // The rows are copied one to one into chart points in the order the query returned
                // them, with no extra sorting.
                foreach (var item in output.Rows)
                {
                    SvcqualityDepclsChartModel depcls = new SvcqualityDepclsChartModel();
                    depcls.ROUTE_COUNT = item.ROUTE_COUNT;
                    depcls.TimeStamps = item.TimeStamps;
                    output.eChartRows.Add(depcls);
                }
            }
            else
            {
                // Rows that share a TimeStamps value are merged by summing ROUTE_COUNT, and the
                // results are ordered by time. For example, rows (08:00, 3), (08:00, 2) and
                // (09:00, 4) become (08:00, 5) and (09:00, 4).
                var list = output.Rows.GroupBy(a => new { TimeStamps = a.TimeStamps }).Select(b => new
                {
                    b.Key.TimeStamps,
                    Count = b.Sum(c => c.ROUTE_COUNT)
                }).OrderBy(t => t.TimeStamps);
                foreach (var item in list)
                {
                    SvcqualityDepclsChartModel depcls = new SvcqualityDepclsChartModel();
                    depcls.ROUTE_COUNT = item.Count;
                    depcls.TimeStamps = item.TimeStamps;
                    output.eChartRows.Add(depcls);
                }
            }
            return Json(output);
        }


        /// <summary>
        /// 发车间隔准点性
        /// </summary>
        /// <returns></returns>
        [Route("Depinterval")]
        public JsonResult Depinterval(string areaCode, string organizationID, DateTime startTime, DateTime endTime, string routeGrade, string route_na, string workdayFlag)
        {
            ReportDepintervalData report = new ReportDepintervalData();
            #region
            // Start and end dates are bound as yyyy-MM-dd text without condition fragments, like
            // the dates in Flontime.
            report.Add(new Parameter(":p_start_time", startTime.ToString("yyyy-MM-dd")));
            report.Add(new Parameter(":p_end_time", endTime.ToString("yyyy-MM-dd")));
            if (!areaCode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code"));
            if (!organizationID.IsNullOrEmpty())
                report.Add(new Parameter(":p_org_id", organizationID, "org_group_id = :p_org_id"));
            if (!routeGrade.IsNullOrEmpty())
                report.Add(new Parameter(":p_route_grade", routeGrade, "route_grade = :p_route_grade"));
            // The value of route_na is matched against route_id.
            if (!route_na.IsNullOrEmpty())
                report.Add(new Parameter(":p_route_id", route_na, "route_id = :p_route_id"));
            if (!workdayFlag.IsNullOrEmpty())
                report.Add(new Parameter(":p_workdayflag", workdayFlag, "working_day_flag = :p_workdayflag"));
            #endregion
            // This Query call passes no report name, unlike most of the other actions.
            List<SvcqualityDepintervalModel> list = report.Query<SvcqualityDepintervalModel>();
            // The run dates are sorted and formatted as yyyy-MM-dd. Distinct keeps the first
            // occurrence of each value, so the list of date strings stays in ascending order.
            List<string> date = list.OrderBy(m => m.RunDate).Select(m => m.RunDate.ToString("yyyy-MM-dd")).Distinct().ToList();
            //chart
            SvcqualityDepintervalOutput output = new SvcqualityDepintervalOutput();
            // The chart series are filled only when rows exist, and each series has one entry per
            // date, aligned index for index with the dates list.
            if (list.Count > 0)
            {
                // The title takes the RouteID of the first row in query order, even when several
                // routes are returned.
                output.title = list[0].RouteID;
                output.depintervalfaileds = new List<int>();
                output.totalDepTimes = new List<int>();
                output.totalFailedRoutes = new List<int>();
                foreach (string xAxi in date)
                {
                    // Rows are matched to a date by comparing formatted strings, which gathers
                    // every row of that day whatever its time.
                    var chartdata = list.Where(m => m.RunDate.ToString("yyyy-MM-dd") == xAxi).ToList();
                    output.depintervalfaileds.Add(chartdata.Count > 0 ? chartdata.Sum(i => i.DepIntervalFailed) : 0);
                    output.totalDepTimes.Add(chartdata.Sum(i => i.TotalDepTimes));
                    // Any PassFlag other than "Y", including null, counts as failed. For example,
                    // flags Y, N and null give 2.
                    output.totalFailedRoutes.Add(chartdata.Count(i => i.PassFlag != "Y"));
                }
            }
            // The raw rows, the date axis and the chart series are returned together under the
            // keys eChartRows, dates and Charts.
            return Json(new { eChartRows = list, dates = date, Charts = output });
        }

        /// <summary>
        /// 班次规律性
        /// </summary>
        /// <returns></returns>
        [Route("ClsRationality")]
        public JsonResult ClsRationality(string areaCode, string organizationId, string routeId, DateTime startDate, DateTime endDate, string ratio)
        {
            ReportClsRationality report = new ReportClsRationality();
            if (!areaCode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE = :p_area_code"));
            if (!organizationId.IsNullOrEmpty())
                report.Add(new Parameter(":p_org_id", organizationId, "ORG_GROUP_ID = :p_org_id"));
            if (!routeId.IsNullOrEmpty())
                report.Add(new Parameter(":p_route_id", routeId, "ROUTE_ID = :p_route_id"));
            if (!ratio.IsNullOrEmpty())
                report.Add(new Parameter(":p_route_ratio", ratio, "RATIONALITY = :p_route_ratio"));
            // Both bounds use whole dates with >= and <=, so startDate and endDate are both
            // included.
            report.Add(new Parameter(":p_start_date", startDate.Date, "RUN_DATE >= :p_start_date"));
            report.Add(new Parameter(":p_end_date", endDate.Date, "RUN_DATE <= :p_end_date"));
            // Results are ordered by RunDate before they are returned.
            List<SvcqualityClsRationalityModel> list = report.Query<SvcqualityClsRationalityModel>("svcquality-cls-rationality").OrderBy(m => m.RunDate).ToList();
            return Json(list);
        }

        /// <summary>
        /// 一日准点性
        /// </summary>
        /// <returns></returns>
        [Route("Depontime")]
        public JsonResult Depontime(string organizationId, DateTime queryDate)
        {
            ReportDepontime report = new ReportDepontime();

            if (!organizationId.IsNullOrEmpty())
                report.Add(new Parameter(":p_org_id", organizationId, "ORG_GROUP_ID = :p_org_id"));
            // Together with the next bound this forms a half-open range [queryDate, queryDate + 1
            // day), which covers exactly the one calendar day.
            report.Add(new Parameter(":p_start_date", queryDate.Date, "RUN_DATE >= :p_start_date"));
            report.Add(new Parameter(":p_end_date", queryDate.AddDays(1).Date, "RUN_DATE < :p_end_date"));
            List<SvcqualityDepontimeModel> queryList = report.Query<SvcqualityDepontimeModel>().OrderBy(m => m.RunDate).ToList();//chart

            List<string> xAxis = new List<string>();
            // These five time-period labels set the x-axis order, and the ratios added for each
            // row below must follow the same order.
            xAxis.Add("早平峰");
            xAxis.Add("早高峰");
            xAxis.Add("午平峰");
            xAxis.Add("晚平峰");
            xAxis.Add("晚高峰");

            List<SvcqualityDepontimeOutput> output = new List<SvcqualityDepontimeOutput>();
            // Each returned row becomes one chart series titled with its org group, holding its
            // five on-time ratios in label order.
            foreach (SvcqualityDepontimeModel item in queryList)
            {
                SvcqualityDepontimeOutput chartoutput = new SvcqualityDepontimeOutput();
                chartoutput.title = item.OrgGroup;
                chartoutput.Ratio = new List<decimal>();
                chartoutput.Ratio.Add(item.MorningMOntimeRatio);
                chartoutput.Ratio.Add(item.MorningHOntimeRatio);
                chartoutput.Ratio.Add(item.NoonMOntimeRatio);
                chartoutput.Ratio.Add(item.AfternoonMOntimeRatio);
                chartoutput.Ratio.Add(item.AfternoonHOntimeRatio);
                output.Add(chartoutput);
            }

            // The sorted rows, the axis labels and the per-organization series go out together as
            // one object.
            return Json(new { eChartRows = queryList, eChartxAxis = xAxis, qChartRows = output });
        }

        /// <summary>
        /// 平均发车间隔
        /// </summary>
        /// <returns></returns>
        [Route("AvgIntervalList")]
        public JsonResult AvgIntervalList(string areaCode, string organizationId, string routeName, DateTime date, string timesec, string direction)
        {
            ReportAvgInterval report = new ReportAvgInterval();
            if (!areaCode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE = :p_area_code"));
            if (!organizationId.IsNullOrEmpty())
                report.Add(new Parameter(":p_org_id", organizationId, "ORG_GROUP_ID = :p_org_id"));
            if (!routeName.IsNullOrEmpty())
                report.Add(new Parameter(":p_route_name", routeName, "ROUTE_ID = :p_route_name"));
            if (!timesec.IsNullOrEmpty())
                report.Add(new Parameter(":p_timesec", timesec, "time_section = :p_timesec"));
            if (!direction.IsNullOrEmpty())
                report.Add(new Parameter(":p_direction", direction, "run_direction = :p_direction"));
            // Only the date part of the input is bound, and it is matched to RUN_DATE by equality.
            report.Add(new Parameter(":p_date", date.Date, "RUN_DATE = :p_date"));
            // Rows are ordered by RunDate and then by TimeSection, so the intervals of a day come
            // out in section order.
            List<SvcqualityAvgIntervalModel> list = report.Query<SvcqualityAvgIntervalModel>("svcquality-avg-interval").OrderBy(m => m.RunDate).ThenBy(m => m.TimeSection).ToList();
            return Json(list);
        }


    }
}
