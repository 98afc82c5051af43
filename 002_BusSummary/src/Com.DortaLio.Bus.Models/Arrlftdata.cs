using System;
using Com.DortaLio.Bus.Common;
namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// 到离站数据模型
    /// </summary>
    public class Arrlftdata:Model,IPaginable
    {
        /// <summary>
        /// 运营日期
        /// </summary>
        public DateTime searchdate
        {
            // Non-nullable, so an unset operating date is DateTime.MinValue.
            get;set;
        }
        /// <summary>
        /// 线路ID
        /// </summary>
        public string routeid
        {
            get; set;
        }
        /// <summary>
        ///  营运线路内的换号牌顺序号，首班车为1，依次递加
        /// </summary>
        public string busselfid
        {
            // Held as a string even though it is a sequence number, so text ordering puts "10"
            // before "2".
            get;set;
        }
        /// <summary>
        /// 车辆ID
        /// </summary>
        public string busid
        {
            get;set;
        }
        /// <summary>
        /// 卡号
        /// </summary>
        public string buscard
        {
            get;set;
        }
        /// <summary>
        /// 是否手工录入标志
        /// </summary>
        public string isman
        {
            get;set;
        }
        /// <summary>
        /// 是否自动录入标志
        /// </summary>
        public string isapp
        {
            get;set;
        }
        /// <summary>
        /// 到离站类型
        /// </summary>
        public string arrlf
        {
            get;set;
        }
        /// <summary>
        /// 站点ID
        /// </summary>
        public string stationid
        {
            get;set;
        }
        /// <summary>
        /// 站点名称
        /// </summary>
        public string stationname
        {
            get;set;
        }
        /// <summary>
        /// 实际进站时间
        /// </summary>
        public DateTime actime
        {
            // actime and retime are non-nullable, so an unset time reads as DateTime.MinValue, not
            // null.
            get;set;
        }
        /// <summary>
        /// 实际离站时间
        /// </summary>
        public DateTime retime
        {
            get;set;
        }
        /// <summary>
        /// 行政区划代码
        /// </summary>
        public string areacode
        {
            get;set;
        }
        /// <summary>
        /// 运营公司名称
        /// </summary>
        public string orgname
        {
            get;set;
        }
        /// <summary>
        /// 运营公司标志
        /// </summary>
        public string orgid { get; set; }
        /// <summary>
        /// Not part of the arrival or departure record itself; it sits beside the paging interface
        /// this class implements.
        /// </summary>
        public int TotalItems { get; set; }
    }
}
