/*
 * Generic option entry holding a code sequence, name and value, all as strings.
 */
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    public class Option : Model
    {
        public string CodeSequence { get; set; }
        public string CodeName { get; set; }
        public string CodeValue { get; set; }
    }
}
