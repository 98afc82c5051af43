using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// Coordinates and stop length are decimal here but double in SiteData, so values moved between
    /// the two need an explicit conversion. Routes holds every passing route in one string.
    /// </summary>
    public class StationData : Model,IPaginable
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Sequence { get; set; }
        /// <summary>
        /// 站点编码
        /// </summary>
        public string StationID { get; set; }
        /// <summary>
        /// 站点名称
        /// </summary>
        public string StationName { get; set; }
        /// <summary>
        /// 电子站牌
        /// </summary>
        public string ElectronicBoard { get; set; }
        /// <summary>
        /// 遮雨棚
        /// </summary>
        public string Shelter { get; set; }
        /// <summary>
        /// 港湾样式
        /// </summary>
        public string HarborShaped { get; set; }
        /// <summary>
        /// 站点停靠长度
        /// </summary>
        public decimal Length { get; set; }
        /// <summary>
        /// 区域编码
        /// </summary>
        public string AreaCode { get; set; }
        /// <summary>
        /// 途经线路
        /// </summary>
        public string Routes { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public decimal Longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public decimal Latitude { get; set; }

        /// <summary>
        /// Not a station attribute; it stays 0 until assigned.
        /// </summary>
        public int TotalItems
        {
            get; set;
        }
    }
}
