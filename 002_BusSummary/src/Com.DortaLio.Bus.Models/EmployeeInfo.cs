using System;
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// Monthly headcount per organisation. YearMonth is text and BusinessDate is a DateTime, and
    /// nothing here keeps the two in step. Role counts and the male and female split are separate
    /// decimals, and nothing checks that they sum to EmpCount. OrgGroupId is a string here, unlike
    /// the int in DispatchData.
    /// </summary>
    public class Employee:Model
    {
        /// <summary>
        /// 营运月份
        /// </summary>
        public string YearMonth { get; set; }

        /// <summary>
        /// 员工人数
        /// </summary>
        public decimal EmpCount { get; set; }

        /// <summary>
        /// 司机人数
        /// </summary>
        public decimal DriverCount { get; set; }

        /// <summary>
        /// 乘务员人数
        /// </summary>
        public decimal StewardCount { get; set; }

        /// <summary>
        /// 调度员人数
        /// </summary>
        public decimal DispatcherCount { get; set; }

        /// <summary>
        /// 票务监督人数
        /// </summary>
        public decimal TicketSupervisorCount { get; set; }

        /// <summary>
        /// 收班文员人数
        /// </summary>
        public decimal ClerkCount { get; set; }

        /// <summary>
        /// 中队长（值班站长）人数
        /// </summary>
        public decimal SectionChiefCount { get; set; }

        /// <summary>
        /// 其他人员
        /// </summary>
        public decimal OthersCount { get; set; }

        /// <summary>
        /// 男性人数
        /// </summary>
        public decimal MaleCount { get; set; }

        /// <summary>
        /// 女性人数
        /// </summary>
        public decimal FemaleCount { get; set; }

        /// <summary>
        /// 行政区划
        /// </summary>
        public string AreaCode { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string OrgGroup { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string OrgGroupId { get; set; }

        /// <summary>
        /// 营运日期
        /// </summary>
        public DateTime BusinessDate { get; set; }
    }
}
