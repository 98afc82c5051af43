/*
 * Builds one macro-level summary for an area, organisation group and business date, and returns it
 * as JSON. A ReportCIA object runs each query. When no date is supplied, the date is first taken
 * from the business-date query. After that, the area, group and date parameters are added, and the
 * remaining queries run against those parameters. Each result list is converted with ToItem or
 * ToPsgFlowItem for the chosen date, and the results are gathered into one CIA object.
 */
using Com.DortaLio.Bus.Common;
using Com.DortaLio.Bus.Domain;
using Com.DortaLio.Bus.Domain.Reports;
using Com.DortaLio.Bus.Models;
using System;
using System.Web.Mvc;

namespace Com.DortaLio.Bus.Web.Controllers
{
    [RoutePrefix("api/Macro")]
    public class MacroController : BaseController
    {
        /// <summary>
        /// 宏观列表数据
        /// </summary>
        /// <param name="areacode"></param>
        /// <param name="orgGroup"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        [Route("CIA")]
        public JsonResult CIA(string areacode, string orgGroup, DateTime? date)
        {
            #region 公共方法
            ReportCIA report = new ReportCIA();
            DateTime today;
            if (!date.HasValue)
            {
                // This lookup runs before any parameter is added to report. Only the first row's
                // BUSINESS_DATE is used, and the current clock time is the fallback when no row
                // comes back.
                var todate = report.Query<CIABusinessDate>("cia_business_date");
                if (todate.Count > 0)
                {
                    today = todate[0].BUSINESS_DATE.Value;
                }
                else
                {
                    today = System.DateTime.Now;
                }
            }
            else
            {
                today = date.Value;
            }
            #endregion

            #region 查询具体列表参数
            // An empty or null area or group is replaced with a fixed literal, so the query always
            // receives a value rather than an empty string.
            report.Add(new Parameter(":p_area_code", string.IsNullOrEmpty(areacode) ? "全部" : areacode));
            report.Add(new Parameter(":p_org_group", string.IsNullOrEmpty(orgGroup) ? "区域全部" : orgGroup));
            report.Add(new Parameter(":p_date", today.ToString("yyyy-MM-dd")));
            #endregion
            CIA cia = new CIA();
            cia.BusInst = report.Query<CIABusInst>("cia_bus_inst").ToItem(today);
            cia.BusInvest = report.Query<CIABusInvest>("cia_bus_invest").ToItem(today);
            cia.SevQuty = report.Query<CIASevQuty>("cia_sve_quty").ToItem(today);
            cia.CapInvest = report.Query<CIACapInvest>("cia_cap_invest").ToItem(today);
            // Income rows are queried once and feed two outputs: the income item and the
            // passenger-flow item.
            var busIncome = report.Query<CIABusIncome>("cia_bus_income");
            cia.BusIncome = busIncome.ToItem(today);
            cia.PsgFlow = busIncome.ToPsgFlowItem(today);

            return Json(cia);
        }
    }
}
