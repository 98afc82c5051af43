/*
 * Holds a chart's title together with a list of category labels and a list of untyped values; the
 * constructor starts both lists empty.
 */
using System.Collections.Generic;

namespace Com.DortaLio.Bus.Models
{
    public class Chart
    {
        public string title { get; set; }

        public List<string> category { get; set; }

        public List<object> value { get; set; }

        public Chart()
        {
            category = new List<string>();
            value = new List<object>();
        }
    }
}
