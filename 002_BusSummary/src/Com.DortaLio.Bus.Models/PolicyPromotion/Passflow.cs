/*
 * Passenger flow by station and time section, in three types. PassflowModel is the serialized row
 * that includes organization fields. PassflowRow is the trimmed row with formatted date and
 * holiday text. Passflow holds a list of rows and turns them into a line chart. ToRow converts a
 * model into a row, and Passflow.Chart hands its rows to ToLineChart with FLOW_COUNT as the
 * plotted value.
 */
using Com.DortaLio.Bus.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// 站点时段客流分析: 可以用来显示 Line Chart
    /// </summary>
    public class Passflow
    {
        public List<PassflowRow> Rows { get; set; }

        public LineChart Chart
        {
            get
            {
                // Rebuilt from the current Rows on every read, so edits to Rows appear on the next
                // read. If Rows is set to null, reading this property throws.
                return Rows.ToLineChart("站点时段客流分析", row => row.FLOW_COUNT);
            }
        }

        public Passflow()
        {
            // Starts with an empty list so Chart can be read straight away; an empty list gives a
            // chart with only the title.
            Rows = new List<PassflowRow>();
        }
    }

    public class PassflowRow
    {
        public DateTime QUERY_DATE { get; set; }
        public string QUERY_DATE_DESC { 
            get
            {
                // Formats the date as year-month-day digits and drops the time part of QUERY_DATE.
                return QUERY_DATE.ToString("yyyy-MM-dd");
            }
        }
        public string ROUTE_ID { get; set; }
        public string ROUTE_NAME { get; set; }
        public string STATION_NO { get; set; }
        public string STATION_NAME { get; set; }
        /// <summary>
        /// -H 表示节假日
        ///  -N 表示工作日
        /// </summary>
        public string HOLIDAY_FLAG { get; set; }

        public string HOLIDAY_FLAG_DESC
        {
            get
            {
                // Only an exact, case-sensitive "H" maps to the yes text; "N", null or any other
                // value maps to the no text.
                return HOLIDAY_FLAG == "H" ? "是" : "否";
            }
        }

        public string TIME_SECTION { get; set; }

        public decimal FLOW_COUNT { get; set; }
    }


    /// <summary>
    /// Serialized counterpart of PassflowRow that adds area code and organization id and name.
    /// ToRow copies the shared members and drops those three.
    /// </summary>
    [DataContract(Name = "PolicyPromotion")]
    public class PassflowModel : Model
    {
        /// <summary>
        /// 统计日期 
        /// </summary>
        [DataMember]
        public DateTime QUERY_DATE { get; set; }
        /// <summary>
        /// 线路代码 
        /// </summary>
        [DataMember]
        public string ROUTE_ID { get; set; }
        /// <summary>
        /// 线路名称 
        /// </summary>
        [DataMember]
        public string ROUTE_NAME { get; set; }
        /// <summary>
        /// 站点编码 
        /// </summary>
        [DataMember]
        public string STATION_NO { get; set; }
        /// <summary>
        /// 站点名称 
        /// </summary>
        [DataMember]
        public string STATION_NAME { get; set; }
        /// <summary>
        /// -H 表示节假日
        ///  -N 表示工作日
        /// </summary>
        [DataMember]
        public string HOLIDAY_FLAG { get; set; }
        /// <summary>
        /// 时段区分
        /// </summary>
        [DataMember]
        public string TIME_SECTION { get; set; }
        /// <summary>
        /// 刷卡人次 
        /// </summary>
        [DataMember]
        public decimal FLOW_COUNT { get; set; }
        /// <summary>
        /// 区号 
        /// </summary>
        [DataMember]
        public string AREA_CODE { get; set; }
        /// <summary>
        /// 组织编码 
        /// </summary>
        [DataMember]
        public string ORG_GROUP_ID { get; set; }
        /// <summary>
        /// 组织名称 
        /// </summary>
        [DataMember]
        public string ORG_GROUP { get; set; }
    }
}
