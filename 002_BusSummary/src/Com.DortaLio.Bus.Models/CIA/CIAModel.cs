/*
 * Data contracts for the CIA row types: an abstract base carries TAG, ORG_GROUP and BUSINESS_DATE,
 * and five subclasses add their own figures. The base members are value types except ORG_GROUP, so
 * TAG and BUSINESS_DATE cannot be null. Every subclass figure is nullable, so a row can leave any
 * single figure unset without affecting the others.
 */
using System;
using Com.DortaLio.Bus.Common;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// Abstract, so rows are created as one of the subclasses, and each subclass inherits these
    /// three members under its own contract name.
    /// </summary>
    [DataContract(Name = "CIA")]
    public abstract class CIAModel: Model
    {
        [DataMember]
        public int TAG { get; set; }

        [DataMember]
        public string ORG_GROUP { get; set; }

        [DataMember]
        public DateTime BUSINESS_DATE { get; set; }
    }

    /// <summary>
    /// Counts for routes, subroutes, sites, stations, staff and drivers. ROUTE_LENGTH is an int, so
    /// it cannot hold a fractional length.
    /// </summary>
    [DataContract(Name = "CIABusInst")]
    public class CIABusInst : CIAModel
    {

        [DataMember]
        public int? ROUTE_COUNT { get; set; }
        [DataMember]
        public int? SUBROUTE_COUNT { get; set; }
        [DataMember]
        public int? ROUTE_LENGTH { get; set; }
        [DataMember]
        public int? SITE_COUNT { get; set; }
        [DataMember]
        public int? STATION_COUNT { get; set; }
        [DataMember]
        public int? EMP_COUNT { get; set; }
        [DataMember]
        public int? DRIVER_COUNT { get; set; }
    }

    /// <summary>
    /// Vehicle quantities are ints, while the air-conditioning scale and the three utilization
    /// ratios are decimals.
    /// </summary>
    [DataContract(Name = "CIABusInvest")]
    public class CIABusInvest : CIAModel
    {
        [DataMember]
        public int? OWNED_QTY { get; set; }
        [DataMember]
        public int? ACTUAL_OP_QTY { get; set; }
        [DataMember]
        public int? OP_QTY { get; set; }
        [DataMember]
        public int? STANDARD_QTY { get; set; }
        [DataMember]
        public decimal? AIR_COND_SCALE { get; set; }
        [DataMember]
        public decimal? INVEST_QTY_UTIL_RATIO { get; set; }
        [DataMember]
        public decimal? INVEST_MIL_UTIL_RATIO { get; set; }
        [DataMember]
        public decimal? INVEST_TIME_UTIL_RATIO { get; set; }
    }

    /// <summary>
    /// Four rates held as nullable decimals; this type does not fix whether they are fractions or
    /// percentages.
    /// </summary>
    [DataContract(Name = "CIASevQuty")]
    public class CIASevQuty : CIAModel
    {
        [DataMember]
        public decimal? FIRST_LAST_PUNCT_RATE { get; set; }
        [DataMember]
        public decimal? TRAIN_PUNCT_RATE { get; set; }
        [DataMember]
        public decimal? SHIFT_FULFILLED_RATE { get; set; }
        [DataMember]
        public decimal? DEPA_INTE_FULFILLED_RATE { get; set; }
    }

    /// <summary>
    /// Combines an integer DEPA_FREQ with decimal mileage and hours.
    /// </summary>
    [DataContract(Name = "CIACapInvest")]
    public class CIACapInvest : CIAModel
    {
        [DataMember]
        public int? DEPA_FREQ { get; set; }
        [DataMember]
        public decimal? OP_MIL { get; set; }
        [DataMember]
        public decimal? OP_HOURS { get; set; }
    }

    /// <summary>
    /// Amounts and volumes are decimals and the *_PT fields are ints. A null member means the
    /// figure is absent, which is not the same as zero.
    /// </summary>
    [DataContract(Name = "CIABusIncome")]
    public class CIABusIncome : CIAModel
    {
        [DataMember]
        public decimal? COIN_INCOME { get; set; }
        [DataMember]
        public decimal? IC_INCOME { get; set; }
        [DataMember]
        public decimal? OP_INCOME { get; set; }
        [DataMember]
        public decimal? DIS_AMOUNT { get; set; }
        [DataMember]
        public decimal? THS_INCOME { get; set; }
        [DataMember]
        public decimal? SGL_AVG_INCOME { get; set; }
        [DataMember]
        public int? COIN_PT { get; set; }
        [DataMember]
        public int? IC_PT { get; set; }
        [DataMember]
        public int? PSG_FLOW_PT { get; set; }
        [DataMember]
        public int? DIS_PT { get; set; }
        [DataMember]
        public decimal? THS_TRFC_VOLUME { get; set; }
        [DataMember]
        public decimal? SGL_AVG_TRFC_VOLUME { get; set; }
    }
}
