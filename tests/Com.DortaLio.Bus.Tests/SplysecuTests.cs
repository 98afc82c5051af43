/*
 * Tests three report actions of SplysecuController: Stdcoeffby10th over a range of years,
 * NetInvest over the twelve months up to a date, and the priority facility report against the
 * month and the year before. Each answer pairs table rows with chart series made of category and
 * value arrays. The expected row values are sums of seeded rows grouped by area, population type,
 * company or area type.
 */
using Com.DortaLio.Bus.Web.Controllers;
using System;
using Xunit;

namespace Com.DortaLio.Bus.Tests
{
    public class SplysecuTests
    {
        public SplysecuTests()
        {
            Db.Exec(@"delete from rpt_stdcoeffby10th; delete from rpt_netinvest; delete from rpt_piorfacility;
insert into rpt_stdcoeffby10th (query_year, area_code, org_group, population_type, std_count, population_number, std_count_by_10thousand) values
 ('2024', 'A1', 'One', 'P1', 10, 100, 1), ('2025', 'A1', 'Two', 'P1', 20, 100, 2),
 ('2025', 'A2', 'Three', 'P1', 30, 100, 3), ('2025', 'A2', 'Three', 'P2', 40, 100, 4), ('2026', 'A1', 'One', 'P1', 50, 100, 5);
insert into rpt_netinvest (yearmonth, area_code, org_group, route_length, route_count) values
 ('202511', 'A1', 'One', 10, 1), ('202512', 'A1', 'One', 20, 2), ('202512', 'A1', 'Two', 30, 3),
 ('202412', 'A1', 'One', 99, 9), ('202512', 'A2', 'Three', 99, 9);
insert into rpt_piorfacility (yearmonth, area_code, org_group_id, org_group, area_type, bus_lan_length, priority_junction_count) values
 ('202611', 'A1', 'G1', 'One', 'East', 10, 2), ('202611', 'A1', 'G2', 'Two', 'West', 20, 3),
 ('202610', 'A1', 'G1', 'One', 'East', 8, 1), ('202511', 'A1', 'G1', 'One', 'East', 5, 1), ('202611', 'A2', 'G3', 'Three', 'North', 99, 9);");
        }

        [Fact]
        public void Stdcoeffby10th_sums_each_area_and_population_type_of_the_years()
        {
            // The years 2024–2025 keep four rows, which group into three by area and population
            // type. (A1, P1) sums 10 + 20 = 30 and 1 + 2 = 3, and (A2, P1) alone also has 30 and
            // 3.
            var model = Db.Json(new SplysecuController().Stdcoeffby10th(2024, 2025, "", null));
            Assert.Equal(3, model["Rows"].Length);
            Assert.Equal(30m, model["Rows"][0]["STD_COUNT"]);
            Assert.Equal(3m, model["Rows"][0]["STD_COUNT_BY_10THOUSAND"]);
            Assert.Equal(new object[] { "2024", "2025" }, model["Chart"]["category"]);
            Assert.Equal(new object[] { 3, 7 }, model["Chart"]["value"]);

            // P2 in A2 matches only one row across 2024–2026.
            var p2 = Db.Json(new SplysecuController().Stdcoeffby10th(2024, 2026, "P2", "A2"));
            Assert.Single(p2["Rows"]);
        }

        [Fact]
        public void NetInvest_charts_each_company_over_the_twelve_months()
        {
            // 202412 lies outside the twelve months ending 202512, and A2 is excluded. One sums 1
            // + 2 = 3 routes and 10 + 20 = 30 of length; Two has 3 and 30.
            var model = Db.Json(new SplysecuController().NetInvest("A1", new DateTime(2025, 12, 1)));
            Assert.Equal(3, model["Rows"].Length);
            Assert.Equal(new object[] { "One", "Two" }, model["ChartRouteCount"]["category"]);
            Assert.Equal(new object[] { 3, 3 }, model["ChartRouteCount"]["value"]);
            Assert.Equal(new object[] { 30, 30 }, model["ChartRouteLength"]["value"]);
        }

        [Fact]
        public void SplysecuPiorfacility_compares_the_month_with_the_month_and_year_before()
        {
            // In 202611, A1 gives East 10 and West 20 and A2 is excluded. The month before has
            // only East's 8, and the year before has only East's 1 junction.
            var result = Db.Json(new SplysecuController().SplysecuPiorfacility("A1", null, new DateTime(2026, 11, 1)));
            Assert.Equal(2, result["ListData"].Length);
            Assert.Equal(new object[] { "East", "West" }, result["ChartBusLanLength"]["category"]);
            Assert.Equal(new object[] { 10, 20 }, result["ChartBusLanLength"]["value"]);
            Assert.Equal(new object[] { 8 }, result["ChartBusLanLengthHuanbi"]["value"]);
            Assert.Equal(new object[] { 1 }, result["ChartPriorityJunctionCountTongbi"]["value"]);
        }

        [Fact]
        public void SplysecuPiorfacilityModal_charts_each_company_over_the_months()
        {
            // The months 202610 and 202611 form the x axis. One's series is 8 then 10, and its
            // 202511 row lies outside the range.
            var result = Db.Json(new SplysecuController().SplysecuPiorfacilityModal("A1", new DateTime(2026, 10, 1), new DateTime(2026, 11, 1)));
            Assert.Equal(new object[] { "202610", "202611" }, result["XAxis"]);
            Assert.Equal(new object[] { "One", "Two" }, result["ChartsName"]);
            Assert.Equal(new object[] { 8, 10 }, result["ChartBusLanLength"][0]);
        }
    }
}
