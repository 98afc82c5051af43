using Com.DortaLio.Bus.Common;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// One stop on a route. StationSerialNumber is decimal and sorts numerically. StationNumber is
    /// text and sorts as text, so "10" comes before "9". The yes/no fields and the coordinates are
    /// also strings, so parse them before doing arithmetic or comparisons.
    /// </summary>
    [DataContract(Name = "RouteSegment")]
    public class RouteSegment : Model
    {
        /// <summary>
        /// 线路编号
        /// </summary>
        [DataMember]
        public string RouteId { get; set; }

        /// <summary>
        /// 站序号
        /// </summary>
        [DataMember]
        public decimal StationSerialNumber { get; set; }

        /// <summary>
        /// 区间名称
        /// </summary>
        [DataMember]
        public string SegmentName { get; set; }

        /// <summary>
        /// 站点编号
        /// </summary>
        [DataMember]
        public string StationNumber { get; set; }

        /// <summary>
        /// 站点名称
        /// </summary>
        [DataMember]
        public string StationName { get; set; }

        /// <summary>
        /// 站点类型
        /// </summary>
        [DataMember]
        public string StationType { get; set; }

        /// <summary>
        /// 是否安装电子站牌
        /// </summary>
        [DataMember]
        public string HasEleBoard { get; set; }

        /// <summary>
        /// 是否有站牌
        /// </summary>
        [DataMember]
        public string HasBusShelter { get; set; }

        /// <summary>
        /// 是否港湾式
        /// </summary>
        [DataMember]
        public string IsHarborShaped { get; set; }

        /// <summary>
        /// 停靠长度
        /// </summary>
        [DataMember]
        public string StationLength { get; set; }

        /// <summary>
        /// 行政区域
        /// </summary>
        [DataMember]
        public string RegionArea { get; set; }

        /// <summary>
        /// 行政编码
        /// </summary>
        [DataMember]
        public string AreaCode { get; set; }
        /// <summary>
        /// 单向序列ID
        /// </summary>
        [DataMember]
        public string SingleSerialId { get; set; }
        /// <summary>
        /// 双向序列ID
        /// </summary>
        [DataMember]
        public string DualSerialId { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        [DataMember]
        public string Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        [DataMember]
        public string Latitude { get; set; }

    }
}
