/*
 * Exposes three GET report endpoints that share one pattern. Each formats the search date as year
 * and month, adds a parameter for each filter that is present, runs the report query into a typed
 * model list, and returns it as bare JSON through BaseController.Json. The area and organization
 * filters are optional, while the month filter is always added. The endpoints differ only in their
 * report class and result model.
 */
using Com.DortaLio.Bus.Common;
using Com.DortaLio.Bus.Domain;
using Com.DortaLio.Bus.Domain.Reports;
using System;

namespace Com.DortaLio.Bus.Web.Controllers
{
    /// <summary>
    /// DatabaseController - 数据库操作
    /// </summary>
    [System.Web.Mvc.RoutePrefix("api/Database")]
    public class DatabaseController : BaseController
    {
        /// <summary>
        /// 一级API接口：运营人员清单
        /// </summary>
        /// <remarks>管理员查询运营人员清单信息</remarks>
        /// <returns>登录者可以查询的运营人员清单</returns>
        [System.Web.Mvc.Route("Buscarlist")]
        public System.Web.Mvc.JsonResult Buscarlist(string areaCode, string organizationId, DateTime searchdate)
        {
            // Day and time are dropped, so any date within a month yields the same six-digit
            // yyyyMM value that is compared with YEARMONTH.
            var searchDateYearMonth = searchdate.ToString("yyyyMM");

            var report = new ReportBuscarlistData();

            // A null or empty area adds no condition, so the results span every area.
            if (!areaCode.IsNullOrEmpty())
            {
                // Each parameter pairs a bind name and its value with a condition text that refers
                // to that same name.
                report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE=:p_area_code "));
            }

            if (!organizationId.IsNullOrEmpty())
            {
                report.Add(new Parameter(":p_org_id", organizationId, " ORG_GROUP_ID = :p_org_id"));
            }

            report.Add(new Parameter(":p_search_date", searchDateYearMonth, "YEARMONTH=:p_search_date"));

            var resultList = report.Query<Models.BuscarlistData>();

            // This returns the list itself, without the CreateResponse envelope.
            return Json(resultList);
        }

        /// <summary>
        /// 一级API接口：车辆清单
        /// </summary>
        /// <remarks>管理员查询车辆清单信息</remarks>
        /// <returns>登录者可以查询的车辆清单</returns>
        [System.Web.Mvc.Route("Bussitelist")]
        public System.Web.Mvc.JsonResult Bussitelist(string areaCode, string organizationId, DateTime searchdate)
        {
            // Same flow as Buscarlist, with a different report class and model.
            var searchDateYearMonth = searchdate.ToString("yyyyMM");

            var report = new ReportBussitelistData();

            if (!areaCode.IsNullOrEmpty())
            {
                report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE=:p_area_code "));
            }

            if (!organizationId.IsNullOrEmpty())
            {
                report.Add(new Parameter(":p_org_id", organizationId, " ORG_GROUP_ID = :p_org_id"));
            }

            report.Add(new Parameter(":p_search_date", searchDateYearMonth, "YEARMONTH=:p_search_date"));

            var resultList = report.Query<Models.BussitelistData>();

            return Json(resultList);
        }

        /// <summary>
        /// 一级API接口：站点清单
        /// </summary>
        /// <remarks>管理员查询站点清单信息</remarks>
        /// <returns>登录者可以查询的站点清单</returns>
        [System.Web.Mvc.Route("Busstationlist")]
        public System.Web.Mvc.JsonResult Busstationlist(string areaCode, string organizationId, DateTime searchdate)
        {
            // Same flow again, for the station report.
            var searchDateYearMonth = searchdate.ToString("yyyyMM");

            var report = new ReportBusstationlistData();

            if (!areaCode.IsNullOrEmpty())
            {
                report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE=:p_area_code "));
            }

            if (!organizationId.IsNullOrEmpty())
            {
                report.Add(new Parameter(":p_org_id", organizationId, " ORG_GROUP_ID = :p_org_id"));
            }

            report.Add(new Parameter(":p_search_date", searchDateYearMonth, "YEARMONTH=:p_search_date"));

            var resultList = report.Query<Models.BusstationlistData>();

            return Json(resultList);
        }
    }
}
