using Com.DortaLio.Bus.Common;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// Property names are snake_case, unlike the other models, so renaming one changes the member
    /// name any name-based mapping sees. Coordinates are double here but decimal in StationData.
    /// Area and capacity are strings.
    /// </summary>
    public class SiteData : Model, IPaginable
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int sequence { get; set; }

        /// <summary>
        /// 场站编码
        /// </summary>
        public string site_id { get; set; }

        /// <summary>
        /// 机构编码
        /// </summary>
        public string org_id { get; set; }

        /// <summary>
        /// 场站名称
        /// </summary>
        public string site_name { get; set; }

        /// <summary>
        /// 场站类型
        /// </summary>
        public string site_type { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double latitude { get; set; }

        /// <summary>
        /// 摄像头基本信息
        /// </summary>
        public string cctv { get; set; }

        /// <summary>
        /// 场站来源
        /// </summary>
        public string site_from { get; set; }

        /// <summary>
        /// 场站用地性质
        /// </summary>
        public string site_used_for { get; set; }

        /// <summary>
        /// 途经线路
        /// </summary>
        public string route_name { get; set; }

        /// <summary>
        /// 区域编码
        /// </summary>
        public string area_code { get; set; }

        /// <summary>
        /// 所在区域
        /// </summary>
        public string region_area { get; set; }

        /// <summary>
        /// 场站面积
        /// </summary>
        public string site_square { get; set; }

        /// <summary>
        /// 场站容量
        /// </summary>
        public string site_volume { get; set; }

        /// <summary>
        /// Not a site attribute; it stays 0 until assigned.
        /// </summary>
        public int TotalItems
        {
            get; set;
        }
    }
}
