/*
 * Tests the load, utilization, route, car and capacity analyses of SupplySupportController against
 * rows reseeded before each fact. Several expected numbers are per-day averages over the requested
 * range. The RouteAnalyze fact also renames a table to check that a failing query answers a 500
 * status as data instead of throwing.
 */
using Com.DortaLio.Bus.Web.Controllers;
using System;
using Xunit;

namespace Com.DortaLio.Bus.Tests
{
    public class SupplySupportTests
    {
        public SupplySupportTests()
        {
            Db.Exec(@"delete from rpt_transcapability; delete from rpt_utilization; delete from rpt_routeinvest;
delete from rpt_caranalyze; delete from rpt_capaanalyze;
insert into rpt_transcapability (oper_date, area_code, org_group_id, orgname, peakhour, seqcount, runmiles) values
 ('2026-11-01', 'A1', 'G1', 'One', true, 10, 100), ('2026-11-02', 'A1', 'G1', 'One', true, 20, 300),
 ('2026-11-01', 'A1', 'G2', 'Two', false, 5, 50), ('2026-11-03', 'A1', 'G1', 'One', true, 99, 999);
insert into rpt_utilization (oper_date, area_code, org_group_id, parentorgname, servingbuscount, allbuscount) values
 ('2026-11-02', 'A1', 'G1', 'One', 8, 10), ('2026-11-01', 'A1', 'G1', 'One', 9, 10), ('2026-11-03', 'A1', 'G1', 'One', 1, 10);
insert into rpt_routeinvest (yearmonth, area_code, org_group_id, orggroup, routecount, routemiles, schedulerates) values
 ('202611', 'A1', 'G1', 'One', 12, 120, 0.9), ('202610', 'A1', 'G1', 'One', 10, 100, 0.8), ('202611', 'A1', 'G2', 'Two', 5, 50, 0.7),
 ('202611', 'A2', 'G1', 'One', 3, 30, 0.5);
insert into rpt_caranalyze (yearmonth, area_code, org_group_id, parentorgname, owncount) values
 ('202611', 'A1', 'G1', 'One', 30), ('202611', 'A2', 'G2', 'Two', 40), ('202610', 'A1', 'G1', 'One', 29);
insert into rpt_capaanalyze (oper_date, time_section, route_id, opercap, passflow) values
 ('2026-11-01', '08:00', 'R1', 100, 80), ('2026-11-01', '07:00', 'R1', 100, 90),
 ('2026-11-02', '07:00', 'R1', 100, 70), ('2026-11-01', '09:00', 'R2', 100, 10);");
        }

        [Fact]
        public void LoadAnalyze_averages_each_company_per_day_from_the_first_row_without_a_start()
        {
            // The range 11-01 to 11-02 keeps One's 10 and 20, and the 11-03 row is out. That gives
            // 30 / 2 days = 15, and runmiles (100 + 300) / 2 = 200. Two's single 5 over the same
            // two days gives 2.5.
            var rows = Db.Json(new SupplySupportController().LoadAnalyze("A1", null, new DateTime(2026, 11, 1), new DateTime(2026, 11, 2)));
            Assert.Equal(2, rows.Length);
            Assert.Equal("One", rows[0]["OrgName"]);
            Assert.Equal(15, rows[0]["SeqCount"]);
            Assert.Equal(200, rows[0]["RunMiles"]);
            Assert.Equal(true, rows[0]["PeakHour"]);
            Assert.Equal(2.5m, rows[1]["SeqCount"]);

            // Without a start, the range begins at the earliest row, 11-01, so the average stays
            // 15.
            rows = Db.Json(new SupplySupportController().LoadAnalyze("A1", null, null, new DateTime(2026, 11, 2)));
            Assert.Equal(15, rows[0]["SeqCount"]);
        }

        [Fact]
        public void Utilization_answers_the_days_in_order()
        {
            // The 11-01 row with 9 comes first, although it is inserted after the 11-02 row; the
            // 11-03 row is out of range.
            var rows = Db.Json(new SupplySupportController().Utilization(null, "G1", new DateTime(2026, 11, 1), new DateTime(2026, 11, 2)));
            Assert.Equal(2, rows.Length);
            Assert.Equal(9, rows[0]["ServingBusCount"]);
            Assert.Equal("One", rows[0]["ParentOrgName"]);
        }

        [Fact]
        public void RouteAnalyze_sets_the_month_against_the_month_before_once_a_group_answers_without_a_month_and_reports_a_failure()
        {
            // In A1, G1 has 12 in 202611 against 10 and 0.8 in 202610. G2 has no 202610 row, so
            // its previous count is 0.
            var rows = Db.Json(new SupplySupportController().RouteAnalyze("A1", null, new DateTime(2026, 11, 1)));
            Assert.Equal(2, rows.Length);
            Assert.Equal(12, rows[0]["CurrRouteCount"]);
            Assert.Equal(10, rows[0]["PreRouteCount"]);
            Assert.Equal(0.8m, rows[0]["PreRouteRates"]);
            Assert.Equal(0, rows[1]["PreRouteCount"]);

            // An empty area sums G1 across areas: 12 in A1 plus 3 in A2 gives 15.
            rows = Db.Json(new SupplySupportController().RouteAnalyze("", null, new DateTime(2026, 11, 1)));
            Assert.Equal(2, rows.Length);
            Assert.Equal(15, rows[0]["CurrRouteCount"]);

            // Without a month, YearMonth is null and G1's A1 rows from both months are summed: 12
            // + 10 = 22.
            rows = Db.Json(new SupplySupportController().RouteAnalyze("A1", null, null));
            Assert.Equal(2, rows.Length);
            Assert.Null(rows[0]["YearMonth"]);
            Assert.Equal(22, rows[0]["CurrRouteCount"]);

            // Renaming the table makes the query fail. The finally block renames it back even when
            // an assertion fails; otherwise every later constructor's delete from rpt_routeinvest
            // would fail too.
            Db.Exec("alter table rpt_routeinvest rename to rpt_routeinvest_gone");
            try
            {
                var failed = Db.Json(new SupplySupportController().RouteAnalyze("A1", null, new DateTime(2026, 11, 1)));
                // The failure comes back as data whose StatusCode serializes as the number 500.
                Assert.Equal(500, failed["StatusCode"]);
            }
            finally
            {
                Db.Exec("alter table rpt_routeinvest_gone rename to rpt_routeinvest");
            }
        }

        [Fact]
        public void Caranalyze_answers_the_month()
        {
            // An empty area keeps both 202611 rows, with A2's Two and its 40 second; the 202610
            // row is out.
            var rows = Db.Json(new SupplySupportController().Caranalyze("", null, new DateTime(2026, 11, 1)));
            Assert.Equal(2, rows.Length);
            Assert.Equal("202611", rows[1]["searchdate"]);
            Assert.Equal(40, rows[1]["owncount"]);
        }

        [Fact]
        public void Capaanalyze_answers_the_route_by_date_and_time_and_TimeSection_lists_every_section()
        {
            // Three R1 rows fall in the range. The 07:00 row on 11-01 comes first with 90, even
            // though the 08:00 row is inserted first. R2 is excluded.
            var rows = Db.Json(new SupplySupportController().Capaanalyze("R1", new DateTime(2026, 11, 1), new DateTime(2026, 11, 2), null));
            Assert.Equal(3, rows.Length);
            Assert.Equal("07:00", rows[0]["searchtime"]);
            Assert.Equal(90, rows[0]["passflow"]);

            // Sections are distinct across every route and day: 07:00 appears three times but is
            // listed once, in time order.
            var sections = Db.Json(new SupplySupportController().TimeSection());
            Assert.Equal(new object[] { "07:00", "08:00", "09:00" }, sections);
        }
    }
}
