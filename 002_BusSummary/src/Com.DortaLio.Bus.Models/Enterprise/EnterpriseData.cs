/*
 * Flat record for one organization, covering its identity, contacts, parent organization, region,
 * registration date and headcounts. Unlike the contract types, it carries no DataContract
 * attributes. register_date is the only nullable value here.
 */
using Com.DortaLio.Bus.Common;
using System;

namespace Com.DortaLio.Bus.Models
{
    public class EnterpriseData : Model
    {
        public string org_id { get; set; }
        public string org_name { get; set; }
        public string linkman { get; set; }
        public string principal { get; set; }
        /// <summary>
        /// Counts are decimals rather than ints and are never null, so an unset count reads as 0.
        /// </summary>
        public decimal emp_count { get; set; }
        public decimal bus_count { get; set; }
        public decimal route_count { get; set; }
        public decimal site_count { get; set; }
        public decimal driver_count { get; set; }
        public string address { get; set; }
        public DateTime? register_date { get; set; }
        public string parent_org_id { get; set; }
        public string parent_org_name { get; set; }
        public string region_area { get; set; }
        public string telephone { get; set; }
        public string fax { get; set; }
        public string post { get; set; }
        public decimal org_grade { get; set; }
        public string area_code { get; set; }
    }
}
