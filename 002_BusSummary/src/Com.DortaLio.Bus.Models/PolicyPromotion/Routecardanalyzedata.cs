/*
 * Paged row keyed by search date and route. It holds station and time strings, a vehicle number, a
 * decimal vehicle length and card count, and area and organization fields. The times are strings,
 * so they are not checked as times here.
 */
using Com.DortaLio.Bus.Common;
using System;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "PolicyPromotion")]
    public class Routecardanalyzedata : Model, IPaginable
    {
        [DataMember]
        public DateTime searchdate { get; set; }
        [DataMember]
        public string routeid { get; set; }
        [DataMember]
        public string routename { get; set; }
        [DataMember]
        public string lestation { get; set; }
        [DataMember]
        public string arstation { get; set; }
        [DataMember]
        public string routesend { get; set; }
        [DataMember]
        public string letime { get; set; }
        [DataMember]
        public string artime { get; set; }
        [DataMember]
        public string carnumber { get; set; }
        [DataMember]
        public decimal carlength { get; set; }
        [DataMember]
        public decimal cardcount { get; set; }
        [DataMember]
        public string areacode { get; set; }
        [DataMember]
        public string orgname { get; set; }
        [DataMember]
        public string orgid { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so contract-based serializers neither write nor read it.
        /// </summary>
        public int TotalItems { get; set; }
    }
}
