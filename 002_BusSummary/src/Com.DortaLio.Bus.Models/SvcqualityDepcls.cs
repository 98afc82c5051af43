using Com.DortaLio.Bus.Common;
using System;
using System.Collections.Generic;

namespace Com.DortaLio.Bus.Models
{
    public class SvcqualityDepcls
    {
        /// <summary>
        /// Both lists start empty, so a new instance can be iterated or added to without a null
        /// check.
        /// </summary>
        public List<SvcqualityDepclsModel> Rows { get; set; } = new List<SvcqualityDepclsModel>();
        public List<SvcqualityDepclsChartModel> eChartRows { get; set; } = new List<SvcqualityDepclsChartModel>();

    }

    public class SvcqualityDepclsChartModel : Model
    {
        /// <summary>
        /// 时间段
        /// </summary>
        public string TimeStamps { get; set; }

        /// <summary>
        /// 路网切线量
        /// </summary>
        public int ROUTE_COUNT { get; set; }
    }

    /// <summary>
    /// Property names are upper snake case, unlike the other models, so any name-based mapping
    /// depends on this exact spelling. DEPCLS_TYPE is a string, so compare it with "2" or "3" as
    /// text. RUN_DATE and BUSINESS_DATE are non-nullable.
    /// </summary>
    public class SvcqualityDepclsModel : Model
    {
        /// <summary>
        /// 运营日期
        /// </summary>
        public DateTime RUN_DATE { get; set; }
        /// <summary>
        /// 切线类型：2:进场切线;3:出场切线
        /// </summary>
        public string DEPCLS_TYPE { get; set; }
        /// <summary>
        /// 切线开始时间
        /// </summary>
        public string START_TIME { get; set; }
        /// <summary>
        /// 切线结束时间
        /// </summary>
        public string END_TIME { get; set; }

        /// <summary>
        /// 线路切线量
        /// </summary>
        public int ROUTE_COUNT { get; set; }

        /// <summary>
        /// 区域编码
        /// </summary>
        public string AREA_CODE { get; set; }

        /// <summary>
        /// 机构组
        /// </summary>
        public string ORG_GROUP { get; set; }

        /// <summary>
        /// 机构组编码
        /// </summary>
        public string ORG_GROUP_ID { get; set; }

        /// <summary>
        /// 营运日期
        /// </summary>
        public DateTime BUSINESS_DATE { get; set; }

        /// <summary>
        /// 运营时段
        /// </summary>
        public string TimeStamps { get; set; }

    }
}
