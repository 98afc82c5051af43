/*
 * Row of counts for one search date and time section within one organization and area code. All
 * counts are decimals. Several other types share the PolicyPromotion contract name, so the
 * contract name alone does not distinguish them.
 */
using Com.DortaLio.Bus.Common;
using System;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "PolicyPromotion")]
    public class AmpmpeakData : Model
    {
        [DataMember]
        public DateTime searchdate { get; set; }
        [DataMember]
        public string timesection { get; set; }
        [DataMember]
        public decimal owncount { get; set; }
        [DataMember]
        public decimal onlcount { get; set; }
        [DataMember]
        public decimal opercount { get; set; }
        [DataMember]
        public decimal noopercount { get; set; }
        [DataMember]
        public string areacode { get; set; }
        [DataMember]
        public string orgname { get; set; }
        [DataMember]
        public string orgid { get; set; }
    }
}
