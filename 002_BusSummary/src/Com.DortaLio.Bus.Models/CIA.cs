/*
 * Display model that groups six indicator blocks, each holding a title, a date and a dictionary of
 * details keyed by string. Each detail combines its value, unit and difference into a single Desc
 * string.
 */
using Com.DortaLio.Bus.Common;
using System.Collections.Generic;

namespace Com.DortaLio.Bus.Models
{
    public class CIA
    {
        public CIAItem BusInst { get; set; }
        public CIAItem BusInvest { get; set; }
        public CIAItem SevQuty { get; set; }
        public CIAItem CapInvest { get; set; }
        public CIAItem BusIncome { get; set; }
        public CIAItem PsgFlow { get; set; }
    }

    public class CIAItem
    {
        public CIAItem()
        {
            // Details starts as an empty dictionary, so entries can be added to a new item without
            // a null check.
            Details = new Dictionary<string, CIAItemDetail>();
        }

        public string Title { get; set; }
        public string Date { get; set; }
        public Dictionary<string, CIAItemDetail> Details { get; set; }
        
    }

    public class CIAItemDetail
    {
        public string Label { get; set; }
        public string Unit { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Built on every read. A missing Value gives an empty string, and "NaN" drops the unit.
        /// For example, Value 12, Unit % and Diff +3 give "12%(+3)", while Value NaN with Diff 0
        /// gives "NaN(0)".
        /// </summary>
        public string Desc { 
            get
            {
                if (Value.IsNullOrEmpty())
                {
                    return string.Empty;
                }
                else if(Value == "NaN"){
                    return string.Format("{0}({1})", Value, Diff); 
                }
                else
                {
                    return string.Format("{0}{1}({2})", Value, Unit, Diff);
                }
            } 
        }
        public string Diff { get; set; }
        public Trend Trend { get; set; }
    }
}
