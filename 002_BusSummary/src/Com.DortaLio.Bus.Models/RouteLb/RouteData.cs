/*
 * Paged route record with route and subroute ids, bus count, optional begin and end dates, grade,
 * type, organization and area. IsActive, IsEndWithAlphabet, IsSuburban and RouteLength are
 * strings, so this type does not fix their allowed values.
 */
using Com.DortaLio.Bus.Common;
using System;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "RouteLb")]
    public class RouteData : Model, IPaginable
    {
        [DataMember]
        public string SubRouteId { get; set; }
        [DataMember]
        public string RouteId { get; set; }
        [DataMember]
        public string RouteName { get; set; }
        [DataMember]
        public decimal BusCount { get; set; }
        [DataMember]
        public DateTime? BeginDate { get; set; }
        [DataMember]
        public DateTime? EndDate { get; set; }
        [DataMember]
        public string Linkman { get; set; }
        [DataMember]
        public string RouteGrade { get; set; }
        [DataMember]
        public string OrgId { get; set; }
        [DataMember]
        public string ParentOrgId { get; set; }
        [DataMember]
        public string AreaCode { get; set; }
        [DataMember]
        public string RouteType { get; set; }
        [DataMember]
        public string IsActive { get; set; }
        [DataMember]
        public string IsEndWithAlphabet { get; set; }
        [DataMember]
        public string IsSuburban { get; set; }
        [DataMember]
        public string OrgName { get; set; }
        [DataMember]
        public string orggroupname { get; set; }
        [DataMember]
        public string RouteLength { get; set; }

        /// <summary>
        /// Neither this member nor TotalSumbus_count has a DataMember attribute, so contract-based
        /// serializers skip both.
        /// </summary>
        public int TotalItems { get; set; }

        public decimal TotalSumbus_count { get; set; }

    }
}
