using Com.DortaLio.Bus.Common;
namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// A daily summary row per organisation. searchdate is a string here, unlike the DateTime in
    /// Arrlftdata, so filtering or ordering on it is textual and depends on the stored format.
    /// Counts are decimal rather than int, so they can hold fractions. Nothing here checks that the
    /// fuel, air-conditioning, class or floor breakdowns add up to opercount.
    /// </summary>
    public class BuscarlistData:Model
    {
        /// <summary>
        /// 营业日期
        /// </summary>
        public string searchdate { get; set; }
        /// <summary>
        /// 实际运营车辆数
        /// </summary>
        public decimal opercount { get; set; }
        /// <summary>
        /// 标准公交车数
        /// </summary>
        public decimal stdcount { get; set; }
        /// <summary>
        /// 汽油车数量
        /// </summary>
        public decimal gascount { get; set; }
        /// <summary>
        /// 柴油车数量
        /// </summary>
        public decimal diecount { get; set; }
        /// <summary>
        /// 天然气车数量
        /// </summary>
        public decimal cngcount { get; set; }

        /// <summary>
        /// 电动车数量
        /// </summary>
        public decimal elecount { get; set; }
        /// <summary>
        /// 混合动力数量
        /// </summary>
        public decimal mixcount { get; set; }
        /// <summary>
        /// 其他
        /// </summary>
        public decimal othercount { get; set; }

        /// <summary>
        /// 空调公交车数量
        /// </summary>
        public decimal aircount { get; set;}
        /// <summary>
        /// 非空调公交车数量
        /// </summary>
        public decimal nonaircount { get; set;}

        /// <summary>
        /// 豪华类公交车数量
        /// </summary>
        public decimal luxcount { get; set; }
        /// <summary>
        /// 高级类公交车数量
        /// </summary>
        public decimal advancount { get; set; }
        /// <summary>
        /// 中级类公交车数量
        /// </summary>
        public decimal medcount { get; set;}
        /// <summary>
        /// 普通类公交车数量
        /// </summary>
        public decimal norcount { get; set;}

        /// <summary>
        /// 低地板公交车数量
        /// </summary>
        public decimal lowcount { get; set; }
        /// <summary>
        /// 非低地板公交车数量
        /// </summary>
        public decimal nonlowcount { get; set;}

        /// <summary>
        /// 非运营车数量
        /// </summary>
        public decimal nonopercount { get; set; }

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
