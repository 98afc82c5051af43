/*
 * Bus counts at one point in time: operating, non-operating and total. The operating online rate
 * is held as a string, so it is not computed here from the counts.
 */
using System;
using Com.DortaLio.Bus.Common;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "PolicyPromotion")]
    public class OnlineData : Model
    {
        [DataMember]
        public DateTime Time { get; set; }

        [DataMember]
        public decimal OperatingBusCount { get; set; }

        [DataMember]
        public decimal NonOperatingBusCount { get; set; }

        [DataMember]
        public decimal AllBusCount { get; set; }
        [DataMember]
        public string OperatingBusOnlineRate { get; set; }
    }
}
