/*
 * Exercises the operational listings of BusinessDataController (buses, sites, stations, plans,
 * arrivals, route totals and dispatches) against rows reseeded before each fact. Most actions
 * answer a page object: TotalItems counts every matching row, while Items holds only the requested
 * page, and several facts check both. Dates are passed as DateTime, and the expected results show
 * that some actions use only the day and others only the time of day.
 */
using Com.DortaLio.Bus.Web.Controllers;
using System;
using Xunit;

namespace Com.DortaLio.Bus.Tests
{
    public class BusinessOperationTests
    {
        /// <summary>
        /// Beside the matching rows, each table gets rows from other areas, routes or days, and
        /// times inserted out of order.
        /// </summary>
        public BusinessOperationTests()
        {
            Db.Exec(@"delete from rpt_bus; delete from rpt_site; delete from rpt_busiquery_station; delete from rpt_plan;
delete from rpt_arrlft; delete from rpt_routeinfo; delete from rpt_dispatch;
insert into rpt_bus (bus_id, card_id, bus_self_id, route_id, area_code, parent_org_id, is_active, bus_status, oil_type, use_date, seatcount) values
 ('B1', 'L-11', 'V1', 'R1', 'A1', 'G1', 'Y', 'S', 'E', '2020-01-01', 30), ('B2', 'L-12', 'V2', 'R1', 'A1', 'G1', 'Y', 'S', 'E', '2021-01-01', 31),
 ('B3', 'L-21', 'V3', 'R2', 'A1', 'G1', 'Y', 'S', 'E', '2020-01-01', 32), ('B4', 'L-13', 'V4', 'R1', 'A2', 'G2', 'Y', 'S', 'E', '2020-01-01', 33);
insert into rpt_site (site_id, site_name, site_type, area_code, route_name) values
 ('S1', 'North Yard', 'Y', 'A1', 'R5共1条'), ('S2', 'East Yard', 'Y', 'A1', 'R1、R5、R7共3条'), ('S3', 'West Yard', 'Y', 'A1', 'R15，R6共2条'),
 ('S4', 'South Yard', 'Y', 'A1', 'R5，R6共2条'), ('S5', 'Old Yard', 'N', 'A1', 'R5共1条');
insert into rpt_busiquery_station (station_id, station_name, routes, area_code, org_id, length) values
 ('T1', 'North Gate', 'R1', 'A1', 'G1', 30), ('T1', 'North Gate', 'R2', 'A1', 'G1', 30), ('T2', 'East Gate', 'R1', 'A1', 'G1', 40),
 ('T3', 'Market', 'R3', 'A1', 'G1', 50);
insert into rpt_plan (parent_org_id, route_id, plan_name, start_time, end_time, classnumber, trainnumber) values
 ('G1', 'R1', 'Winter', '06:00', '22:00', 1, 2.5), ('G1', 'R10', 'Winter', '06:30', '21:00', 2, 3),
 ('G1', 'R1', 'Winter', '05:00', '22:00', 3, 4), ('G1', 'R1', 'Summer', '06:00', '22:00', 4, 5);
insert into rpt_arrlft (run_date, area_code, org_group_id, route_id, bus_self_id, bus_card, station_name, arrlft_flag, actime) values
 ('2026-11-01', 'A1', 'G1', 'R1', 'V1', 'L-11', 'North Gate', 'A', '2026-11-01 07:00'),
 ('2026-11-01', 'A1', 'G1', 'R1', 'V1', 'L-11', 'East Gate', 'A', '2026-11-01 07:10'),
 ('2026-11-01', 'A1', 'G1', 'R1', 'V1', 'L-11', 'North Gate', 'L', '2026-11-01 07:01'),
 ('2026-11-02', 'A1', 'G1', 'R1', 'V1', 'L-11', 'North Gate', 'A', '2026-11-02 07:00');
insert into rpt_routeinfo (op_date, area_code, org_group_id, route_id, routename, opmile, passflows) values
 ('2026-11-02', 'A1', 'G1', 'R1', 'One', 100, 1000), ('2026-11-01', 'A1', 'G1', 'R1', 'One', 110, 1100),
 ('2026-11-01', 'A1', 'G1', 'R2', 'Two', 90, 900), ('2026-11-03', 'A1', 'G1', 'R1', 'One', 999, 9999);
insert into rpt_dispatch (run_date, area_code, org_group_id, route_id, shifttype, actual_leavetime, drivername) values
 ('2026-11-01', 'A1', '7', 'R1', 'F', '2026-11-01 06:00', 'Early'), ('2026-11-01', 'A1', '7', 'R1', 'F', '2026-11-01 09:00', 'Late'),
 ('2026-11-01', 'A1', '7', 'R1', 'E', '2026-11-01 08:00', 'Middle'), ('2026-11-02', 'A1', '7', 'R1', 'F', '2026-11-02 08:00', 'Tomorrow');");
        }

        [Fact]
        public void BusData_answers_a_page_of_the_matching_buses_and_BusInfo_one_bus()
        {
            // A1/G1/R1 holds B1 (L-11) and B2 (L-12), and both match the L-1 prefix; B3 is on R2
            // and B4 is in A2. Page size 1 gives a single item, while TotalItems stays 2.
            var page = Db.Json(new BusinessDataController().BusList("A1", "G1", "R1", "Y", "L-1", null, "S", "E", null, 1, 1));
            Assert.Equal(2, page["TotalItems"]);
            Assert.Single(page["Items"]);
            Assert.Equal("V1", page["Items"][0]["Vin"]);

            // All four VINs start with V. B2, the only bus with a 2021 use_date, is the one left
            // out of the three.
            var used = Db.Json(new BusinessDataController().BusList(null, null, null, null, null, "V", null, null, new DateTime(2020, 1, 1)));
            Assert.Equal(3, used["TotalItems"]);

            // GetBusDetail answers a single object rather than a list, so its fields are read
            // without an index.
            var bus = Db.Json(new BusinessDataController().GetBusDetail("B3"));
            Assert.Equal("L-21", bus["License"]);
            Assert.Equal(32, bus["SeatCount"]);
        }

        [Fact]
        public void SiteData_finds_a_route_within_the_route_lists()
        {
            // The route lists use different separators. S3 lists only R15 and R6, and S5 lists R5
            // but has site_type N, which leaves S1, S2 and S4.
            var page = Db.Json(new BusinessDataController().SiteData("A1", "R5", "Y", null));
            Assert.Equal(3, page["TotalItems"]);
            Assert.Equal(new object[] { "S1", "S2", "S4" }, new object[] { page["Items"][0]["site_id"], page["Items"][1]["site_id"], page["Items"][2]["site_id"] });

            // All five site names contain Yard, so page 2 of size 3 holds the remaining two.
            var named = Db.Json(new BusinessDataController().SiteData(null, "", null, "Yard", 2, 3));
            Assert.Equal(5, named["TotalItems"]);
            Assert.Equal(2, named["Items"].Length);
        }

        [Fact]
        public void StationData_joins_the_routes_of_each_station_and_SeachStationData_finds_stations_by_name()
        {
            // T1 has one row per route, and they merge into one item with its routes joined as
            // R1,R2. TotalItems 3 counts the rows before merging, while Items holds two stations.
            // Sequence numbers the items from 1.
            var page = Db.Json(new BusinessDataController().StationData("G1", "A1", "Gate", null));
            Assert.Equal(2, page["Items"].Length);
            Assert.Equal("T1", page["Items"][0]["StationID"]);
            Assert.Equal("R1,R2", page["Items"][0]["Routes"]);
            Assert.Equal(3, page["TotalItems"]);
            Assert.Equal(2, page["Items"][1]["Sequence"]);

            // Filtering on R2 selects T1, yet its Routes still lists both of its routes.
            var onR2 = Db.Json(new BusinessDataController().StationData(null, null, null, "R2"));
            Assert.Single(onR2["Items"]);
            Assert.Equal("R1,R2", onR2["Items"][0]["Routes"]);

            // The caller supplies the % wildcard. All three Gate rows come back without merging,
            // North Gate first.
            var found = Db.Json(new BusinessDataController().SeachStationData("%Gate"));
            Assert.Equal(3, found.Length);
            Assert.Equal("North Gate", found[0]["StationName"]);
        }

        [Fact]
        public void PlanData_answers_a_page_of_the_plans_within_the_times()
        {
            // Route R1 also matches R10. Of the Winter plans, the one starting at 05:00 falls
            // outside 06:00–22:00, so two remain, and TrainNumber keeps its fraction as 2.5.
            var page = Db.Json(new BusinessDataController().PlanData("G1", "R1", "Winter", "06:00", "22:00"));
            Assert.Equal(2, page["TotalItems"]);
            Assert.Equal("R1", page["Items"][0]["RouteId"]);
            Assert.Equal(2.5m, page["Items"][0]["TrainNumber"]);
            Assert.Equal("R10", page["Items"][1]["RouteId"]);
        }

        [Fact]
        public void Arrlft_answers_a_page_of_the_days_arrivals()
        {
            // Only 2026-11-01 rows count, and the 12:00 in the date is ignored. Of those rows,
            // only the North Gate arrival with flag A matches both North and A.
            var page = Db.Json(new BusinessDataController().Arrlft("A1", new DateTime(2026, 11, 1, 12, 0, 0), "R1", "V", "L-1", "North", "A", null, null, "G1"));
            Assert.Equal(1, page["TotalItems"]);
            Assert.Equal("North Gate", page["Items"][0]["stationname"]);

            // With an empty area and no filters, the three 11-01 rows come back. The L row at
            // 07:01 sits second, between the 07:00 and 07:10 arrivals, so rows follow actime
            // rather than insertion order.
            var all = Db.Json(new BusinessDataController().Arrlft("", new DateTime(2026, 11, 1), null, null, null, null, null, null, null, null, 1, 2));
            Assert.Equal(3, all["TotalItems"]);
            Assert.Equal("L", all["Items"][1]["arrlf"]);
        }

        [Fact]
        public void RouteInfo_answers_a_page_and_the_totals_of_all_matching_rows()
        {
            // Three rows fall between 11-01 and 11-02; the 11-03 row is out. Item 0 is the 11-01
            // R1 row with opmile 110. The totals cover all three rows, not just the page: opmile
            // 100 + 110 + 90 = 300, and passflows 1000 + 1100 + 900 = 3000 over two days gives
            // 1500.
            var result = Db.Json(new BusinessDataController().RouteInfo("A1", new DateTime(2026, 11, 1), new DateTime(2026, 11, 2), null, "G1", 1, 2));
            Assert.Equal(3, result["Models"]["TotalItems"]);
            Assert.Equal(2, result["Models"]["Items"].Length);
            Assert.Equal(110, result["Models"]["Items"][0]["opmile"]);
            Assert.Equal(300, result["Total"][0]["TotalSumOpmile"]);
            Assert.Equal(1500, result["Total"][0]["TotalAveragePassflows"]);
        }

        [Fact]
        public void DispatchData_answers_the_days_departures_within_the_time_range()
        {
            // Only the time of the end argument matters, since its date is 2000-01-01. The 06:00
            // and 08:00 departures on 11-01 qualify, while the 09:00 one and the 11-02 row do not.
            // OrgGroupId comes back as the number 7, though it is seeded as text.
            var page = Db.Json(new BusinessDataController().DispatchList("A1", "7", "R1", new DateTime(2026, 11, 1), null, new DateTime(2000, 1, 1, 8, 30, 0)));
            Assert.Equal(2, page["TotalItems"]);
            Assert.Equal("Middle", page["Items"][0]["DriverName"]);
            Assert.Equal(7, page["Items"][0]["OrgGroupId"]);
            Assert.Equal("Early", page["Items"][1]["DriverName"]);
        }
    }
}
