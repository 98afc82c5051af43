/*
 * Holds per-year rows of STD_COUNT against POPULATION_NUMBER and charts them by year through the
 * QUERY_YEAR overload of ToChart, with STD_COUNT_BY_10THOUSAND as the value.
 */
using Com.DortaLio.Bus.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    public class SplysecuStdcoeffby10th
    {
        public List<SplysecuStdcoeffby10thModel> Rows { get; set; }

        public Chart Chart
        {
            get
            {
                // Rows for the same year are summed across ORG_GROUP and POPULATION_TYPE, so two
                // rows of 3.5 and 1.5 in one year plot as 5.
                return Rows.ToChart("万人拥有公交标台数", r => r.STD_COUNT_BY_10THOUSAND);
            }
        }

        public SplysecuStdcoeffby10th()
        {
            // Starts empty, so Chart can be read before any rows are added.
            Rows = new List<SplysecuStdcoeffby10thModel>();
        }
    }

    [DataContract(Name = "Splysecu")]
    public class SplysecuStdcoeffby10thModel : Model
    {
        [DataMember]
        public string QUERY_YEAR { get; set; }
        [DataMember]
        public string POPULATION_TYPE { get; set; }
        [DataMember]
        public decimal STD_COUNT { get; set; }
        [DataMember]
        public decimal POPULATION_NUMBER { get; set; }
        [DataMember]
        public decimal STD_COUNT_BY_10THOUSAND { get; set; }
        [DataMember]
        public string AREA_CODE { get; set; }
        [DataMember]
        public string ORG_GROUP { get; set; }
    }
}
