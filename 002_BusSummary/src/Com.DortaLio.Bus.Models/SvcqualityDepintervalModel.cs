using Com.DortaLio.Bus.Common;
using System;
using System.Collections.Generic;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// 发车间隔离散度输出
    /// </summary>
    public class SvcqualityDepintervalOutput
    {
        /// <summary>
        /// 图标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 发车间隔超标线路数
        /// </summary>
        public List<int> depintervalfaileds { get; set; }

        /// <summary>
        /// 总发车次数
        /// </summary>
        public List<int> totalDepTimes { get; set; }

        /// <summary>
        /// 全路网发车间隔线路总数
        /// </summary>
        public List<int> totalFailedRoutes { get; set; }
    }

    /// <summary>
    /// DepIntervalFailed and TotalDepTimes are int. Dividing one by the other directly truncates: 3
    /// / 60 gives 0, not 0.05. Cast to decimal first and guard against a zero TotalDepTimes.
    /// PassFlag and WorkingDayFlag are strings, not bools.
    /// </summary>
    public class SvcqualityDepintervalModel : Model
    {
        /// <summary>
        /// 区域代码
        /// </summary>
        public string AreaCode { get; set; }
        /// <summary>
        /// 运营企业编码
        /// </summary>
        public string OrgGroupID { get; set; }
        /// <summary>
        /// 运营企业名称
        /// </summary>
        public string OrgGroup { get; set; }
        /// <summary>
        /// 发车日期
        /// </summary>
        public DateTime RunDate { get; set; }
        /// <summary>
        /// 线路编码
        /// </summary>
        public string RouteID { get; set; }
        /// <summary>
        /// 线路级别（国家/省/市）
        /// </summary>
        public string RouteGrade { get; set; }
        /// <summary>
        /// 发车间隔超标次数
        /// </summary>
        public int DepIntervalFailed { get; set; }
        /// <summary>
        /// 总发车次数
        /// </summary>
        public int TotalDepTimes { get; set; }
        /// <summary>
        /// 是否达标
        /// </summary>
        public string PassFlag { get; set; }
        /// <summary>
        /// 是否工作日
        /// </summary>
        public string WorkingDayFlag { get; set; }
    }
}
