/*
 * Option entry with the same code sequence, name and value as Option, plus organization id, area
 * code and route grade strings.
 */
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    public class DepintervalRouteOption: Model
    {
        public string CodeSequence { get; set; }
        public string CodeName { get; set; }
        public string CodeValue { get; set; }

        public string OrgID { get; set; }
        public string AreaCode { get; set; }
        public string RouteGrade { get; set; }
    }
}
