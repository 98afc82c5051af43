using Com.DortaLio.Bus.Common;
namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// searchdate is held as text, not DateTime, so ordering depends on its stored format. Area,
    /// capacity and demand are decimals and carry no unit here.
    /// </summary>
    public class BussitelistData:Model
    {
        /// <summary>
        /// 营业日期
        /// </summary>
        public string searchdate { get; set; }
        /// <summary>
        /// 场站数
        /// </summary>
        public decimal sitecount { get; set; }
        /// <summary>
        /// 场站建筑面积
        /// </summary>
        public decimal sitesqu { get; set; }
        /// <summary>
        /// 场站容量
        /// </summary>
        public decimal sitevol { get; set; }

        /// <summary>
        /// 场站容量需求
        /// </summary>
        public decimal demand { get; set; }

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
