using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// A scheduled plan per route. TrainNumber and OperationMileage are float, unlike the decimals
    /// elsewhere, so summing them can pick up binary rounding error. StartTime and EndTime are
    /// text, so ordering by time depends on their format.
    /// </summary>
    public class PlanData : Model, IPaginable
    {
        public int Sequence { get; set; }

        /// <summary>
        /// 父公司ID
        /// </summary>
        public string ParentOrgId { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string OrgId { get; set; }

        /// <summary>
        /// 公司
        /// </summary>
        public string OrgGroup { get; set; }

        /// <summary>
        /// 线路ID
        /// </summary>
        public string RouteId { get; set; }

        /// <summary>
        /// 线路名称
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 班次数
        /// </summary>
        public int ClassNumber { get; set; }

        /// <summary>
        /// 班次类型
        /// </summary>
        public string ClassType { get; set; }

        /// <summary>
        /// 列车数
        /// </summary>
        public float TrainNumber { get; set; }

        /// <summary>
        /// 首站
        /// </summary>
        public string FstStation { get; set; }

        /// <summary>
        /// 终点站
        /// </summary>
        public string LstStation { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 运营里程
        /// </summary>
        public float OperationMileage { get; set; }

        /// <summary>
        /// 运营时间
        /// </summary>
        public int OperationTime { get; set; }

        /// <summary>
        /// Kept apart from Sequence; neither is set or checked here.
        /// </summary>
        public int RowNumber { get; set; }

        /// <summary>
        /// Paging total carried on each row.
        /// </summary>
        public int TotalItems { get; set; }
    }
}
