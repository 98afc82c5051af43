using Com.DortaLio.Bus.Web.Controllers;
using System;
using Xunit;

namespace Com.DortaLio.Bus.Tests
{
    public class MacroTests
    {
        public MacroTests()
        {
            Db.Exec(@"delete from rpt_cia_bus_inst; delete from rpt_cia_bus_invest; delete from rpt_cia_sve_quty;
delete from rpt_cia_cap_invest; delete from rpt_cia_bus_income;
insert into rpt_cia_bus_inst (tag, area_code, org_group, business_date, route_count) values
 (1, 'A1', 'One', '2026-11-01', 10), (1, 'A1', 'One', '2026-11-20', 14), (1, 'A1', 'Two', '2026-11-01', 5),
 (1, 'A2', 'Three', '2026-11-01', 100), (2, 'A1', 'One', '2026-11-01', 12);
insert into rpt_cia_bus_income (tag, area_code, org_group, business_date, coin_pt) values
 (1, 'A1', 'One', '2026-11-01', 7);");
        }

        [Fact]
        public void CIA_sums_the_newest_rows_up_to_the_date_against_tag_2()
        {
            var cia = Db.Json(new MacroController().CIA("A1", null, new DateTime(2026, 11, 10)));
            var routes = cia["BusInst"]["Details"]["线路条数"];
            Assert.Equal("15", routes["Value"]);
            Assert.Equal("+3", routes["Diff"]);
            Assert.Equal(1, routes["Trend"]);
            Assert.Equal("+0", cia["PsgFlow"]["Details"]["投币人次"]["Diff"]);
            Assert.Equal("", cia["SevQuty"]["Details"]["车次准点率"]["Value"]);
        }

        [Fact]
        public void CIA_without_a_date_reads_the_latest_business_date()
        {
            var cia = Db.Json(new MacroController().CIA("", "One", null));
            Assert.Equal("2026-11-20", cia["CapInvest"]["Date"]);
            var routes = cia["BusInst"]["Details"]["线路条数"];
            Assert.Equal("14", routes["Value"]);
            Assert.Equal("+2", routes["Diff"]);
        }
    }
}
