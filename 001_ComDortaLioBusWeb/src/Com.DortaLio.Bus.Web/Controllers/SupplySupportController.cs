/*
 * Serves JSON endpoints under api/SupplySupport that filter and summarize transport supply
 * reports. Each action builds a fresh report object, adds a Parameter for each filter it applies,
 * runs Query and returns the rows either directly or aggregated per organization. LoadAnalyze
 * turns totals into daily averages over the date span. RouteAnalyze sets a month beside the month
 * before it. The other actions return filtered, sorted rows. No state is kept between requests.
 */
using Com.DortaLio.Bus.Common;
using Com.DortaLio.Bus.Domain;
using Com.DortaLio.Bus.Domain.Reports;
using Com.DortaLio.Bus.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;

namespace Com.DortaLio.Bus.Web.Controllers {
    [RoutePrefix("api/SupplySupport")]
    public class SupplySupportController : BaseController {
        #region ==供给能力分析==
        [Route("LoadAnalyze")]
        public JsonResult LoadAnalyze(string areaCode, string organizationId, DateTime? startDate, DateTime? endDate) {
            // Area and organization filters are added only when their arguments are non-empty, so
            // omitting both queries every area and organization.
            var report = new ReportTranssCapabilityData();
            if(!areaCode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code"));
            if(!organizationId.IsNullOrEmpty())
                report.Add(new Parameter(":p_org_id", organizationId, "org_group_id = :p_org_id"));
            // Both bounds default to the current moment, time of day included, and no date
            // condition is added for a missing bound.
            var sDate = DateTime.Now;
            var eDate = DateTime.Now;
            if(startDate.HasValue) {
                sDate = startDate.Value.Date;
                report.Add(new Parameter(":p_start_date", sDate, "oper_date >= :p_start_date"));
            }
            if(endDate.HasValue) {
                eDate = endDate.Value.Date;
                report.Add(new Parameter(":p_end_date", eDate, "oper_date <= :p_end_date"));
            }
            var list = report.Query();
            // Without a start date, the earliest operating date in the results becomes the start,
            // so the averaging span covers the returned data; on an empty list sDate stays at now
            // and the loop below does nothing.
            if(!startDate.HasValue && list.Any())
                sDate = list.Min(m => m.OperatingDate);
            var orgNameList = list.Select(m => m.OrgName).Distinct().ToList();
            // Days counts whole days between the bounds, and days + 1 below makes the span
            // inclusive of both ends: a start on the 1st and an end on the 7th give days = 6 and a
            // divisor of 7.
            var days = (eDate - sDate).Days;
            var myList = new List<TransCapabilityData>();
            foreach(var strOrg in orgNameList) {
                var orgCapability = new TransCapabilityData();
                myList.Add(orgCapability);
                // Non-aggregated fields such as PeakHour, AreaCode and OrgID are taken from the
                // first row for this organization; that row always exists because strOrg came from
                // the same list.
                var orgData = list.FirstOrDefault(m => m.OrgName == strOrg);
                orgCapability.OrgName = strOrg;
                orgCapability.PeakHour = orgData.PeakHour;
                orgCapability.AreaCode = orgData.AreaCode;
                orgCapability.StartDate = sDate;
                orgCapability.EndDate = eDate;
                orgCapability.OrgID = orgData.OrgID;
                // Each metric is summed over all of the organization's rows and divided by the day
                // count, then rounded to two decimals: a total of 700 over 7 days gives 100.
                orgCapability.LoadPassengerCapability = Math.Round(list.Where(m => m.OrgName == strOrg).Sum(o => o.LoadPassengerCapability) / (days + 1), 2);
                orgCapability.LoadPassengerPerBus = Math.Round(list.Where(m => m.OrgName == strOrg).Sum(o => o.LoadPassengerPerBus) / (days + 1), 2);
                orgCapability.LoadPassengerPerMile = Math.Round(list.Where(m => m.OrgName == strOrg).Sum(o => o.LoadPassengerPerMile) / (days + 1), 2);
                orgCapability.RunMiles = Math.Round(list.Where(m => m.OrgName == strOrg).Sum(o => o.RunMiles) / (days + 1), 2);
                orgCapability.SeqCount = Math.Round(list.Where(m => m.OrgName == strOrg).Sum(o => o.SeqCount) / (days + 1), 2);
            }

            return Json(myList);
        }

        #endregion

        #region ==车辆出动分析==
        [Route("Utilization")]
        public JsonResult Utilization(string areaCode, string organizationId, DateTime startDate, DateTime endDate) {

            var report = new ReportUtilizationData();
            if(!areaCode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code"));
            if(!organizationId.IsNullOrEmpty())
                report.Add(new Parameter(":p_org_id", organizationId, "ORG_GROUP_ID = :p_org_id"));
            startDate = startDate.Date;
            // The end bound moves to midnight of the following day and is compared with <, so rows
            // at any time on the requested end date are included; an end on the 10th becomes
            // midnight of the 11th.
            endDate = endDate.Date.AddDays(1);
            report.Add(new Parameter(":p_start_date", startDate, "oper_date >= :p_start_date"));
            report.Add(new Parameter(":p_end_date", endDate, "oper_date < :p_end_date"));
            var list = report.Query().OrderBy(i => i.OperatingDate).ToList();

            return Json(list);
        }

        #endregion

        #region ==线路情况分析==

        [Route("RouteAnalyze")]
        public JsonResult RouteAnalyze(string areaCode, string organizationId, DateTime? queryMonth) {
            var report = new ReportRouteInvestAnalyzeData();
            if(!areaCode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE = :p_area_code"));
            if(!organizationId.IsNullOrEmpty())
                report.Add(new Parameter(":p_org_id", organizationId, "ORG_GROUP_ID = :p_org_id"));
            // The month is matched as a year-then-month string, so any day within queryMonth
            // selects the same month.
            if(queryMonth != null)
                report.Add(new Parameter(":p_query_month", queryMonth.Value.ToString("yyyyMM"), "YEARMONTH = :p_query_month"));
            // A second report with the same area and organization filters fetches the previous
            // month; AddMonths(-1) rolls January back to December of the prior year. Without
            // queryMonth neither report has a month condition, so both return the same rows.
            var preReport = new ReportRouteInvestAnalyzeData();
            if(!areaCode.IsNullOrEmpty())
                preReport.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE = :p_area_code"));
            if(!organizationId.IsNullOrEmpty())
                preReport.Add(new Parameter(":p_org_id", organizationId, "ORG_GROUP_ID = :p_org_id"));
            if(queryMonth != null) {
                var before = queryMonth.Value.AddMonths(-1).ToString("yyyyMM");
                preReport.Add(new Parameter(":p_query_month", before, "YEARMONTH = :p_query_month"));
            }
            try {
                var list = report.Query().OrderBy(t => t.YearMonth).ThenBy(t => t.OrgGroup).ToList();
                var preList = preReport.Query().OrderBy(t => t.YearMonth).ThenBy(t => t.OrgGroup).ToList();

                // Organizations come only from the current month's rows; one present only in the
                // previous month is left out, and Pre totals are 0 for an organization with no
                // previous-month rows, since Sum over nothing is 0.
                var orgNameList = list.Select(m => m.OrgGroup).Distinct().ToList();

                var myList = new List<RouteInvestAnalyzeModel>();
                foreach(var strOrg in orgNameList) {
                    var itemData = new RouteInvestAnalyzeModel {
                        OrgGroup = strOrg,
                        YearMonth = queryMonth?.ToString("yyyyMM"),
                        CurrRouteCount = list.Where(m => m.OrgGroup == strOrg).Sum(o => o.RouteCount),
                        CurrRouteMiles = list.Where(m => m.OrgGroup == strOrg).Sum(o => o.RouteMiles),
                        CurrRouteRates = list.Where(m => m.OrgGroup == strOrg).Sum(o => o.ScheduleRates),
                        PreRouteCount = preList.Where(m => m.OrgGroup == strOrg).Sum(o => o.RouteCount),
                        PreRouteMiles = preList.Where(m => m.OrgGroup == strOrg).Sum(o => o.RouteMiles),
                        PreRouteRates = preList.Where(m => m.OrgGroup == strOrg).Sum(o => o.ScheduleRates)
                    };

                    myList.Add(itemData);
                }

                return Json(myList);
            } catch(Exception ex) {
                return CreateResponse(null, HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        #endregion

        #region ==服务里程==

        [Route("Caranalyze")]
        public JsonResult Caranalyze(string areaCode, string organizationId, DateTime searchdate) {
            // Only year and month of searchdate are used; the day is discarded.
            var yearmonth = searchdate.ToString("yyyyMM");
            var report = new ReportCaranalyzeData();
            if(!areaCode.IsNullOrEmpty())
                report.Add(new Parameter(":p_area_code", areaCode, "area_code =:p_area_code "));
            if(!organizationId.IsNullOrEmpty())
                report.Add(new Parameter(":p_org_id", organizationId, " ORG_GROUP_ID = :p_org_id"));
            report.Add(new Parameter(":p_search_date", yearmonth, "YEARMONTH=:p_search_date"));
            var list = report.Query();
            return Json(list);
        }
        #endregion

        #region ==站点班次画像==
        [Route("Capaanalyze")]
        public JsonResult Capaanalyze(string route, DateTime StartDate, DateTime EndDate, string timesec) {
            var report = new ReportCapaanalyzeData();
            // The route condition is added unconditionally, unlike the time section, which is
            // applied only when given.
            report.Add(new Parameter(":p_route", route, "ROUTE_ID =:p_route "));
            if(!timesec.IsNullOrEmpty())
                report.Add(new Parameter(":p_time", timesec, " TIME_SECTION = :p_time"));
            // Both bounds are truncated to midnight and compared inclusively with >= and <=.
            StartDate = StartDate.Date;
            EndDate = EndDate.Date;
            report.Add(new Parameter(":p_start", StartDate, " OPER_DATE>= :p_start"));
            report.Add(new Parameter(":p_end", EndDate, " OPER_DATE<= :p_end"));
            // Rows are ordered by date and, within a date, by time.
            var list = report.Query()
                .OrderBy(i => i.searchdate)
                .ThenBy(i => i.searchtime).ToList();

            return Json(list);
        }

        /// <summary>
        /// 时间段参数取得
        /// </summary>
        [Route("TimeSection")]
        public JsonResult TimeSection() {
            // The report is queried without any parameters, so labels are drawn from every row;
            // values are ordered by searchtime before duplicates are removed.
            var report = new ReportCapaanalyzeData();
            var list = report.Query();
            var labelList = list.OrderBy(t => t.searchtime).Select(m => m.searchtime).Distinct().ToList();
            return Json(labelList);
        }

        #endregion
    }
}
