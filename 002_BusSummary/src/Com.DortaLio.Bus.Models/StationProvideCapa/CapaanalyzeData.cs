/*
 * Row for a route at a search date and time, holding opercap, passflow and ratio. The ratio is a
 * stored decimal, not derived here from the other two, so all three values arrive as supplied.
 */
using Com.DortaLio.Bus.Common;
using System;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "StationProvideCapa")]
    public class CapaanalyzeData : Model
    {
        [DataMember]
        public DateTime searchdate { get; set; }
        [DataMember]
        public string searchtime { get; set; }
        [DataMember]
        public string routename { get; set; }
        [DataMember]
        public string routeid { get; set; }
        [DataMember]
        public decimal opercap { get; set; }
        [DataMember]
        public decimal passflow { get; set; }
        [DataMember]
        public decimal ratio { get; set; }
        [DataMember]
        public string areacode { get; set; }
        [DataMember]
        public string orgname { get; set; }
        [DataMember]
        public string orgid { get; set; }
    }
}
