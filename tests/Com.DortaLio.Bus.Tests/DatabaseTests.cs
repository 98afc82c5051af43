/*
 * Tests the monthly report actions of DatabaseController and the report query layer beneath them,
 * against three month-keyed tables reseeded before each fact. The report fact builds a
 * ReportBuscarlistData directly, adds parameters that may carry a condition, and maps the
 * resulting rows onto a small class.
 */
using Com.DortaLio.Bus.Domain;
using Com.DortaLio.Bus.Domain.Reports;
using Com.DortaLio.Bus.Web.Controllers;
using System;
using Xunit;

namespace Com.DortaLio.Bus.Tests
{
    public class DatabaseTests
    {
        public DatabaseTests()
        {
            Db.Exec(@"delete from rpt_buscarlist; delete from rpt_bussitelist; delete from rpt_busstationlist;
insert into rpt_buscarlist (yearmonth, area_code, org_group_id, orgname, opercount, elecount) values
 ('202611', 'A1', 'G1', 'One', 10, 4), ('202611', 'A2', 'G2', 'Two', 20, 5), ('202610', 'A1', 'G1', 'One', 9, 3);
insert into rpt_bussitelist (yearmonth, area_code, org_group_id, orgname, sitecount) values
 ('202611', 'A1', 'G1', 'One', 3), ('202611', 'A1', 'G3', 'Three', 2);
insert into rpt_busstationlist (yearmonth, area_code, org_group_id, orgname, stacount) values
 ('202611', 'A1', 'G1', 'One', 30), ('202612', 'A1', 'G1', 'One', 31);");
        }

        [Fact]
        public void Buscarlist_answers_the_month_of_the_area_and_company()
        {
            // The 5th of November selects month 202611, which excludes the 202610 row and area A2.
            // Counts come back as decimals.
            var rows = Db.Json(new DatabaseController().Buscarlist("A1", "G1", new DateTime(2026, 11, 5)));
            Assert.Single(rows);
            Assert.Equal("202611", rows[0]["searchdate"]);
            Assert.Equal(10m, rows[0]["opercount"]);
            Assert.Equal(4m, rows[0]["elecount"]);
            Assert.Equal("One", rows[0]["orgname"]);

            // A null area and an empty company apply no filter, so both 202611 rows come back.
            var all = Db.Json(new DatabaseController().Buscarlist(null, "", new DateTime(2026, 11, 5)));
            Assert.Equal(2, all.Length);
        }

        [Fact]
        public void Bussitelist_answers_each_company_of_the_area()
        {
            // Both A1 companies in 202611 come back, G1 then G3.
            var rows = Db.Json(new DatabaseController().Bussitelist("A1", null, new DateTime(2026, 11, 1)));
            Assert.Equal(2, rows.Length);
            Assert.Equal("G3", rows[1]["orgid"]);
            Assert.Equal(2m, rows[1]["sitecount"]);
        }

        [Fact]
        public void Busstationlist_answers_the_month()
        {
            // Only the 202612 row matches the December date.
            var rows = Db.Json(new DatabaseController().Busstationlist(null, null, new DateTime(2026, 12, 1)));
            Assert.Single(rows);
            Assert.Equal(31m, rows[0]["stacount"]);
        }

        /// <summary>
        /// The property names differ in case from the columns orgname and opercount, and the
        /// mapping must still fill them.
        /// </summary>
        public class CarCount
        {
            public string OrgName { get; set; }
            public int OPERCOUNT { get; set; }
        }

        [Fact]
        public void Report_joins_conditions_binds_plain_and_null_parameters_and_maps_columns_whatever_their_case()
        {
            // The first parameter adds no condition; the other two add theirs. With :p_org null,
            // coalesce falls back to :p_area, so the query keeps YEARMONTH 202611 in AREA_CODE A1
            // and yields the single One row with 10.
            var report = new ReportBuscarlistData();
            report.Add(new Parameter(":p_month", "202611"));
            report.Add(new Parameter(":p_area", "A1", "YEARMONTH = :p_month"));
            report.Add(new Parameter(":p_org", null, "AREA_CODE = coalesce(:p_org, :p_area)"));
            var rows = report.Query<CarCount>();
            Assert.Single(rows);
            Assert.Equal("One", rows[0].OrgName);
            Assert.Equal(10, rows[0].OPERCOUNT);
        }
    }
}
