using Com.DortaLio.Bus.Common;
using System;
using System.Collections.Generic;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// Ratio starts null, unlike the lists in SvcqualityDepcls, so assign a list before adding to
    /// it. Its values are decimal, so a share such as 45 on-time routes out of 60 is held exactly
    /// as 0.75.
    /// </summary>
    public class SvcqualityDepontimeOutput
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 指标比例
        /// </summary>
        public List<decimal> Ratio { get; set; }
    }

    /// <summary>
    /// 发车准点率
    /// </summary>
    public class SvcqualityDepontimeModel : Model
    {
        /// <summary>
        /// 发车日期
        /// </summary>
        public DateTime RunDate { get; set; }

        /// <summary>
        /// 早高峰（6-9点工作日）线路数
        /// </summary>
        public decimal MorningMCount { get; set; }

        /// <summary>
        /// 早高峰（6-9点工作日）准点线路数
        /// </summary>
        public decimal MorningMOntimeCount { get; set; }

        /// <summary>
        /// 早高峰（6-9点工作日）准点率
        /// </summary>
        public decimal MorningMOntimeRatio { get; set; }

        /// <summary>
        /// 早高峰（6-9点非工作日）线路数
        /// </summary>
        public decimal MorningHCount { get; set; }

        /// <summary>
        /// 早高峰（6-9点非工作日）准点线路数
        /// </summary>
        public decimal MorningHOntimeCount { get; set; }

        /// <summary>
        /// 早高峰（6-9点非工作日）准点率
        /// </summary>
        public decimal MorningHOntimeRatio { get; set; }

        /// <summary>
        /// 午高峰（11-14点工作日）线路数
        /// </summary>
        public decimal NoonMCount { get; set; }

        /// <summary>
        /// 午高峰（11-14点工作日）准点线路数
        /// </summary>
        public decimal NoonMOntimeCount { get; set; }

        /// <summary>
        /// 午高峰（11-14点工作日）准点率
        /// </summary>
        public decimal NoonMOntimeRatio { get; set; }

        /// <summary>
        /// 晚高峰（16-18点工作日）线路数
        /// </summary>
        public decimal AfternoonMCount { get; set; }

        /// <summary>
        /// 晚高峰（16-18点工作日）准点线路数
        /// </summary>
        public decimal AfternoonMOntimeCount { get; set; }

        /// <summary>
        /// 晚高峰（16-18点工作日）准点率
        /// </summary>
        public decimal AfternoonMOntimeRatio { get; set; }

        /// <summary>
        /// 晚高峰（16-19点非工作日)线路数
        /// </summary>
        public decimal AfternoonHCount { get; set; }

        /// <summary>
        /// 晚高峰（16-19点非工作日）准点线路数
        /// </summary>
        public decimal AfternoonHOntimeCount { get; set; }

        /// <summary>
        /// 晚高峰（16-19点非工作日）准点率
        /// </summary>
        public decimal AfternoonHOntimeRatio { get; set; }

        /// <summary>
        /// 营运企业名称
        /// </summary>
        public string OrgGroup { get; set; }
    }
}
