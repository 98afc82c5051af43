using System;
using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// JoinedTime is a non-nullable DateTime, so a missing join date reads as DateTime.MinValue
    /// rather than null. DriveExperience is decimal, so fractional values are kept.
    /// </summary>
    public class StaffData : Model, IPaginable
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string StaffName { get; set; }
        /// <summary>
        /// 员工编号
        /// </summary>
        public string StaffID { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string CertificateNumber { get; set; }
        /// <summary>
        /// 岗位
        /// </summary>
        public string Position { get; set; }
        /// <summary>
        /// 公司简称
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 入职时间
        /// </summary>
        public DateTime JoinedTime { get; set; }
        /// <summary>
        /// 所属线路
        /// </summary>
        public string RouteID { get; set; }
        /// <summary>
        /// 驾驶证类型
        /// </summary>
        public string LisenceType { get; set; }
        /// <summary>
        /// 用工类型
        /// </summary>
        public string Designation { get; set; }
        /// <summary>
        /// IC卡编号
        /// </summary>
        public string ICCard { get; set; }

        /// <summary>
        /// 驾龄
        /// </summary>
        public decimal DriveExperience { get; set; }

        /// <summary>
        /// Not a staff attribute; it stays 0 until assigned.
        /// </summary>
        public int TotalItems
        {
            get; set;
        }
    }
}
