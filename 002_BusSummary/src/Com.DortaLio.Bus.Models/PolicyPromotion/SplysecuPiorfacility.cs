/*
 * Row per organization group, area type and year-month, holding bus-lane length and
 * priority-junction count as doubles.
 */
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    public class SplysecuPiorfacility : Model
    {
        public string AreaType { get; set; }
        public string OrgGroupID { get; set; }
        public string OrgGroup { get; set; }
        public string YearMonth { get; set; }
        public double BusLanLength { get; set; }
        public double PriorityJunctionCount { get; set; }
    }
}
