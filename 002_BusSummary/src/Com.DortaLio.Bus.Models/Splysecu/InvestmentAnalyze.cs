/*
 * Route investment figures per year-month and organization group. RouteInvestAnalyzeData holds one
 * period's route count, miles and schedule rate. RouteInvestAnalyzeModel places a current and a
 * previous set of those figures side by side.
 */
using Com.DortaLio.Bus.Common;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "Splysecu")]
    public class RouteInvestAnalyzeData:Model
    {
        [DataMember]
        public string YearMonth { get; set; }
        [DataMember]
        public int RouteCount { get; set; }
        [DataMember]
        public decimal RouteMiles { get; set; }
        [DataMember]
        public decimal ScheduleRates { get; set; }
        [DataMember]
        public string AreaCode { get; set; }
        [DataMember]
        public string OrgGroup { get; set; }
        [DataMember]
        public string orggroupid { get; set; }
    }

    /// <summary>
    /// The Curr and Pre fields mirror RouteCount, RouteMiles and ScheduleRates. There is only one
    /// YearMonth, so the previous period's month is not stored.
    /// </summary>
    [DataContract(Name = "Splysecu")]
    public class RouteInvestAnalyzeModel : Model
    {
        [DataMember]
        public string YearMonth { get; set; }
        [DataMember]
        public string OrgGroup { get; set; }
        [DataMember]
        public string orggroupid { get; set; }
        [DataMember]
        public int CurrRouteCount { get; set; }
        [DataMember]
        public decimal CurrRouteMiles { get; set; }
        [DataMember]
        public decimal CurrRouteRates { get; set; }
        [DataMember]
        public int PreRouteCount { get; set; }
        [DataMember]
        public decimal PreRouteMiles { get; set; }
        [DataMember]
        public decimal PreRouteRates { get; set; }
    }

}
