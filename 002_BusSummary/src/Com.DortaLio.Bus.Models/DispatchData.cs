using System;
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// One run per row. Leave and arrive times are non-nullable, so a missing time reads as
    /// DateTime.MinValue rather than null. OrgGroupId is an int here, while the other models hold
    /// the organisation id as a string, so matching across models needs a conversion.
    /// </summary>
    public class DispatchData : Model, IPaginable
    {
        /// <summary>
        /// 营业日期
        /// </summary>
        public DateTime BusinessDate { get; set; }

        /// <summary>
        /// 发班日期
        /// </summary>
        public DateTime RunDate { get; set; }

        /// <summary>
        /// 线路ID
        /// </summary>
        public string RouteID { get; set; }

        /// <summary>
        /// 营运线路内的换号牌顺序号
        /// </summary>
        public string BussID { get; set; }

        /// <summary>
        /// 车辆ID
        /// </summary>
        public string BusID { get; set; }

        /// <summary>
        /// 卡号,折迭车序号
        /// </summary>
        public string BusCard { get; set; }

        /// <summary>
        /// 车辆运营类别
        /// </summary>
        public string ShiftType { get; set; }

        /// <summary>
        /// 司机姓名
        /// </summary>
        public string DriverName { get; set; }

        /// <summary>
        /// 使用实际出站站点
        /// </summary>
        public string LeaveStation { get; set; }

        /// <summary>
        /// 实际进站站点
        /// </summary>
        public string ArriveStation { get; set; }

        /// <summary>
        /// 使用实际出站时间
        /// </summary>
        public DateTime ActualLeaveTime { get; set; }

        /// <summary>
        /// 实际结束时间
        /// </summary>
        public DateTime ActualArriveTime { get; set; }

        /// <summary>
        /// 实际完成营运里程
        /// </summary>
        public decimal ActualOpMiles { get; set; }

        /// <summary>
        /// 行政区划代码
        /// </summary>
        public string AreaCode { get; set; }

        /// <summary>
        /// 运营公司名称
        /// </summary>
        public string OrgGroup { get; set; }

        /// <summary>
        /// 运营公司标志
        /// </summary>
        public int OrgGroupId { get; set; }

        /// <summary>
        /// Paging total, not a property of the run itself.
        /// </summary>
        public int TotalItems { get; set; }
    }
}
