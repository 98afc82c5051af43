/*
 * Row of device-online, operating and non-operating bus counts for one organization group,
 * operating date and time section. DayOfWeek is a separate string beside OperatingDate, and
 * nothing here keeps the two consistent.
 */
using System;
using Com.DortaLio.Bus.Common;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "PolicyPromotion")]
    public class FixedOnlineData:Model
    {
        [DataMember]
        public string OrgGroup { get; set; }
        [DataMember]
        public DateTime OperatingDate { get; set; }
        [DataMember]
        public string DayOfWeek { get; set; }
        [DataMember]
        public string timesection { get; set; }
        [DataMember]
        public decimal DeviceOnlineCount { get; set; }
        [DataMember]
        public decimal OperatingBusCount { get; set; }
        [DataMember]
        public decimal NonOperatingBusCount { get; set; }
    }
}
