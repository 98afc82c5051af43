/*
 * Row per parent organization and date holding owncount, stdcount and several category counts, all
 * as decimals. searchdate is a string here, unlike the DateTime searchdate in the other
 * StationProvideCapa and PolicyPromotion rows, so any date format passes through unchecked.
 */
using Com.DortaLio.Bus.Common;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "StationProvideCapa")]
    public class CaranalyzeData : Model
    {
        [DataMember]
        public string searchdate { get; set; }
        [DataMember]
        public decimal owncount { get; set; }
        [DataMember]
        public decimal stdcount { get; set; }
        [DataMember]
        public decimal advancount { get; set; }
        [DataMember]
        public decimal aircount { get; set; }
        [DataMember]
        public decimal lowcount { get; set; }
        [DataMember]
        public decimal gascount { get; set; }
        [DataMember]
        public decimal diecount { get; set; }
        [DataMember]
        public decimal cngcount { get; set; }
        [DataMember]
        public decimal mixcount { get; set; }
        [DataMember]
        public string AreaCode { get; set; }
        [DataMember]
        public string ParentOrgname { get; set; }
        [DataMember]
        public string parentid { get; set; }
    }
}
