/*
 * Row for an organization and operating date, with optional start and end dates. It holds a
 * sequence count, run miles, three passenger-load figures as decimals, an area code and a PeakHour
 * boolean.
 */
using Com.DortaLio.Bus.Common;
using System;

namespace Com.DortaLio.Bus.Models
{
    public class TransCapabilityData : Model
    {
        public DateTime OperatingDate { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public decimal SeqCount { get; set; }
        public decimal RunMiles { get; set; }
        public decimal LoadPassengerCapability { get; set; }
        public decimal LoadPassengerPerBus { get; set; }
        public decimal LoadPassengerPerMile { get; set; }
        public string OrgName { get; set; }
        public string OrgID { get; set; }
        public bool PeakHour { get; set; }
        public string AreaCode { get; set; }
    }
}
