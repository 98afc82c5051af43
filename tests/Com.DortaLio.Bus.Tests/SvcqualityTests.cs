/*
 * Tests the service-quality report actions of SvcqualityController against seeded report tables.
 * The constructor empties six rpt_ tables and reinserts fixed rows, and xUnit builds a new
 * instance for each test, so every test starts from the same data. Each seed set holds rows
 * outside the queried date, area, company or flag, so the assertions also prove that filters drop
 * them. Each test calls one action, passes its result through the Db helper, then checks counts
 * and chart values traced from the seed rows.
 */
using Com.DortaLio.Bus.Web.Controllers;
using System;
using Xunit;

namespace Com.DortaLio.Bus.Tests
{
    public class SvcqualityTests
    {
        public SvcqualityTests()
        {
            // The deletes come first in the batch, so rows left by an earlier test cannot change
            // the sums. The outsized rows on later dates (99, 50, 9 of 99, 8) exist only to be
            // excluded by the date range.
            Db.Exec(@"delete from rpt_flontime; delete from rpt_depcls; delete from rpt_depinterval;
delete from rpt_cls_rationality; delete from rpt_depontime; delete from rpt_avg_interval;
insert into rpt_flontime (fl_date, area_code, org_group_id, org_group, route_grade, route_id, first_run_count, frun_ontime_count, last_run_count, lrun_ontime_count) values
 ('2026-11-01', 'A1', 'G1', 'One', 'G', 'R1', 10, 9, 10, 5), ('2026-11-01', 'A1', 'G2', 'Two', 'G', 'R2', 10, 7, 10, 10),
 ('2026-11-02', 'A2', 'G3', 'Three', 'G', 'R3', 4, 1, 4, 4), ('2026-11-03', 'A1', 'G1', 'One', 'G', 'R1', 99, 0, 99, 0);
insert into rpt_depcls (run_date, area_code, org_group_id, org_group, depcls_type, start_time, end_time, route_count) values
 ('2026-11-01', 'A1', 'G1', 'One', 'F', '06:00', '06:30', 3), ('2026-11-01', 'A1', 'G2', 'Two', 'F', '06:00', '06:30', 4),
 ('2026-11-01', 'A1', 'G1', 'One', 'F', '05:30', '06:00', 2), ('2026-11-02', 'A1', 'G1', 'One', 'F', '06:00', '06:30', 50);
insert into rpt_depinterval (run_date, area_code, org_group_id, route_id, route_grade, working_day_flag, depintervalfailed, totaldeptimes, passflag) values
 ('2026-11-01', 'A1', 'G1', 'R1', 'G', 'Y', 2, 40, 'N'), ('2026-11-01', 'A1', 'G1', 'R2', 'G', 'Y', 1, 30, 'Y'),
 ('2026-11-02', 'A1', 'G1', 'R1', 'G', 'Y', 0, 41, 'Y'), ('2026-11-05', 'A1', 'G1', 'R1', 'G', 'Y', 9, 99, 'N');
insert into rpt_cls_rationality (run_date, area_code, org_group_id, route_id, avgcount, rationality) values
 ('2026-11-02', 'A1', 'G1', 'R1', 5, 'Y'), ('2026-11-01', 'A1', 'G1', 'R2', 6, 'Y'),
 ('2026-11-01', 'A1', 'G1', 'R3', 7, 'N'), ('2026-11-09', 'A1', 'G1', 'R1', 8, 'Y');
insert into rpt_depontime (run_date, org_group_id, orggroup, morningmontimeratio, morninghontimeratio, noonmontimeratio, afternoonmontimeratio, afternoonhontimeratio) values
 ('2026-11-01 00:00', 'G1', 'One', 90, 80, 70, 60, 50), ('2026-11-01 00:00', 'G2', 'Two', 91, 81, 71, 61, 51),
 ('2026-11-02 00:00', 'G1', 'One', 1, 1, 1, 1, 1);
insert into rpt_avg_interval (run_date, area_code, org_group_id, route_id, time_section, run_direction, dispatchinterval) values
 ('2026-11-01', 'A1', 'G1', 'R1', '08:00', 'UP', 6), ('2026-11-01', 'A1', 'G1', 'R1', '07:00', 'UP', 5),
 ('2026-11-01', 'A1', 'G1', 'R1', '07:00', 'DOWN', 7), ('2026-11-02', 'A1', 'G1', 'R1', '07:00', 'UP', 9);");
        }

        [Fact]
        public void Flontime_charts_the_chosen_ratio_per_day_for_all_an_area_or_each_company()
        {
            // For 2026-11-01, R1 and R2 give (9+5+7+10)/(10+10+10+10) = 31/40 = 77.5, and
            // 2026-11-02 gives (1+4)/8 = 62.5. The 2026-11-03 row lies past the end date.
            var all = Db.Json(new SvcqualityController().Flontime("FLRUN_ONTIME_RATIO", null, null, null, new DateTime(2026, 11, 1), new DateTime(2026, 11, 2)));
            // The three rows are the two from 2026-11-01 and the A2 row from 2026-11-02.
            Assert.Equal(3, all["Rows"].Length);
            Assert.Equal(new object[] { "2026-11-01", "2026-11-02" }, all["Chart"]["xAxis"]);
            Assert.Equal("全部", all["Chart"]["Series"][0]["name"]);
            Assert.Equal(new object[] { 77.5m, 62.5m }, all["Chart"]["Series"][0]["data"]);

            // Only A1 rows count, so the first-run ratio is (9+7)/20 = 80.0 and the A2 day adds no
            // point. The series is named after the area despite the empty company string.
            var area = Db.Json(new SvcqualityController().Flontime("FRUN_ONTIME_RATIO", "A1", "", "G", new DateTime(2026, 11, 1), new DateTime(2026, 11, 2)));
            Assert.Equal("A1", area["Chart"]["Series"][0]["name"]);
            Assert.Equal(new object[] { 80.0m }, area["Chart"]["Series"][0]["data"]);

            // With company G2 the series takes its name from org_group, and the last-run ratio is
            // 10/10 = 100.
            var org = Db.Json(new SvcqualityController().Flontime("LRUN_ONTIME_RATIO", "A1", "G2", null, new DateTime(2026, 11, 1), new DateTime(2026, 11, 2)));
            Assert.Equal("Two", org["Chart"]["Series"][0]["name"]);
            Assert.Equal(new object[] { 100 }, org["Chart"]["Series"][0]["data"]);

            // An unrecognised ratio name yields no series at all.
            var none = Db.Json(new SvcqualityController().Flontime("OTHER", null, null, null, new DateTime(2026, 11, 1), new DateTime(2026, 11, 2)));
            Assert.Empty(none["Chart"]["Series"]);
        }

        [Fact]
        public void FirstLastTimeAnalyze_sums_each_time_band_unless_both_filters_are_given()
        {
            // Date 2026-11-01 with type F matches three rows, and the G1 and G2 06:00 bands merge
            // into one, leaving two chart bands.
            var summed = Db.Json(new SvcqualityController().FirstLastTimeAnalyze(null, null, new DateTime(2026, 11, 1), "F"));
            Assert.Equal(3, summed["Rows"].Length);
            Assert.Equal(2, summed["eChartRows"].Length);
            Assert.Equal("06:00-06:30", summed["eChartRows"][1]["TimeStamps"]);
            // Index 1 is 06:00-06:30, after 05:30-06:00, and sums 3 + 4 = 7; the 50 from
            // 2026-11-02 stays out.
            Assert.Equal(7, summed["eChartRows"][1]["ROUTE_COUNT"]);

            // With both area and company given, counts are not summed: the G1 06:00 band keeps its
            // own 3, and a null type still returns both G1 bands.
            var rows = Db.Json(new SvcqualityController().FirstLastTimeAnalyze("A1", "G1", new DateTime(2026, 11, 1), null));
            Assert.Equal(2, rows["eChartRows"].Length);
            Assert.Equal(3, rows["eChartRows"][1]["ROUTE_COUNT"]);
        }

        [Fact]
        public void Depinterval_charts_each_run_date_of_the_range()
        {
            // On 2026-11-01 failures are 2+1 = 3 and departures 40+30 = 70; on 2026-11-02 they are
            // 0 and 41. The 2026-11-05 row is past the end.
            var result = Db.Json(new SvcqualityController().Depinterval("A1", "G1", new DateTime(2026, 11, 1), new DateTime(2026, 11, 2), "G", "", "Y"));
            Assert.Equal(3, result["eChartRows"].Length);
            Assert.Equal(new object[] { "2026-11-01", "2026-11-02" }, result["dates"]);
            Assert.Equal(new object[] { 3, 0 }, result["Charts"]["depintervalfaileds"]);
            Assert.Equal(new object[] { 70, 41 }, result["Charts"]["totalDepTimes"]);
            // Only R1 on 2026-11-01 has passflag N, giving one failed route that day and none the
            // next.
            Assert.Equal(new object[] { 1, 0 }, result["Charts"]["totalFailedRoutes"]);
        }

        [Fact]
        public void ClsRationality_answers_the_range_in_date_order()
        {
            // Rationality Y and the range leave R2 (2026-11-01) and R1 (2026-11-02), ordered by
            // run_date rather than route id. R3 is N, and the 2026-11-09 row is out of range.
            var rows = Db.Json(new SvcqualityController().ClsRationality("A1", "G1", null, new DateTime(2026, 11, 1), new DateTime(2026, 11, 2), "Y"));
            Assert.Equal(2, rows.Length);
            Assert.Equal("R2", rows[0]["RouteId"]);
            Assert.Equal(5, rows[1]["AvgCount"]);
        }

        [Fact]
        public void Depontime_charts_five_ratios_per_company_of_the_day()
        {
            // run_date is stored with a time part, yet a plain date still selects both 2026-11-01
            // rows and none from 2026-11-02.
            var result = Db.Json(new SvcqualityController().Depontime(null, new DateTime(2026, 11, 1)));
            Assert.Equal(2, result["qChartRows"].Length);
            Assert.Equal("Two", result["qChartRows"][1]["title"]);
            // The five values follow the order in which the insert lists the ratio columns.
            Assert.Equal(new object[] { 91, 81, 71, 61, 51 }, result["qChartRows"][1]["Ratio"]);
        }

        [Fact]
        public void AvgIntervalList_answers_the_day_by_time_section()
        {
            // Only the UP rows of R1 on 2026-11-01 match; DOWN and 2026-11-02 are dropped.
            var rows = Db.Json(new SvcqualityController().AvgIntervalList("A1", "G1", "R1", new DateTime(2026, 11, 1), null, "UP"));
            Assert.Equal(2, rows.Length);
            // 07:00 was inserted after 08:00 but comes first, so rows are ordered by time section.
            Assert.Equal("07:00", rows[0]["TimeSection"]);
            Assert.Equal(5, rows[0]["DispatchInterval"]);
        }
    }
}
