/*
 * Holds one route segment record with its first and last station names; every field, including
 * IsActive, is kept as a string.
 */
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models.Busiquery
{
    public class RouteTerminalStation: Model
    {
        public string SN { get; set; }
        public string RouteId { get; set; }
        public string SegmentName { get; set; }
        public string FirstStationName { get; set; }
        public string LastStationName { get; set; }
        public string IsActive { get; set; }
    }
}
