/*
 * Carries one route row keyed by route ID and search date, with decimal counts, mileage, flow and
 * ratio figures, first and last times, and area and organization identifiers.
 */
using System;

using Com.DortaLio.Bus.Common;
namespace Com.DortaLio.Bus.Models
{
    public class RouteInfo : Model, IPaginable
    {
        public DateTime searchdate { get; set; }

        public string routeid { get; set; }

        public string routename { get; set; }

        public decimal plancount { get; set; }

        public decimal actcount { get; set; }

        public decimal buscount { get; set; }

        public decimal opmile { get; set; }

        public decimal passflows { get; set; }

        public DateTime firsttime { get; set; }

        public DateTime lasttime { get; set; }

        public decimal flratio { get; set; }

        public decimal routeratio { get; set; }

        public decimal opqty { get; set; }

        public string areacode { get; set; }

        public string orgname { get; set; }

        public string orgid { get; set; }

        /// <summary>
        /// Implements IPaginable, so a paged query can return the overall item count on the row
        /// itself.
        /// </summary>
        public int TotalItems { get; set; }

        /// <summary>
        /// The four Total properties also sit on each row, so a paged result can carry overall sums
        /// and averages without a separate summary object.
        /// </summary>
        public decimal TotalSumOpmile { get; set; }

        public decimal TotalAverageOpmile { get; set; }

        public decimal TotalSumPassflows { get; set; }
        
        public decimal TotalAveragePassflows { get; set; }
    }
}
