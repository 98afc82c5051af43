/*
 * Time band for one route, with weekday range and start and end times as strings and departure
 * interval and turnaround time as decimals.
 */
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    public class PeakValley : Model
    {
        public decimal Id { get; set; }
        public string RouteId { get; set; }
        public string Name { get; set; }
        public string WeekStart { get; set; }
        public string WeekEnd { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public decimal DepartureInterval { get; set; }
        public decimal TurnaroundTime { get; set; }
    }
}
