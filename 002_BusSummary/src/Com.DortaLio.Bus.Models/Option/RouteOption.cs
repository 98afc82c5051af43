/*
 * Route option holding a route id and route name, both as strings.
 */
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    public class RouteOption : Model
    {
        public string routeid { get; set; }
        public string routename { get; set; }
    }
}
