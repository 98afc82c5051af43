/*
 * Organization option entry with name, value and ParentCode, all as strings.
 */
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    public class OrgOption : Model
    {
        public string CodeName { get; set; }
        public string CodeValue { get; set; }
        public string ParentCode { get; set; }
    }
}
