/*
 * Serves three JSON report queries under the api/Policypromotion route prefix. Each action creates
 * its own report object, adds a Parameter for each supplied filter, and then calls Query for typed
 * rows. Each Parameter pairs a bind name and a value with the condition text that refers to that
 * name. Empty string filters are skipped, so they add no condition. Routecardanalyze returns one
 * page of rows, Passflow converts its rows for display, and Saleanalyze turns its rows into
 * per-organization daily averages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Com.DortaLio.Bus.Common;
using Com.DortaLio.Bus.Domain;
using Com.DortaLio.Bus.Domain.Reports;
using Com.DortaLio.Bus.Models;
namespace Com.DortaLio.Bus.Web.Controllers
{
    /// <summary>
    /// 政策推广报表
    /// </summary>
    [RoutePrefix("api/Policypromotion")]
    public class PolicypromotionController : BaseController
    {
        /// <summary>
        /// 车辆里程分析
        /// </summary>
        /// <param name="areaCode">线网</param>
        /// <param name="routesend">首尾班标识</param>
        /// <param name="searchdate">查询日期</param>
        /// <param name="carlength">车辆长度</param>
        /// <param name="organizationId">运营公司ID</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">页大小</param>
        /// <returns></returns>
        [Route("Routecardanalyze")]
        public JsonResult Routecardanalyze(string areaCode, string routesend, DateTime searchdate,
            string carlength, string organizationId, int currentPage = 1, int pageSize = 10)
        {
            ReportRoutecardanalyzeData report = new ReportRoutecardanalyzeData();
            if (!areaCode.IsNullOrEmpty()) report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE =:p_area_code "));
            if (!organizationId.IsNullOrEmpty()) report.Add(new Parameter(":p_org_id", organizationId, " ORG_GROUP_ID = :p_org_id"));
            // Drops the time of day so the equality on QUERY_DATE compares a date with no time
            // part, for example 2024-03-05 14:20 becomes 2024-03-05 00:00.
            searchdate = searchdate.Date;
            report.Add(new Parameter(":p_search_date", searchdate, "QUERY_DATE=:p_search_date"));
            if (!routesend.IsNullOrEmpty()) report.Add(new Parameter(":p_routesm_date", routesend, "FIRST_LAST_FLAG=:p_routesm_date"));
            // Wraps the value in % wildcards so LIKE matches it anywhere in the text, for example
            // "12" becomes "%12%".
            if (!carlength.IsNullOrEmpty()) report.Add(new Parameter(":p_car_length", string.Format("%{0}%", carlength), "BUS_LENGTH like :p_car_length"));
            // The paging values are added with an empty condition and ParamType.Paging, so the
            // report treats them separately from the filter conditions.
            report.Add(new Parameter(":p_current_page", currentPage, "", ParamType.Paging));
            report.Add(new Parameter(":p_page_size", pageSize, "", ParamType.Paging));
            var list = report.Query<Routecardanalyzedata>();
            // The same currentPage and pageSize that were bound into the query are used again to
            // build the paged JSON result.
            return Json(list.ToPaginable(currentPage, pageSize));
        }
        /// <summary>
        /// 断面客流统计
        /// </summary>
        /// <param name="route">线路</param>
        /// <param name="station">站点名称</param>
        /// <param name="flag">节假日标识</param>
        /// <param name="date">日期</param>
        /// <param name="interval">时间区间</param>
        /// <returns></returns>
        [Route("Passflow")]
        public JsonResult Passflow(string route, string station, string flag, DateTime date, string interval)
        {
            ReportPassflow report = new ReportPassflow();
            // The date goes in as a yyyy-MM-dd string and is turned back into a date by to_date in
            // the condition, so any time part of the argument is ignored.
            report.Add(new Parameter(":p_date", date.ToString("yyyy-MM-dd"), "t.query_date =to_date(:p_date,'yyyy-mm-dd') "));
            if (!flag.IsNullOrEmpty()) report.Add(new Parameter(":p_flag", flag, "t.holiday_flag =:p_flag "));
            if (!route.IsNullOrEmpty()) report.Add(new Parameter(":p_route", route, "t.route_id =:p_route "));
            if (!station.IsNullOrEmpty()) report.Add(new Parameter(":p_station", station, "t.station_name=:p_station "));
            if (!interval.IsNullOrEmpty()) report.Add(new Parameter(":p_interval", interval, "t.time_section =:p_interval "));
            var passflow = new Passflow();
            // Each queried PassflowModel is converted with ToRow, and the resulting list becomes
            // the Rows of the returned object.
            passflow.Rows = report.Query<PassflowModel>()
                .Select(e => e.ToRow()).ToList();
            return Json(passflow);
        }
        /// <summary>
        /// 客流分析
        /// </summary>
        /// <param name="areaCode">线网</param>
        /// <param name="organizationId">运营公司ID</param>
        /// <param name="startdate">起始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <returns></returns>
        [Route("Saleanalyze")]
        public JsonResult Saleanalyze(string areaCode, string organizationId, DateTime startdate, DateTime enddate)
        {
            ReportSaleanalyzeData report = new ReportSaleanalyzeData();
            if (!areaCode.IsNullOrEmpty()) report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE = :p_area_code"));
            if (!organizationId.IsNullOrEmpty()) report.Add(new Parameter(":p_org_id", organizationId, "ORG_GROUP_ID = :p_org_id"));
            // Both ends are truncated to whole days so the inclusive QUERY_DATE range and the day
            // count below use the same boundaries.
            startdate = startdate.Date;
            enddate = enddate.Date;
            report.Add(new Parameter(":p_start_date", startdate, "QUERY_DATE >= :p_start_date"));
            report.Add(new Parameter(":p_end_date", enddate, "QUERY_DATE <=:p_end_date"));
            var list = report.Query<Saleanalyzedata>();
            // Builds one summary entry per distinct organization name, in the order the names
            // first appear in the query rows.
            List<string> orgNames = list.Select(m => m.orgname).Distinct().ToList();
            List<SaleanalyzedataModel> resultlist = new List<SaleanalyzedataModel>();
            // Counts days inclusively, for example start 2024-03-01 and end 2024-03-03 gives 2 + 1
            // = 3.
            int count = (enddate - startdate).Days + 1;
            foreach (string strOrg in orgNames)
            {
                var rt = new SaleanalyzedataModel();
                rt.startdate = startdate;
                rt.enddate = enddate;
                rt.orgnames = strOrg;
                // Each total is divided by the day count and then by 10000 and rounded to 3
                // decimals, for example a flow total of 60000 over 3 days gives 20000 / 10000 =
                // 2.000.
                rt.preamounts = Math.Round(list.Where(m => m.orgname == strOrg).Sum(o => o.preamount) / count / 10000M, 3);
                rt.operamounts = Math.Round(list.Where(m => m.orgname == strOrg).Sum(o => o.operamount) / count / 10000M, 3);
                rt.precounts = Math.Round(list.Where(m => m.orgname == strOrg).Sum(o => o.precount) / count / 10000M, 3);
                rt.flowcounts = Math.Round(list.Where(m => m.orgname == strOrg).Sum(o => o.flowcount) / count / 10000M, 3);
                // This value is the difference of two values that were already rounded, so it is
                // not computed again from the raw sums.
                rt.notprecounts = rt.flowcounts - rt.precounts;
                resultlist.Add(rt);
            }
            // Returns the raw query rows as allList and the per-organization averages as gridList.
            return Json(new
            {
                allList = list,
                gridList = resultlist
            });
        }
    }
}
