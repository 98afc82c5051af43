/*
 * Two PolicyPromotion contracts. Saleanalyzedata is one dated row per organization.
 * SaleanalyzedataModel spans a start-to-end date range with plural-named totals. Nothing here
 * builds the model from the rows; the two are linked only by matching field names.
 */
using Com.DortaLio.Bus.Common;
using System;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    [DataContract(Name = "PolicyPromotion")]
    public class Saleanalyzedata : Model
    {
        [DataMember]
        public DateTime searchdate { get; set; }
        [DataMember]
        public decimal preamount { get; set; }
        [DataMember]
        public decimal operamount { get; set; }
        [DataMember]
        public decimal precount { get; set; }
        [DataMember]
        public decimal flowcount { get; set; }
        [DataMember]
        public string AreaCode { get; set; }
        [DataMember]
        public string orgname { get; set; }
        [DataMember]
        public string orgid { get; set; }
    }

    [DataContract(Name = "PolicyPromotion")]
    public class SaleanalyzedataModel : Model
    {
        [DataMember]
        public DateTime startdate { get; set; }
        [DataMember]
        public DateTime enddate { get; set; }
        [DataMember]
        public decimal preamounts { get; set; }
        [DataMember]
        public decimal operamounts { get; set; }
        [DataMember]
        public decimal precounts { get; set; }
        /// <summary>
        /// notprecounts has no counterpart in Saleanalyzedata, and orgnames is a single string
        /// rather than a list.
        /// </summary>
        [DataMember]
        public decimal notprecounts { get; set; }
        [DataMember]
        public decimal flowcounts { get; set; }
        [DataMember]
        public string orgnames { get; set; }
    }
}
