/*
 * Tests the route-card, passenger-flow and sales analyses of PolicypromotionController. The
 * constructor reseeds three tables with rows on neighbouring days and in other areas. Each fact's
 * expected numbers are sums or per-day averages of the rows that pass the filters.
 */
using Com.DortaLio.Bus.Web.Controllers;
using System;
using Xunit;

namespace Com.DortaLio.Bus.Tests
{
    public class PolicypromotionTests
    {
        public PolicypromotionTests()
        {
            Db.Exec(@"delete from rpt_routecardanalyze; delete from rpt_passflow; delete from rpt_saleanalyze;
insert into rpt_routecardanalyze (query_date, area_code, org_group_id, route_id, letime, bus_length, cardcount) values
 ('2026-11-05', 'A1', 'G1', 'R1', '06:00', '12', 30), ('2026-11-05', 'A1', 'G1', 'R2', '06:10', '12', 40),
 ('2026-11-05', 'A1', 'G1', 'R3', '06:20', '10.5', 50), ('2026-11-05', 'A2', 'G2', 'R4', '06:30', '12', 60),
 ('2026-11-06', 'A1', 'G1', 'R5', '06:40', '12', 70);
insert into rpt_passflow (query_date, route_id, route_name, station_no, station_name, holiday_flag, time_section, flow_count) values
 ('2026-11-05', 'R1', 'Route 1', '1', 'North', 'H', '07:00', 5), ('2026-11-05', 'R1', 'Route 1', '1', 'North', 'H', '08:00', 7),
 ('2026-11-05', 'R1', 'Route 1', '2', 'East', 'N', '07:00', 3), ('2026-11-05', 'R2', 'Route 2', '1', 'East', 'N', '07:00', 4),
 ('2026-11-06', 'R2', 'Route 2', '1', 'East', 'N', '07:00', 100);
insert into rpt_saleanalyze (query_date, area_code, org_group_id, orgname, preamount, operamount, precount, flowcount) values
 ('2026-11-01', 'A1', 'G1', 'One', 10000, 30000, 20000, 50000), ('2026-11-02', 'A1', 'G1', 'One', 30000, 50000, 40000, 70000),
 ('2026-11-02', 'A1', 'G2', 'Two', 20000, 20000, 20000, 20000), ('2026-11-03', 'A1', 'G1', 'One', 99999, 99999, 99999, 99999);");
        }

        [Fact]
        public void Routecardanalyze_answers_one_page_with_the_count_of_all_matching_rows()
        {
            // Three A1/G1 rows fall on 11-05, and the 09:30 is ignored. Page 1 of size 2 holds R1
            // and R2, while TotalItems is still 3.
            var first = Db.Json(new PolicypromotionController().Routecardanalyze("A1", null, new DateTime(2026, 11, 5, 9, 30, 0), null, "G1", 1, 2));
            Assert.Equal(3, first["TotalItems"]);
            Assert.Equal(new object[] { "R1", "R2" }, new object[] { first["Items"][0]["routeid"], first["Items"][1]["routeid"] });

            // Page 2 holds the last row, and bus_length '10.5' comes back as the decimal 10.5.
            var second = Db.Json(new PolicypromotionController().Routecardanalyze("A1", null, new DateTime(2026, 11, 5), null, "G1", 2, 2));
            Assert.Single(second["Items"]);
            Assert.Equal("R3", second["Items"][0]["routeid"]);
            Assert.Equal(10.5m, second["Items"][0]["carlength"]);
            Assert.Equal(3, second["TotalItems"]);

            // An empty area and company apply no filter. Length 12 matches R1, R2 and A2's R4, but
            // not R3 (10.5) or R5 (11-06).
            var twelve = Db.Json(new PolicypromotionController().Routecardanalyze("", null, new DateTime(2026, 11, 5), "12", "", 1, 10));
            Assert.Equal(3, twelve["TotalItems"]);
        }

        [Fact]
        public void Passflow_answers_the_day_and_the_flow_of_each_route_per_station()
        {
            // The four 11-05 rows come back, and R2's 100 on 11-06 is excluded. Stations form the
            // x axis, East before North. Route 1 sums North's two sections, 5 + 7 = 12, beside
            // East's 3. Route 2 has no North row, so that point is 0.
            var passflow = Db.Json(new PolicypromotionController().Passflow(null, null, "", new DateTime(2026, 11, 5), null));
            Assert.Equal(4, passflow["Rows"].Length);
            Assert.Equal(new object[] { "East", "North" }, passflow["Chart"]["xAxis"]);
            Assert.Equal("Route 1", passflow["Chart"]["Series"][0]["name"]);
            Assert.Equal(new object[] { 3, 12 }, passflow["Chart"]["Series"][0]["data"]);
            Assert.Equal(new object[] { 4, 0 }, passflow["Chart"]["Series"][1]["data"]);

            // With every filter applied together, only R2's East row at 07:00 remains.
            var route2 = Db.Json(new PolicypromotionController().Passflow("R2", "East", "N", new DateTime(2026, 11, 5), "07:00"));
            Assert.Single(route2["Rows"]);
        }

        [Fact]
        public void Saleanalyze_averages_each_company_per_day_in_ten_thousands()
        {
            // Over two days, One's preamount is (10000 + 30000) / 2 / 10000 = 2 and its precount
            // is (20000 + 40000) / 2 / 10000 = 3. Two has a row only on 11-02 but is still divided
            // by two days: 20000 / 2 / 10000 = 1. The 11-03 row is out of range, which leaves
            // three rows in allList.
            var result = Db.Json(new PolicypromotionController().Saleanalyze("A1", null, new DateTime(2026, 11, 1), new DateTime(2026, 11, 2)));
            Assert.Equal(3, result["allList"].Length);
            var one = result["gridList"][0];
            Assert.Equal("One", one["orgnames"]);
            Assert.Equal(2m, one["preamounts"]);
            Assert.Equal(3m, one["precounts"]);
            Assert.Equal(3m, one["notprecounts"]);
            Assert.Equal(1m, result["gridList"][1]["flowcounts"]);
        }
    }
}
