/*
 * Tests the CIA summary action of MacroController. Its answer groups named details, each with a
 * value, a signed difference and a trend. The facts trace how tag 1 rows are summed or averaged,
 * how they are compared with tag 2, and which date is used when none is given.
 */
using Com.DortaLio.Bus.Web.Controllers;
using System;
using Xunit;

namespace Com.DortaLio.Bus.Tests
{
    public class MacroTests
    {
        public MacroTests()
        {
            // rpt_cia_bus_income is filled by two inserts with different columns. The One row has
            // only coin_pt, and the Two and Three rows have only the per-thousand columns.
            Db.Exec(@"delete from rpt_cia_bus_inst; delete from rpt_cia_bus_invest; delete from rpt_cia_sve_quty;
delete from rpt_cia_cap_invest; delete from rpt_cia_bus_income;
insert into rpt_cia_bus_inst (tag, area_code, org_group, business_date, route_count) values
 (1, 'A1', 'One', '2026-11-01', 10), (1, 'A1', 'One', '2026-11-20', 14), (1, 'A1', 'Two', '2026-11-01', 5),
 (1, 'A2', 'Three', '2026-11-01', 100), (2, 'A1', 'One', '2026-11-01', 12);
insert into rpt_cia_bus_income (tag, area_code, org_group, business_date, coin_pt) values
 (1, 'A1', 'One', '2026-11-01', 7);
insert into rpt_cia_bus_invest (tag, area_code, org_group, business_date, air_cond_scale) values
 (1, 'A1', 'One', '2026-11-01', 80), (1, 'A1', 'Two', '2026-11-01', 60);
insert into rpt_cia_sve_quty (tag, area_code, org_group, business_date, shift_fulfilled_rate) values
 (1, 'A1', 'One', '2026-11-01', 90), (1, 'A1', 'Two', '2026-11-01', 70);
insert into rpt_cia_bus_income (tag, area_code, org_group, business_date, ths_income, ths_trfc_volume) values
 (1, 'A1', 'Two', '2026-11-01', 20, 4), (1, 'A1', 'Three', '2026-11-01', 10, 2);");
        }

        [Fact]
        public void CIA_sums_the_newest_rows_up_to_the_date_against_tag_2()
        {
            // Up to 11-10, tag 1's newest rows are One with 10 (the 11-20 row is later) and Two
            // with 5, giving 15. Tag 2 has 12, so Diff is +3 and Trend is 1. Area A2's 100 is
            // excluded.
            var cia = Db.Json(new MacroController().CIA("A1", null, new DateTime(2026, 11, 10)));
            var routes = cia["BusInst"]["Details"]["线路条数"];
            Assert.Equal("15", routes["Value"]);
            Assert.Equal("+3", routes["Diff"]);
            Assert.Equal(1, routes["Trend"]);
            Assert.Equal("+0", cia["PsgFlow"]["Details"]["投币人次"]["Diff"]);
            Assert.Equal("", cia["SevQuty"]["Details"]["车次准点率"]["Value"]);
        }

        [Fact]
        public void CIA_averages_rates_and_per_unit_figures_over_the_groups()
        {
            // Averages skip null columns. Income per thousand is (20 + 10) / 2 = 15.00, so One's
            // row is not counted. 80 and 60 give 70.00, and 90 and 70 give 80.00, each formatted
            // to two decimals.
            var cia = Db.Json(new MacroController().CIA("A1", null, new DateTime(2026, 11, 10)));
            Assert.Equal("70.00", cia["BusInvest"]["Details"]["空调车比例"]["Value"]);
            Assert.Equal("80.00", cia["SevQuty"]["Details"]["班次兑现率"]["Value"]);
            Assert.Equal("15.00", cia["BusIncome"]["Details"]["千车公里收入"]["Value"]);
            Assert.Equal("3.00", cia["PsgFlow"]["Details"]["千车公里客运量"]["Value"]);
        }

        [Fact]
        public void CIA_without_a_date_reads_the_latest_business_date()
        {
            // With no date, One's 11-20 row is its newest: 14 against tag 2's 12 gives +2.
            var cia = Db.Json(new MacroController().CIA("", "One", null));
            Assert.Equal("2026-11-20", cia["CapInvest"]["Date"]);
            var routes = cia["BusInst"]["Details"]["线路条数"];
            Assert.Equal("14", routes["Value"]);
            Assert.Equal("+2", routes["Diff"]);
        }
    }
}
