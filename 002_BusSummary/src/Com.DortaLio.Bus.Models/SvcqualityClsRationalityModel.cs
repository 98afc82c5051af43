using Com.DortaLio.Bus.Common;
using System;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// RouteLength is text while AvgCount is decimal, so parse RouteLength before any arithmetic.
    /// Rationality holds the overall assessment as a string, not a number or flag.
    /// </summary>
    public class SvcqualityClsRationalityModel : Model
    {
        /// <summary>
        /// 运营日期
        /// </summary>
        public DateTime RunDate { get; set; }

        /// <summary>
        /// 线路编码
        /// </summary>
        public string RouteId { get; set; }

        /// <summary>
        /// 线路长度
        /// </summary>
        public string RouteLength { get; set; }

        /// <summary>
        /// 切线量占比
        /// </summary>
        public decimal AvgCount { get; set; }

        /// <summary>
        /// 合理性整体评估
        /// </summary>
        public string Rationality { get; set; }

        /// <summary>
        /// 区域编码
        /// </summary>
        public string AreaCode { get; set; }

        /// <summary>
        /// 机构组
        /// </summary>
        public string OrgGroup { get; set; }

        /// <summary>
        /// 机构组编码
        /// </summary>
        public string OrgGroupId { get; set; }
    }
}
