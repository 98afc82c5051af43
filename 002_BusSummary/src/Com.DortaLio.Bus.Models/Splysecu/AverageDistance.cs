/*
 * Paged row holding an operating month, route name and average distance as strings, plus parent
 * organization fields and a decimal TotalAverageDistance beside TotalItems.
 */
using Com.DortaLio.Bus.Common;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "Splysecu")]
    public class AverageDistanceData : Model, IPaginable
    {
        public string OperatingMonth { get; set; }
        public string RouteName { get; set; }
        public string AverageDistance { get; set; }
        public string AreaCode { get; set; }
        public string ParentOrgName { get; set; }
        public string ParentOrgId { get; set; }
        public int TotalItems { get; set; }
        public decimal TotalAverageDistance { get; set; }
    }
}
