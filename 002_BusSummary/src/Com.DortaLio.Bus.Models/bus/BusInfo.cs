/*
 * Paged bus record that extends BusBasicInfo with grade, lighting, air-conditioning, low-floor, IC
 * card and dispatch-number fields, all as strings.
 */
using Com.DortaLio.Bus.Common;
using System.Runtime.Serialization;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// The feature fields are strings rather than booleans, so whatever values the source uses pass
    /// through unchecked.
    /// </summary>
    [DataContract(Name = "BusInfo")]
    public class BusInfo:BusBasicInfo, IPaginable
    {
        /// <summary>
        /// 车辆标准等级
        /// </summary>
        [DataMember]
        public string BusGrade { get; set; }
        /// <summary>
        /// 车体LED灯
        /// </summary>
        [DataMember]
        public string BodyLightLED { get; set; }
        /// <summary>
        /// 空调属性
        /// </summary>
        [DataMember]
        public string AirConditioned { get; set; }
        /// <summary>
        /// 头灯LED
        /// </summary>
        [DataMember]
        public string HeadLightLED { get; set; }
        /// <summary>
        /// 低地板
        /// </summary>
        [DataMember]
        public string LowFloor { get; set; }
        /// <summary>
        /// 是否安装IC卡设备
        /// </summary>
        [DataMember]
        public string ICEnabled { get; set; }
        /// <summary>
        /// 车辆调度编号
        /// </summary>
        [DataMember]
        public string BusMachineNumber { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so contract-based serializers skip it, as they do in the
        /// other paged rows.
        /// </summary>
        public int TotalItems { get; set; }
    }
}
