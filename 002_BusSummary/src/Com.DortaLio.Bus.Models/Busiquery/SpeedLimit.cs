/*
 * Holds one speed limit record for a route: an optional effective and expiry date window, a start
 * and end section, a daily begin/end time and max/min speeds, all kept as strings apart from the
 * two nullable dates.
 */
using System;
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models.Busiquery
{
    public class SpeedLimit: Model
    {
        public string SN { get; set; }
        public string RouteId { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public DateTime? ExpireDate { get; set; }
        public string StartSection { get; set; }
        public string EndSection { get; set; }
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        public string MaxLimitSpeed { get; set; }
        public string MinLimitSpeed { get; set; }
    }
}
