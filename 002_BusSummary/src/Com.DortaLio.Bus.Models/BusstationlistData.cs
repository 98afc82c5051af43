using Com.DortaLio.Bus.Common;
namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// Stop counts per date and organisation, as decimals, with searchdate as text. Nothing here
    /// checks that the harbour, shelter or electronic-sign counts stay within stacount.
    /// </summary>
    public class BusstationlistData:Model
    {
        /// <summary>
        /// 营业日期
        /// </summary>
        public string searchdate { get; set; }
        /// <summary>
        /// 站点数
        /// </summary>
        public decimal stacount { get; set; }
        /// <summary>
        /// 港湾式站点数
        /// </summary>
        public decimal harbcount { get; set; }
        /// <summary>
        /// 港湾式加直线组合站点数
        /// </summary>
        public decimal hangecount { get; set; }
        /// <summary>
        /// 置候车亭站点数
        /// </summary>
        public decimal shelcount { get; set; }
        /// <summary>
        /// 设置电子站牌站点数
        /// </summary>
        public decimal eleccount { get; set; }

        /// <summary>
        /// 行政区划代码
        /// </summary>
        public string areacode { get; set; }

        /// <summary>
        /// 运营公司名称
        /// </summary>
        public string orgname { get; set; }

        /// <summary>
        /// 运营公司标志
        /// </summary>
        public string orgid { get; set; }

    }
}
