/*
 * Daily row per parent organization with serving and total bus counts. UtilizationRate is stored
 * beside the counts and is not computed from them here.
 */
using Com.DortaLio.Bus.Common;
using System;

namespace Com.DortaLio.Bus.Models
{
    public class UtilizationData : Model
    {
        public DateTime OperatingDate { get; set; }
        public decimal ServingBusCount { get; set; }
        public decimal AllBusCount { get; set; }
        public decimal UtilizationRate { get; set; }
        public string AreaCode { get; set; }
        public string ParentOrgName { get; set; }
        public string ParentOrgId { get; set; }
    }
}
