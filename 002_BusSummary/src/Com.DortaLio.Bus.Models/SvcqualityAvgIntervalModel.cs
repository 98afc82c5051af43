using Com.DortaLio.Bus.Common;
using System;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// RunDate is non-nullable, so an unset date reads as DateTime.MinValue. DispatchInterval is
    /// decimal, so an averaged interval keeps its fraction. TimeSection and RunDirection are plain
    /// strings.
    /// </summary>
    public class SvcqualityAvgIntervalModel : Model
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
        /// 时段
        /// </summary>
        public string TimeSection { get; set; }

        /// <summary>
        /// 运行方向
        /// </summary>
        public string RunDirection { get; set; }

        /// <summary>
        /// 平均发车间隔
        /// </summary>
        public decimal DispatchInterval { get; set; }

        /// <summary>
        /// 区域编码
        /// </summary>
        public string AreaCode { get; set; }

        /// <summary>
        /// 机构组编码
        /// </summary>
        public string OrgGroup { get; set; }

        /// <summary>
        /// 运营企业编码
        /// </summary>
        public string OrgGroupId { get; set; }
    }
}
