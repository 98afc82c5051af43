using System;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// 车辆基础信息数据模型
    /// </summary>
    public class BusBasicInfo : Common.Model
    {
        /// <summary>
        /// 车辆ID
        /// </summary>
        public string BusId { get; set; }

        /// <summary>
        /// 车牌号码
        /// </summary>
        public string License { get; set; }

        /// <summary>
        /// 车架号
        /// </summary>
        public string Vin { get; set; }

        /// <summary>
        /// 燃料类型
        /// </summary>
        public string OilType { get; set; }

        /// <summary>
        /// 车辆类型
        /// </summary>
        public string BusType { get; set; }

        /// <summary>
        /// 车辆长度
        /// </summary>
        public decimal BusLength { get; set; }

        /// <summary>
        /// 车辆排放标准
        /// </summary>
        public string StandardCoefficient { get; set; }

        /// <summary>
        /// 购车日期
        /// </summary>
        public DateTime? BuyDate { get; set; }

        /// <summary>
        /// 启用日期
        /// </summary>
        public DateTime? UseDate { get; set; }

        /// <summary>
        /// 使用年限
        /// </summary>
        public decimal useyears { get; set; }

        /// <summary>
        /// 车辆状态
        /// </summary>
        public string BusStatus { get; set; }

        /// <summary>
        /// 座位数
        /// </summary>
        public decimal SeatCount { get; set; }

        /// <summary>
        /// 站位数
        /// </summary>
        public decimal StandCount { get; set; }

        /// <summary>
        /// 载员总定额
        /// </summary>
        public decimal ApprovedCount { get; set; }

        /// <summary>
        /// 线路号
        /// </summary>
        public string RouteId { get; set; }

        /// <summary>
        /// 车辆所属公司或车队ID
        /// </summary>
        public string OrgId { get; set; }

        /// <summary>
        /// 派出公司或车队ID
        /// </summary>
        public string ParentOrgId { get; set; }

        /// <summary>
        /// 行政区划代码
        /// </summary>
        public string AreaCode { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public string IsActive { get; set; }


    }

}
