/*
 * Serves the business-data lookup endpoints under api/BusinessData as JSON. These cover dropdown
 * option lists and filtered listings of enterprises, staff, routes, buses, sites, stations, plans,
 * arrival and departure records, route statistics and dispatch records. Each action builds a new
 * report object and adds Parameter entries, each pairing a bind name and value with a SQL
 * condition fragment that names it, then calls Query for typed rows. Listing actions also pass the
 * page number and size as parameters with empty condition text, then wrap the rows with
 * ToPaginable using the same two values. Some actions reshape rows after the query by sorting,
 * splitting route segments into outbound and return legs, merging station rows, or computing
 * totals.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Com.DortaLio.Bus.Domain.Reports;
using Com.DortaLio.Bus.Models;
using Com.DortaLio.Bus.Common;
using Com.DortaLio.Bus.Domain;
using System.Linq;
using Com.DortaLio.Bus.Models.Busiquery;
namespace Com.DortaLio.Bus.Web.Controllers
{
    /// <summary>
    /// Attribute routing prefix: every Route below is relative to it, so Options answers at
    /// api/BusinessData/Options.
    /// </summary>
    [RoutePrefix("api/BusinessData")]
    public class BusinessDataController : BaseController
    {
        /// <summary>
        /// Maps the requested type to a query key and a row type, and most keys are passed to Query
        /// unchanged and read as Option rows. An unknown or null type falls to default and throws
        /// ArgumentException instead of returning an empty list.
        /// </summary>
        [Route("Options")]
        public JsonResult Options(string type)
        {
            // One report instance serves whichever case is chosen, and the year case never touches
            // it.
            ReportOptionData report = new ReportOptionData();

            switch (type)
            {
                case "option-route":
                    return Json(report.Query<Option>("option-route"));
                case "option-area":
                    return Json(report.Query<Option>("option-area"));
                case "option-organization":
                    // Organization options are read as OrgOption instead of Option, so this list
                    // carries whatever fields that type declares.
                    return Json(report.Query<OrgOption>("option-organization"));
                case "option-routegrade":
                    return Json(report.Query<Option>("option-routegrade"));
                case "option-position":
                    return Json(report.Query<Option>("option-position"));
                case "option-gender":
                    return Json(report.Query<Option>("option-gender"));
                case "option-routetype":
                    return Json(report.Query<Option>("option-routetype"));
                case "option-busstatus":
                    return Json(report.Query<Option>("option-busstatus"));
                case "option-querymonth":
                    return Json(report.Query<Option>("option-querymonth"));
                case "option-planname":
                    return Json(report.Query<Option>("option-planname"));
                case "option-poptype":
                    return Json(report.Query<Option>("option-poptype"));
                case "option-sitetype":
                    return Json(report.Query<Option>("option-sitetype"));
                case "option-time-section":
                    return Json(report.Query<Option>("option-time-section"));
                case "option-time-section-capa":
                    return Json(report.Query<Option>("option-time-section-capa"));
                case "option-time-section-avg-interval":
                    return Json(report.Query<Option>("option-time-section-avg-interval"));
                case "option-dire-section-avg-interval":
                    return Json(report.Query<Option>("option-dire-section-avg-interval"));
                case "option-sitetype-sitedata":
                    return Json(report.Query<Option>("option-sitetype-sitedata"));
                case "option-year":
                    // The year list comes from the server clock, not from the database.
                    int currentYear = DateTime.Now.Year;
                    int years = 10;
                    // Enumerable.Range(start, count) with start at the current year minus 10 and
                    // count 11 yields eleven consecutive years ending at the current one. With
                    // current year Y the list runs Y-10, Y-9, up to Y, oldest first, and each
                    // entry uses the year text as both name and value.
                    List<Option> models = Enumerable.Range(currentYear - years, years + 1).Select(i => new Option
                    {
                        CodeName = i.ToString(),
                        CodeValue = i.ToString()
                    }).ToList();
                    return Json(models);
                case "option-depinterval-route":
                    // This case reuses the option-route query key but maps the rows to
                    // DepintervalRouteOption, so the same route list comes back shaped as a
                    // different type.
                    return Json(report.Query<DepintervalRouteOption>("option-route"));
                case "option-busoil":
                    return Json(report.Query<Option>("option-busoil"));
                default:
                    throw new ArgumentException("Invalid Option type.");
            }
        }
        [Route("EnterpriseData")]
        public JsonResult EnterpriseData(string areaCode, string organizationId)
        {
            // With neither filter supplied no parameters are added, and Query runs with no
            // condition fragments.
            ReportEnterpriseData report = new ReportEnterpriseData();
            if (!areaCode.IsNullOrEmpty()) report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code", ParamType.STRING));
            // The same bind name appears twice in the condition, so one value matches enterprises
            // whose parent is that organization as well as the organization itself.
            if (!organizationId.IsNullOrEmpty()) report.Add(new Parameter(":p_org_id", organizationId, "parent_org_id = :p_org_id or org_id = :p_org_id", ParamType.STRING));

            List<EnterpriseData> model = report.Query<EnterpriseData>();
            return Json(model);
        }
        [Route("StaffData")]
        public JsonResult StaffData(string orgName, string areaCode, string staffName, string staffID,string staffPosition, string gender, int currentPage = 1, int pageSize = 12)
        {
            ReportStaffData report = new ReportStaffData();
            //查询员工信息员工总数 
            if (!string.IsNullOrEmpty(orgName))
            {
                // orgName is compared with PARENT_ORG_ID, so callers send an organization id here,
                // not a display name.
                report.Add(new Parameter(":orgName", orgName, "PARENT_ORG_ID = :orgName", ParamType.STRING));
            }
            if (!string.IsNullOrEmpty(areaCode))
            {
                report.Add(new Parameter(":areaCode", areaCode, "AREA_CODE = :areaCode", ParamType.STRING));

            }
            if (!string.IsNullOrEmpty(staffName))
            {
                // Name and ID are wrapped in % on both sides, so LIKE matches anywhere in the
                // column. For example, staffName "Li" matches any employee name that contains
                // "Li".
                report.Add(new Parameter(":staffName", String.Format("%{0}%", staffName), "EMP_NAME like :staffName", ParamType.STRING));

            }

            if (!string.IsNullOrEmpty(staffID))
            {
                report.Add(new Parameter(":staffID", String.Format("%{0}%", staffID), "EMP_ID like :staffID", ParamType.STRING));

            }
            
            if (!string.IsNullOrEmpty(staffPosition))
            {
                // Position and gender are exact string comparisons against the values sent by the
                // caller.
                report.Add(new Parameter(":staffPosition", staffPosition, "POSITION_TYPE = :staffPosition", ParamType.STRING));
            }
            if (!string.IsNullOrEmpty(gender))
            {
                report.Add(new Parameter(":gender", gender, "sex = :gender", ParamType.STRING));
            }

            // The page values are always added, even with no filters, and carry empty condition
            // text unlike the filters above. The same two numbers go to ToPaginable below, so the
            // page requested from the report and the page described in the response agree.
            report.Add(new Parameter(":p_current_page", currentPage, "", ParamType.INT));
            report.Add(new Parameter(":p_page_size", pageSize, "", ParamType.INT));
            var models = report.Query<StaffData>();
            return Json(models.ToPaginable(currentPage, pageSize));
        }
        [Route("RouteData")]
        public JsonResult RouteList(string areaCode, string organizationId, string routeType, string routeGrade, string routeName, string isActive, string isEndWithAlphabet, string isSuburban, int currentPage = 1,
            int pageSize = 12)
        {
            ReportRouteData report = new ReportRouteData();
            if (!areaCode.IsNullOrEmpty()) report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code", ParamType.STRING));
            if (!organizationId.IsNullOrEmpty()) report.Add(new Parameter(":p_org_id", organizationId, "parent_org_id = :p_org_id", ParamType.STRING));
            if (!routeType.IsNullOrEmpty()) report.Add(new Parameter(":p_route_type", routeType, "route_type = :p_route_type", ParamType.STRING));
            if (!routeGrade.IsNullOrEmpty()) report.Add(new Parameter(":p_route_grade", routeGrade, "route_grade = :p_route_grade", ParamType.STRING));

            // Only a trailing % is appended, which makes this a prefix match. For example, "10"
            // finds "10", "101" and "10A" but not "110".
            if (!routeName.IsNullOrEmpty()) report.Add(new Parameter(":p_route_name", string.Format("{0}%", routeName), "route_name like :p_route_name", ParamType.STRING));
            // The three flag filters are compared as strings exactly as the caller sends them, and
            // no conversion to bool happens here.
            if (!isActive.IsNullOrEmpty()) report.Add(new Parameter(":p_is_active", isActive, "isactive = :p_is_active", ParamType.STRING));
            if (!isEndWithAlphabet.IsNullOrEmpty()) report.Add(new Parameter(":p_is_end_with_alphabet", isEndWithAlphabet, "is_end_with_alphabet = :p_is_end_with_alphabet", ParamType.STRING));
            if (!isSuburban.IsNullOrEmpty()) report.Add(new Parameter(":p_is_suburban", isSuburban, "is_suburban = :p_is_suburban", ParamType.STRING));
            report.Add(new Parameter(":p_current_page", currentPage, "", ParamType.INT));
            report.Add(new Parameter(":p_page_size", pageSize, "", ParamType.INT));
            var models = report.Query<RouteData>();
            return Json(models.ToPaginable(currentPage, pageSize));
        }
        [Route("RouteData/{routeId}/TerminalStations")]
        public JsonResult GetTerminalStations(string routeId)
        {
            ReportRouteData report = new ReportRouteData();
            if (!routeId.IsNullOrEmpty()) report.Add(new Parameter(":p_route_id", routeId, "route_id = :p_route_id", ParamType.STRING));
            // Runs the named route-terminalstation query on the route report instead of its
            // default query. The rows are then ordered by SN in memory.
            var models = report.Query<RouteTerminalStation>("route-terminalstation");
            //首末站
            models = models.OrderBy(r => r.SN).ToList();
            return Json(models);
        }
        [Route("RouteData/{routeId}/BusInfo")]
        public JsonResult GetBusInfo(string routeId)
        {
            ReportBusInfo report = new ReportBusInfo();
            if (!routeId.IsNullOrEmpty()) report.Add(new Parameter(":p_route_id", routeId, "route_id = :p_route_id", ParamType.STRING));
            // Uses the bus report's default query, filtered to the route from the URL.
            var models = report.Query<BusInfo>();
            // OrderBy is stable, so rows sharing a RouteId keep the order Query returned them in.
            models = models.OrderBy(r => r.RouteId).ToList();
            return Json(models);
        }
        [Route("RouteData/{routeId}/Stations")]
        public JsonResult GetStations(string routeId)
        {
            ReportRouteData report = new ReportRouteData();
            // The route id from the URL is compared with sub_route_name here, not with a route_id
            // column as in the sibling actions.
            if (!routeId.IsNullOrEmpty()) report.Add(new Parameter(":p_route_id", routeId, "sub_route_name = :p_route_id", ParamType.STRING));
            // Segments are grouped by SegmentName, and each group becomes one entry holding the
            // group key plus its Front and Back station lists.
            var models = report.Query<RouteSegment>("route-segment").GroupBy(segment => segment.SegmentName).Select(group =>
            {
                // The first segment whose StationType equals the literal in the code marks the
                // turning point. Groups without such a segment get no return leg.
                var turningPoint = group.FirstOrDefault(segment => segment.StationType == "返回站");
                // Front holds the segments before the turning point in ascending SingleSerialId,
                // and with no turning point the null test lets every segment through. Serial ids
                // are converted with Convert.ToInt32 before comparing and sorting, so the order is
                // numeric: "10" comes after "9", not after "1".
                var frontSegment = from segment in @group
                                   where turningPoint == null || Convert.ToInt32(segment.SingleSerialId) < Convert.ToInt32(turningPoint.SingleSerialId)
                                   orderby Convert.ToInt32(segment.SingleSerialId)
                                   select segment;
                // Back holds the turning point and everything after it in descending order, so it
                // lists the return leg from the far end toward the turning station. For example,
                // serials 1 to 6 with the turning point at 4 give Front 1, 2, 3 and Back 6, 5, 4.
                var backSegment = from segment in @group
                                  where turningPoint != null && Convert.ToInt32(segment.SingleSerialId) >= Convert.ToInt32(turningPoint.SingleSerialId)
                                  orderby Convert.ToInt32(segment.SingleSerialId) descending
                                  select segment;
                // Each group serializes as {Key, Value: {Front, Back}}. Back is null when no
                // turning point was found, not an empty list.
                return new
                {
                    Key = group.Key,
                    Value = new
                    {
                        Front = frontSegment,
                        Back = turningPoint != null ? backSegment : null
                    }
                };
            });
            // GroupBy and Select are deferred LINQ, so the grouping and the Convert calls run
            // while Json serializes the result.
            return Json(models);
        }
        [Route("RouteData/{routeId}/Conductors")]
        public JsonResult GetConductors(string routeId)
        {
            ReportStaffData report = new ReportStaffData();
            if (!routeId.IsNullOrEmpty()) report.Add(new Parameter(":p_route_id", routeId, "ROUTE_ID = :p_route_id", ParamType.STRING));
            // Reuses the staff report filtered on ROUTE_ID with no paging parameters, so every
            // matching staff row comes back in one response.
            var models = report.Query<StaffData>();
           
            models = models.OrderBy(r => r.RouteID).ToList();
            return Json(models);
        }
        [Route("RouteData/{routeId}/PeakInfo")]
        public JsonResult GetPeakInfo(string routeId)
        {
            ReportRouteData report = new ReportRouteData();
            if (!routeId.IsNullOrEmpty()) report.Add(new Parameter(":p_route_id", routeId, "route_id = :p_route_id", ParamType.STRING));
            // Named route-peakinfo query on the route report; the in-memory sort below is stable
            // and keeps query order within one RouteId.
            var models = report.Query<PeakValley>("route-peakinfo");
            //高峰线路
            models = models.OrderBy(r => r.RouteId).ToList();
            return Json(models);
        }
        [Route("RouteData/{routeId}/SpeedLimit")]
        public JsonResult GetSpeedLimit(string routeId)
        {
            ReportRouteData report = new ReportRouteData();
            if (!routeId.IsNullOrEmpty()) report.Add(new Parameter(":p_route_id", routeId, "route_id = :p_route_id", ParamType.STRING));
            // Named route-speedlimit query, handled the same way as the peak info above.
            var models = report.Query<SpeedLimit>("route-speedlimit");
            //限速
            models = models.OrderBy(r => r.RouteId).ToList();
            return Json(models);
        }
        [Route("BusData")]
        public JsonResult BusList(string areaCode, string organizationId,   string routeName, string isActive, string license, string vin, string busstatus, string busoil, DateTime? usedate, int currentPage = 1,
            int pageSize = 14)
        {
            // Bus listing with a default page size of 14, unlike the 12 used by most other
            // listings.
            ReportBusInfo report = new ReportBusInfo();
            if (!areaCode.IsNullOrEmpty()) report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code", ParamType.STRING));
            if (!organizationId.IsNullOrEmpty()) report.Add(new Parameter(":p_org_id", organizationId, "parent_org_id = :p_org_id", ParamType.STRING));

            // routeName gets no wildcards and is compared with route_id, so LIKE matches only the
            // exact text unless the caller includes % or _ in it.
            if (!routeName.IsNullOrEmpty()) report.Add(new Parameter(":p_route_name", routeName, "route_id like :p_route_name", ParamType.STRING));
            if (!isActive.IsNullOrEmpty()) report.Add(new Parameter(":p_is_active", isActive, "is_active = :p_is_active", ParamType.STRING));
            // License and VIN are substring matches against card_id and bus_self_id.
            if (!license.IsNullOrEmpty()) report.Add(new Parameter(":p_license", string.Format("%{0}%", license), "card_id like :p_license", ParamType.STRING));
            if (!vin.IsNullOrEmpty()) report.Add(new Parameter(":p_vin", string.Format("%{0}%", vin), "bus_self_id like :p_vin", ParamType.STRING));
            if (!busstatus.IsNullOrEmpty()) report.Add(new Parameter(":p_bus_status", busstatus, "bus_status = :p_bus_status", ParamType.STRING));
            if (!busoil.IsNullOrEmpty()) report.Add(new Parameter(":p_bus_oil", busoil, "oil_type= :p_bus_oil", ParamType.STRING));
            // The nullable usedate is passed as a DateTime value with ParamType.STRING and
            // compared with use_date by equality. It is added only when a value was bound.
            if(usedate!=null)  report.Add(new Parameter(":p_bus_usedate", usedate, "use_date= :p_bus_usedate", ParamType.STRING));
            report.Add(new Parameter(":p_current_page", currentPage, "", ParamType.INT));
            report.Add(new Parameter(":p_page_size", pageSize, "", ParamType.INT));
            var models = report.Query<BusInfo>();
            return Json(models.ToPaginable(currentPage, pageSize));
        }
        [Route("BusData/{busId}/BusInfo")]
        public JsonResult GetBusDetail( string busId)
        {
            ReportBusInfo report = new ReportBusInfo();
            if (!busId.IsNullOrEmpty()) report.Add(new Parameter(":p_bus_id", busId, "bus_id = :p_bus_id", ParamType.STRING));
            var models = report.Query<BusInfo>();
            // A detail lookup takes the first matching row. When nothing matches, FirstOrDefault
            // yields null and the response body is JSON null.
            var model = models.FirstOrDefault();
            return Json(model);
        }
        [Route("SiteData")]
        public JsonResult SiteData(string areaCode, string routeName, string siteType, string siteName, int currentPage = 1, int pageSize = 12)
        {
            ReportSiteData report = new ReportSiteData();
            if (!areaCode.IsNullOrEmpty()) report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code", ParamType.STRING));
            // route_name holds several route names in one string, joined by the separators 、 or ，
            // and possibly followed by the 共 marker. The condition matches the name only where the
            // string start, a separator or 共 sits directly beside it. For example, "12" matches
            // "12、15" and "8，12、15" but not "112、15".
            if (!routeName.IsNullOrEmpty())
            {
                report.Add(new Parameter(":p_route_id1", routeName,
                    "(route_name like :p_route_id1 || '共%'"
                    + " or route_name like '%、' || :p_route_id2 || '、%'"
                    + " or route_name like '%，' || :p_route_id3 || '，%'"
                    + " or route_name like :p_route_id4 || '、%'"
                    + " or route_name like :p_route_id5 || '，%'"
                    + " or route_name like '%，' || :p_route_id6 || '、%'"
                    + " or route_name like '%、' || :p_route_id7 || '，%'"
                    + " or route_name like '%，' || :p_route_id8 || '共%'"
                    + " or route_name like '%、' || :p_route_id9 || '共%')", ParamType.STRING));
                // The condition above names nine bind variables, so each one gets its own entry
                // with the same value. These eight carry empty condition text because the first
                // entry already holds the whole clause.
                report.Add(new Parameter(":p_route_id2", routeName, "", ParamType.STRING));
                report.Add(new Parameter(":p_route_id3", routeName, "", ParamType.STRING));
                report.Add(new Parameter(":p_route_id4", routeName, "", ParamType.STRING));
                report.Add(new Parameter(":p_route_id5", routeName, "", ParamType.STRING));
                report.Add(new Parameter(":p_route_id6", routeName, "", ParamType.STRING));
                report.Add(new Parameter(":p_route_id7", routeName, "", ParamType.STRING));
                report.Add(new Parameter(":p_route_id8", routeName, "", ParamType.STRING));
                report.Add(new Parameter(":p_route_id9", routeName, "", ParamType.STRING));
            }
            if (!siteType.IsNullOrEmpty()) report.Add(new Parameter(":p_site_type", siteType, "site_type = :p_site_type", ParamType.STRING));
            // Substring match built in SQL by concatenating % around the bound value, unlike the
            // other actions that format the % into the value in C#.
            if (!siteName.IsNullOrEmpty()) report.Add(new Parameter(":p_site_name", siteName, "site_name like '%' || :p_site_name || '%'", ParamType.STRING));
            report.Add(new Parameter(":p_current_page", currentPage, "", ParamType.INT));
            report.Add(new Parameter(":p_page_size", pageSize, "", ParamType.INT));
            var models = report.Query<SiteData>();
            return Json(models.ToPaginable(currentPage, pageSize));
        }
        [Route("StationData")]
        public JsonResult StationData(string orgName, string areaCode, string stationName,string routeName, int currentPage = 1, int pageSize = 12)
        {
            ReportStationData report = new ReportStationData();
            if (!areaCode.IsNullOrEmpty()) report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code", ParamType.STRING));
            // orgName is compared with org_ID, so callers send an organization id here.
            if (!orgName.IsNullOrEmpty()) report.Add(new Parameter(":p_organization_id", orgName, "org_ID = :p_organization_id", ParamType.STRING));
            if (!String.IsNullOrEmpty(routeName))
            {
                // The subquery selects stations that have a row in RPT_BUSIQUERY_STATION whose
                // ROUTES equals the given name. Because the outer filter is on STATION_ID, rows
                // for other routes of such a station pass too and are merged into Routes below.
                report.Add(new Parameter(":p_routes", routeName, "STATION_ID in (SELECT STATION_ID FROM RPT_BUSIQUERY_STATION WHERE ROUTES = :p_routes)", ParamType.STRING));
            }
            if (!stationName.IsNullOrEmpty()) report.Add(new Parameter(":p_station_name", stationName, "station_name like '%' || :p_station_name || '%'", ParamType.STRING));
            report.Add(new Parameter(":p_current_page", currentPage, "", ParamType.INT));
            report.Add(new Parameter(":p_page_size", pageSize, "", ParamType.INT));
            // Query can return several rows for one station, and the loop below merges them into
            // one StationData per StationID.
            var models = report.Query<StationData>();
            // Distinct keeps each id once, and Sequence numbers start at 1 and follow the order
            // these ids are enumerated.
            IEnumerable<string> stationIDs = models.Select(m => m.StationID).Distinct();
            List<StationData> list = new List<StationData>();
            int sequence = 1;
            foreach (string stationID in stationIDs)
            {
                // The entry is added to the list before it is filled, and since it is the same
                // object the assignments below still appear in the list.
                var stationData = new StationData(); list.Add(stationData);
                stationData.StationID = stationID;
                stationData.Sequence = sequence++;
                var tmp = 0;
                foreach (var item in models.Where(m => m.StationID == stationID))
                {
                    if (tmp == 0)
                    {
                        stationData.AreaCode = item.AreaCode;
                        stationData.ElectronicBoard = item.ElectronicBoard;
                        stationData.HarborShaped = item.HarborShaped;
                        stationData.Latitude = item.Latitude;
                        stationData.Length = item.Length;
                        stationData.Longitude = item.Longitude;
                        stationData.Shelter = item.Shelter;
                        stationData.StationName = item.StationName;
                        stationData.TotalItems = item.TotalItems;
                    }
                    // Routes starts as null, and concatenating null with a string gives the
                    // string. For example, rows with routes "1" and "5" build "1,5,".
                    stationData.Routes = stationData.Routes + item.Routes + ",";
                }
                // Drops the trailing comma, so "1,5," becomes "1,5". Every station id comes from
                // at least one row, so at least one comma was appended and the string is never
                // empty here.
                stationData.Routes = stationData.Routes.Substring(0, stationData.Routes.Length - 1);
            }
            // Paging runs on the merged list, so pageSize counts stations rather than raw rows,
            // and the query also received the page parameters above.
            return Json(list.ToPaginable(currentPage, pageSize));
        }
        [Route("PlanData")]
        public JsonResult PlanData(string organizationId, string routeName, string planName, string startTime, string endTime, int currentPage = 1, int pageSize = 10)
        {
            ReportPlanData report = new ReportPlanData();
            if (!organizationId.IsNullOrEmpty()) report.Add(new Parameter(":p_org_id", organizationId, "parent_org_id = :p_org_id", ParamType.STRING));

            // Route is a substring match against route_id, while plan name must match exactly.
            if (!routeName.IsNullOrEmpty()) report.Add(new Parameter(":p_route_name", string.Format("%{0}%", routeName), "route_id like :p_route_name", ParamType.STRING));
            if (!planName.IsNullOrEmpty()) report.Add(new Parameter(":p_plan_name", planName, "plan_name = :p_plan_name", ParamType.STRING));

            // Start and end bounds are added on every call, and their condition text compares
            // start_time and end_time with >= and <=.
            report.Add(new Parameter(":p_start_time", startTime, "start_time >= :p_start_time", ParamType.STRING));
            report.Add(new Parameter(":p_end_time", endTime, "end_time <= :p_end_time", ParamType.STRING));

            report.Add(new Parameter(":p_current_page", currentPage, "", ParamType.INT));
            report.Add(new Parameter(":p_page_size", pageSize, "", ParamType.INT));
            var models = report.Query<PlanData>();
            return Json(models.ToPaginable(currentPage, pageSize));
        }
        [Route("Arrlft")]
        public JsonResult Arrlft(string areaCode, DateTime searchdate, string routename,
              string busselfcard, string buscard, string site, string arrlf, string isman, string isapp, string organizationId, int currentPage = 1, int pageSize = 10)
        {
            ReportArrlftData report = new ReportArrlftData();
            if (!areaCode.IsNullOrEmpty()) report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE =:p_area_code ", ParamType.STRING));
            if (!organizationId.IsNullOrEmpty()) report.Add(new Parameter(":p_org_id", organizationId, " ORG_GROUP_ID = :p_org_id", ParamType.STRING));
            // Dropping the time part binds the search date at midnight, so RUN_DATE is compared
            // with a day value that carries no time of day.
            searchdate = searchdate.Date;
            report.Add(new Parameter(":p_search_date", searchdate, "RUN_DATE=:p_search_date", ParamType.STRING));
            // The route name is compared with ROUTE_ID by equality, not with LIKE.
            if (!routename.IsNullOrEmpty()) report.Add(new Parameter(":p_routesm_date", routename, "ROUTE_ID=:p_routesm_date", ParamType.STRING));
           
            // Self id, plate and station name are substring matches, and the three flags after
            // them are exact comparisons.
            if (!busselfcard.IsNullOrEmpty()) report.Add(new Parameter(":p_car_length", string.Format("%{0}%", busselfcard), "BUS_SELF_ID like :p_car_length", ParamType.STRING));
            if (!buscard.IsNullOrEmpty()) report.Add(new Parameter(":p_car_card", string.Format("%{0}%", buscard), "BUS_CARD like :p_car_card", ParamType.STRING));
            if (!site.IsNullOrEmpty()) report.Add(new Parameter(":p_car_site", string.Format("%{0}%", site), "STATION_NAME like :p_car_site", ParamType.STRING));
            if (!arrlf.IsNullOrEmpty()) report.Add(new Parameter(":p_car_arrlf", arrlf, "ARRLFT_FLAG=:p_car_arrlf", ParamType.STRING));
            if (!isman.IsNullOrEmpty()) report.Add(new Parameter(":p_car_isman", isman, "ISMANULOPT = :p_car_isman", ParamType.STRING));
            if (!isapp.IsNullOrEmpty()) report.Add(new Parameter(":p_car_isapp", isapp, "ISAPPEND=:p_car_isapp", ParamType.STRING));
            report.Add(new Parameter(":p_current_page", currentPage, "", ParamType.INT));
            report.Add(new Parameter(":p_page_size", pageSize, "", ParamType.INT));
            var models = report.Query<Arrlftdata>();
            return Json(models.ToPaginable(currentPage, pageSize));
        }
        [Route("RouteInfo")]
        public JsonResult RouteInfo(string areaCode, DateTime startdate, DateTime enddate,
               string routename, string organizationId, int currentPage = 1, int pageSize = 12)
        {

            // Builds the paged rows from this report, and a second report below repeats the same
            // filters without paging to compute totals.
            ReportRouteInfo report = new ReportRouteInfo();
            if (!areaCode.IsNullOrEmpty()) report.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE =:p_area_code ", ParamType.STRING));
            if (!organizationId.IsNullOrEmpty()) report.Add(new Parameter(":p_org_id", organizationId, " ORG_GROUP_ID = :p_org_id", ParamType.STRING));
            // Both bounds are truncated to midnight before binding and are reused by the totals
            // report and the day count.
            startdate = startdate.Date;
            enddate = enddate.Date;
            report.Add(new Parameter(":p_start_date", startdate, "OP_DATE>=:p_start_date", ParamType.STRING));
            report.Add(new Parameter(":p_end_date", enddate, "OP_DATE<=:p_end_date", ParamType.STRING));
            if (!routename.IsNullOrEmpty()) report.Add(new Parameter(":p_route_date", routename, "ROUTE_ID=:p_route_date", ParamType.STRING));
            
            report.Add(new Parameter(":p_current_page", currentPage, "", ParamType.INT));
            report.Add(new Parameter(":p_page_size", pageSize, "", ParamType.INT));
            // Rows are sorted by routename and then searchdate in memory before ToPaginable slices
            // them.
            var models = report.Query<RouteInfo>().OrderBy(i => i.routename).ThenBy(i => i.searchdate).ToList();
            //两个方法查询的record不一致，为了得到totaldata，修改了查询方法
            ReportRouteInfo totalReport = new ReportRouteInfo();
          
            if (!areaCode.IsNullOrEmpty()) totalReport.Add(new Parameter(":p_area_code", areaCode, "AREA_CODE =:p_area_code ", ParamType.STRING));
            if (!organizationId.IsNullOrEmpty()) totalReport.Add(new Parameter(":p_org_id", organizationId, " ORG_GROUP_ID = :p_org_id", ParamType.STRING));
            totalReport.Add(new Parameter(":p_start_date", startdate, "OP_DATE>=:p_start_date", ParamType.STRING));
            totalReport.Add(new Parameter(":p_end_date", enddate, "OP_DATE<=:p_end_date", ParamType.STRING));
            if (!routename.IsNullOrEmpty()) totalReport.Add(new Parameter(":p_route_date", routename, "ROUTE_ID=:p_route_date", ParamType.STRING));
           
            var allmodels = totalReport.Query<RouteInfo>();
            List<RouteInfo> total = new List<RouteInfo>();
            // Inclusive day count: a start on the 1st and an end on the 3rd of a month give 2 days
            // of difference plus 1, so 3.
            int days = (enddate - startdate).Days + 1;
            RouteInfo totalData = new RouteInfo();
            totalData.TotalSumOpmile = allmodels.Sum(o => o.opmile);
            // Averages divide the full sums by the day count and round to two places. For example,
            // a summed mileage of 300 over 3 days gives an average of 100.
            totalData.TotalAverageOpmile = Math.Round( allmodels.Sum(o => o.opmile) / days , 2);
            totalData.TotalSumPassflows = allmodels.Sum(o => o.passflows);
            totalData.TotalAveragePassflows = Math.Round(allmodels.Sum(o => o.passflows) / days , 2);
            // Totals go out as a one-element list in the Total property, beside the paged rows in
            // Models.
            total.Add(totalData);
            return Json(new { Models = models.ToPaginable(currentPage, pageSize), Total = total });

        }
        [Route("DispatchData")]
        public JsonResult DispatchList(string areaCode, string organizationId, string routeName,
            DateTime queryDate, DateTime? queryTimeFrom, DateTime? queryTimeTo, int currentPage = 1, int pageSize = 15)
        {
            ReportDispatchData report = new ReportDispatchData();

            if (!areaCode.IsNullOrEmpty()) report.Add(new Parameter(":p_area_code", areaCode, "area_code = :p_area_code", ParamType.STRING));
            if (!organizationId.IsNullOrEmpty()) report.Add(new Parameter(":p_org_id", organizationId, "org_group_id = :p_org_id", ParamType.STRING));
            // routeName is passed without wildcards, so LIKE on route_id matches only the exact
            // text unless the caller adds % or _.
            if (!routeName.IsNullOrEmpty()) report.Add(new Parameter(":p_route_name", routeName, "route_id like :p_route_name", ParamType.STRING));

            // Only the hour, minute and second of queryTimeFrom and queryTimeTo are kept, moved
            // onto queryDate's calendar day. For example, a from value of 07:30 gives a lower
            // bound of 07:30:00 on the query day. Missing bounds default to 00:00:00 and 23:59:00.
            if (queryTimeFrom == null) queryTimeFrom = new DateTime(queryDate.Year, queryDate.Month, queryDate.Day, 0, 0, 0);
            else queryTimeFrom = new DateTime(queryDate.Year, queryDate.Month, queryDate.Day, queryTimeFrom.Value.Hour, queryTimeFrom.Value.Minute, queryTimeFrom.Value.Second);

            if (queryTimeTo == null) queryTimeTo = new DateTime(queryDate.Year, queryDate.Month, queryDate.Day, 23, 59, 0);
            else queryTimeTo = new DateTime(queryDate.Year, queryDate.Month, queryDate.Day, queryTimeTo.Value.Hour, queryTimeTo.Value.Minute, queryTimeTo.Value.Second);

            // queryDate is truncated only after the window is built, and the window used just its
            // year, month and day anyway.
            queryDate = queryDate.Date;
            report.Add(new Parameter(":p_query_date", queryDate, "run_date = :p_query_date", ParamType.STRING));

            report.Add(new Parameter(":p_query_time_from", queryTimeFrom, "actual_leavetime >= :p_query_time_from", ParamType.STRING));
            report.Add(new Parameter(":p_query_time_to", queryTimeTo, "actual_leavetime <= :p_query_time_to", ParamType.STRING));

            report.Add(new Parameter(":p_current_page", currentPage, "", ParamType.INT));
            report.Add(new Parameter(":p_page_size", pageSize, "", ParamType.INT));

            // Rows are ordered by route, then shift type, then actual leave time before
            // ToPaginable slices them.
            var models = report.Query<DispatchData>().OrderBy(m => m.RouteID).ThenBy(m => m.ShiftType).ThenBy(m => m.ActualLeaveTime).ToList();
            return Json(models.ToPaginable(currentPage, pageSize));
        }
        [Route("SeachStationData")]
        public JsonResult SeachStationData(string  searchchar)
        {
            ReportStationData report = new ReportStationData();
            if (!string.IsNullOrEmpty(searchchar))
            {
                // searchchar gets no added wildcards, so a partial match needs % from the caller.
                // With no search text and no paging, every station row is returned.
                report.Add(new Parameter(":searchchar", searchchar, "STATION_NAME like :searchchar", ParamType.STRING));
            }
            var models = report.Query<StationData>();
            return Json(models);
        }
    }
}
