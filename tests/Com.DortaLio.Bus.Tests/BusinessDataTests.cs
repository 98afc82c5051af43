/*
 * Checks the lookup and listing actions of BusinessDataController against a fixed set of rows in
 * the rpt_* tables. Each fact builds a controller, calls one action, and reads its JSON back
 * through Db.Json, so the assertions index into dictionaries and arrays just as a client would see
 * them. The constructor wipes and reseeds the tables before every fact. Every test class writes to
 * the same database, and the assembly attribute in Db.cs turns off parallel test runs so one
 * class's seeding cannot race another's.
 */
using Com.DortaLio.Bus.Web.Controllers;
using System;
using Xunit;

namespace Com.DortaLio.Bus.Tests
{
    public class BusinessDataTests
    {
        /// <summary>
        /// xUnit makes a fresh instance for each fact, so this reset runs before every one of them,
        /// and rows left by other facts or classes never change the counts.
        /// </summary>
        public BusinessDataTests()
        {
            // Several rows are inserted out of their expected order: gender codesequence 2 before
            // 1, terminal sn 2 before 1, and peak id 2 before 1. The facts below expect the G1 row
            // in area A2 and the inactive route R3 to be left out.
            Db.Exec(@"delete from rpt_code; delete from rpt_enterprise; delete from rpt_staff; delete from rpt_route;
delete from rpt_route_terminal; delete from rpt_route_segment; delete from rpt_route_peak; delete from rpt_route_speedlimit; delete from rpt_bus;
insert into rpt_code (code_type, codesequence, codename, codevalue) values
 ('gender', '2', '女', 'F'), ('gender', '1', '男', 'M'), ('area', '1', 'North', 'A1');
insert into rpt_enterprise (org_id, org_name, parent_org_id, area_code, emp_count) values
 ('G1', 'Group One', null, 'A1', 100), ('G1-1', 'Fleet One', 'G1', 'A1', 40), ('G2', 'Group Two', null, 'A1', 50), ('G1', 'Group One', null, 'A2', 9);
insert into rpt_staff (emp_id, emp_name, sex, position_type, parent_org_id, area_code, route_id) values
 ('E01', 'Li Ming', 'M', 'driver', 'G1', 'A1', 'R1'), ('E02', 'Li Hua', 'F', 'driver', 'G1', 'A1', 'R1'),
 ('E03', 'Li Lei', 'M', 'driver', 'G1', 'A1', 'R2'), ('E04', 'Wang Fang', 'F', 'clerk', 'G1', 'A1', 'R1');
insert into rpt_route (route_id, route_name, area_code, parent_org_id, route_grade, route_type, isactive, buscount) values
 ('R1', '1路', 'A1', 'G1', 'G', 'T', 'Y', 10), ('R2', '10路', 'A1', 'G1', 'G', 'T', 'Y', 12),
 ('R3', '11路', 'A1', 'G1', 'G', 'T', 'N', 14), ('R4', '2路', 'A2', 'G2', 'G', 'T', 'Y', 16);
insert into rpt_route_terminal (route_id, sn, segmentname, firststationname) values ('R1', '2', 'R1 down', 'South'), ('R1', '1', 'R1 up', 'North');
insert into rpt_route_segment (sub_route_name, route_id, segmentname, singleserialid, stationname, stationtype) values
 ('R1', 'R1', 'Loop', '1', 'North', ''), ('R1', 'R1', 'Loop', '10', 'Turn', '返回站'), ('R1', 'R1', 'Loop', '2', 'Middle', ''),
 ('R1', 'R1', 'Loop', '11', 'Back', ''), ('R1', 'R1', 'Line', '2', 'East', ''), ('R1', 'R1', 'Line', '1', 'West', ''),
 ('R2', 'R2', 'Other', '1', 'Far', '');
insert into rpt_route_peak (route_id, id, name, departureinterval) values ('R1', 2, 'Evening', 6), ('R1', 1, 'Morning', 5), ('R2', 3, 'Noon', 9);
insert into rpt_route_speedlimit (route_id, sn, maxlimitspeed) values ('R1', '1', '60'), ('R2', '1', '40');
insert into rpt_bus (bus_id, card_id, route_id, area_code, parent_org_id) values ('B1', 'L-1', 'R1', 'A1', 'G1'), ('B2', 'L-2', 'R2', 'A1', 'G1');");
        }

        [Fact]
        public void Options_answers_each_list_from_the_database_and_refuses_an_unknown_type()
        {
            // If any of these types answers null Data the fact fails; only a few of the lists have
            // their contents checked below.
            foreach (var type in new[] { "option-route", "option-area", "option-organization", "option-routegrade", "option-position",
                "option-gender", "option-routetype", "option-busstatus", "option-querymonth", "option-planname", "option-poptype",
                "option-sitetype", "option-time-section", "option-time-section-capa", "option-time-section-avg-interval",
                "option-dire-section-avg-interval", "option-sitetype-sitedata", "option-year", "option-depinterval-route", "option-busoil" })
            {
                Assert.NotNull(new BusinessDataController().Options(type).Data);
            }

            // 男/M has codesequence 1 but is inserted second, so the expected order follows the
            // sequence and not the insertion order.
            var gender = Db.Json(new BusinessDataController().Options("option-gender"));
            Assert.Equal(2, gender.Length);
            Assert.Equal("男", gender[0]["CodeName"]);
            Assert.Equal("M", gender[0]["CodeValue"]);

            var orgs = Db.Json(new BusinessDataController().Options("option-organization"));
            // Only Fleet One (G1-1) has parent G1, so this assertion pins it to the third entry.
            Assert.Equal("G1", orgs[2]["ParentCode"]);

            // The expected count of four includes inactive R3 and area A2's R4.
            var routes = Db.Json(new BusinessDataController().Options("option-depinterval-route"));
            Assert.Equal(4, routes.Length);
            Assert.Equal("1路", routes[0]["CodeName"]);
            Assert.Equal("G1", routes[0]["OrgID"]);

            // Eleven years are expected, and none of the seeded rows holds a year.
            Assert.Equal(11, Db.Json(new BusinessDataController().Options("option-year")).Length);
            // A type outside the list must throw ArgumentException rather than answer empty data.
            Assert.Throws<ArgumentException>(() => new BusinessDataController().Options("option-none"));
        }

        [Fact]
        public void EnterpriseData_answers_the_company_and_its_children_within_the_area()
        {
            // Of the three G1 rows, the one in A2 is excluded by area; G1 itself and its child
            // Fleet One remain, with the child second.
            var rows = Db.Json(new BusinessDataController().EnterpriseData("A1", "G1"));
            Assert.Equal(2, rows.Length);
            Assert.Equal("Fleet One", rows[1]["org_name"]);
            // With no company, all three A1 rows come back: G1, Fleet One and G2.
            Assert.Equal(3, Db.Json(new BusinessDataController().EnterpriseData("A1", null)).Length);
        }

        [Fact]
        public void StaffData_answers_a_page_of_the_matching_staff()
        {
            // The Li prefix and driver match E01 to E03, while Wang Fang is a clerk. TotalItems
            // counts all three, but page 1 of size 2 holds only two.
            var page = Db.Json(new BusinessDataController().StaffData("G1", "A1", "Li", null, "driver", null, 1, 2));
            Assert.Equal(3, page["TotalItems"]);
            Assert.Equal("Li Ming", page["Items"][0]["StaffName"]);
            Assert.Equal(2, page["Items"].Length);

            // Only E02 and E04 are F, so the expected 2 means the "0" in the fourth argument
            // narrows nothing.
            var women = Db.Json(new BusinessDataController().StaffData(null, null, null, "0", null, "F"));
            Assert.Equal(2, women["TotalItems"]);
        }

        [Fact]
        public void RouteData_answers_a_page_of_the_routes_whose_name_starts_so()
        {
            // In A1/G1, the names 1路, 10路 and 11路 start with 1. R3 (11路) has isactive N, which
            // leaves R1 and then R2, whose seeded buscount is 12.
            var page = Db.Json(new BusinessDataController().RouteList("A1", "G1", null, "G", "1", "Y", null, null, 1, 12));
            Assert.Equal(2, page["TotalItems"]);
            Assert.Equal("R1", page["Items"][0]["RouteId"]);
            Assert.Equal(12, page["Items"][1]["BusCount"]);
        }

        [Fact]
        public void Route_terminal_stations_buses_conductors_peaks_and_speed_limits_answer_the_route()
        {
            var terminals = Db.Json(new BusinessDataController().GetTerminalStations("R1"));
            // North then South follows sn 1 before sn 2, the reverse of the insertion order.
            Assert.Equal(new object[] { "North", "South" }, new object[] { terminals[0]["FirstStationName"], terminals[1]["FirstStationName"] });

            var buses = Db.Json(new BusinessDataController().GetBusInfo("R2"));
            Assert.Single(buses);
            // License is read from the bus's card_id.
            Assert.Equal("L-2", buses[0]["License"]);

            var conductors = Db.Json(new BusinessDataController().GetConductors("R1"));
            // The expected three matches the staff rows on R1, counting clerk E04 as well as the
            // two drivers.
            Assert.Equal(3, conductors.Length);
            Assert.Equal(0, conductors[0]["TotalItems"]);

            var peaks = Db.Json(new BusinessDataController().GetPeakInfo("R1"));
            Assert.Equal(2, peaks.Length);
            // Morning has id 1, though it is inserted after Evening.
            Assert.Equal("Morning", peaks[0]["Name"]);

            var limits = Db.Json(new BusinessDataController().GetSpeedLimit("R1"));
            Assert.Single(limits);
            // The limit comes back as the text "60", as seeded.
            Assert.Equal("60", limits[0]["MaxLimitSpeed"]);
        }

        [Fact]
        public void Stations_split_a_segment_at_its_turning_station()
        {
            // As text, serials 10 and 11 sort before 2, so this split holds only under numeric
            // order. Front is North(1) and Middle(2), ahead of Turn, the only row with a
            // stationtype. Back runs Back(11) then Turn(10), highest first. R2's segment is
            // excluded.
            var segments = Db.Json(new BusinessDataController().GetStations("R1"));
            Assert.Equal(2, segments.Length);
            var loop = segments[0]["Value"];
            Assert.Equal("Loop", segments[0]["Key"]);
            Assert.Equal(new object[] { "North", "Middle" }, new object[] { loop["Front"][0]["StationName"], loop["Front"][1]["StationName"] });
            Assert.Equal(new object[] { "Back", "Turn" }, new object[] { loop["Back"][0]["StationName"], loop["Back"][1]["StationName"] });

            var line = segments[1]["Value"];
            Assert.Equal("West", line["Front"][0]["StationName"]);
            // Line has no turning station, so Back is null and Front starts with West(1), ahead of
            // East(2).
            Assert.Null(line["Back"]);
        }
    }
}
