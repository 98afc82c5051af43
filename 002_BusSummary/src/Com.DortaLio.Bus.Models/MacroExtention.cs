/*
 * Turns lists of report rows into summary items of labelled details for display, each comparing
 * one figure from tag 1 rows with one from tag 2 rows. Each ToItem overload first calls GroupByTag
 * twice to keep the newest row per organisation group for each tag. It then totals or averages
 * each field with ToSum or ToAvg and passes both results to CreateItemDetail. CreateItemDetail
 * formats the tag 1 figure and the signed difference, and sets the trend.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.DortaLio.Bus.Models
{
    /// <summary>
    /// 报表集合扩展类
    /// </summary>
    public static class MacroExtention
    {
        /// <summary>
        /// 按标签筛选，每个机构分组只取业务日期最新的一条
        /// </summary>
        /// <param name="list"></param>
        /// <param name="tag">标签</param>
        /// <returns></returns>
        public static List<T> GroupByTag<T>(this List<T> list, int tag) where T : CIAModel
        {
            // Collects at most one row per ORG_GROUP.
            var ol = new List<T>();

            // Sorting newest first before the de-duplication loop is what makes the kept row the
            // latest one. OrderByDescending is stable, so among rows of one group with equal
            // BUSINESS_DATE the one earlier in the input wins. The result stays in descending date
            // order.
            var ls = (from l in list
                      where l.TAG == tag
                      orderby l.BUSINESS_DATE descending
                      select l).ToList();

            foreach (var item in ls)
            {
                // The first row seen for a group is the newest, so later rows of that group are
                // skipped. Each check scans the rows kept so far.
                if (ol.Any(i => i.ORG_GROUP == item.ORG_GROUP)) continue;
                ol.Add(item);
            }

            return ol;
        }

        /// <summary>
        /// 求和
        /// </summary>
        /// <param name="group"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static int? ToSum<T>(this List<T> group, Func<T, int?> selector) where T : CIAModel
        {
            // An empty list gives null, not 0, so CreateItemDetail can tell "no rows" apart from a
            // real zero. A non-empty list whose selected values are all null sums to 0, because
            // Sum skips nulls.
            return group.Count <= 0 ? new int?() : group.Sum(selector);
        }

        /// <summary>
        /// 求和
        /// </summary>
        /// <param name="group"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static decimal? ToSum<T>(this List<T> group, Func<T, decimal?> selector) where T : CIAModel
        {
            // Same rule as the int overload: empty gives null, and null values are skipped in the
            // sum.
            return group.Count <= 0 ? new decimal?() : group.Sum(selector);
        }

        /// <summary>
        /// 求平均
        /// </summary>
        /// <param name="group"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static decimal? ToAvg<T>(this List<T> group, Func<T, decimal?> selector) where T : CIAModel
        {
            // Averages only the non-null values. A non-empty list whose selected values are all
            // null also gives null. For example, values 80, null, 90 average to 85.
            return group.Count <= 0 ? new decimal?() : group.Average(selector);
        }

        /// <summary>
        /// 公交数据转换成基础设施条目
        /// </summary>
        /// <param name="list"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static CIAItem ToItem(this List<CIABusInst> list, DateTime date)
        {
            //分类
            var lc = list.GroupByTag(1);
            // If no tag 2 rows remain, lx points at the same list as lc. Every difference is then
            // zero, so each detail shows "+0" with Trend.Retain instead of "NaN".
            var lx = list.GroupByTag(2);

            //如果实际统计表没有数据，则取计划统计表数据
            if (lx.Count == 0) lx = lc;

            // Dates here are formatted to month precision. The capacity, income and passenger-flow
            // items use full day precision.
            var item = new CIAItem() { Title = "公交设施", Date = date.ToString("yyyy-MM") };
            // The int? totals convert implicitly to the decimal? parameters of CreateItemDetail.
            // The format string sets the shown precision: N0 gives whole numbers with group
            // separators, N2 gives two decimals.
            item.Details.Add("线路条数", CreateItemDetail("线路条数", lc.ToSum(i => i.ROUTE_COUNT), lx.ToSum(i => i.ROUTE_COUNT), "条", "{0:N0}"));
            item.Details.Add("线路长度", CreateItemDetail("线路长度", lc.ToSum(i => i.ROUTE_LENGTH), lx.ToSum(i => i.ROUTE_LENGTH), "公里", "{0:N2}"));
            item.Details.Add("站场数量", CreateItemDetail("站场数量", lc.ToSum(i => i.SITE_COUNT), lx.ToSum(i => i.SITE_COUNT), "个", "{0:N0}"));
            item.Details.Add("站点数量", CreateItemDetail("站点数量", lc.ToSum(i => i.STATION_COUNT), lx.ToSum(i => i.STATION_COUNT), "个", "{0:N0}"));
            item.Details.Add("从业人员数量", CreateItemDetail("从业人员数量", lc.ToSum(i => i.EMP_COUNT), lx.ToSum(i => i.EMP_COUNT), "人次", "{0:N0}"));
            item.Details.Add("司机数量", CreateItemDetail("司机数量", lc.ToSum(i => i.DRIVER_COUNT), lx.ToSum(i => i.DRIVER_COUNT), "人次", "{0:N0}"));
            item.Details.Add("含子线条数", CreateItemDetail("含子线条数", lc.ToSum(i => i.SUBROUTE_COUNT), lx.ToSum(i => i.SUBROUTE_COUNT), "条", "{0:N0}"));

            return item;
        }

        /// <summary>
        /// 车辆投入数据转换成基础设施条目
        /// </summary>
        /// <param name="list"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static CIAItem ToItem(this List<CIABusInvest> list, DateTime date)
        {
            //分类
            var lc = list.GroupByTag(1);
            // Same per-tag selection and fallback as the bus facilities item.
            var lx = list.GroupByTag(2);

            //如果实际统计表没有数据，则取计划统计表数据
            if (lx.Count == 0) lx = lc;

            // Count fields below are summed, while ratio fields are averaged across the kept
            // organisation rows.
            var item = new CIAItem() { Title = "车辆投入", Date = date.ToString("yyyy-MM") };
            item.Details.Add("车辆保有量", CreateItemDetail("车辆保有量", lc.ToSum(i => i.OWNED_QTY), lx.ToSum(i => i.OWNED_QTY), "辆", "{0:N0}"));
            item.Details.Add("实际营运车辆数", CreateItemDetail("实际营运车辆数", lc.ToSum(i => i.ACTUAL_OP_QTY), lx.ToSum(i => i.ACTUAL_OP_QTY), "辆", "{0:N0}"));
            item.Details.Add("可营运车辆数", CreateItemDetail("可营运车辆数", lc.ToSum(i => i.OP_QTY), lx.ToSum(i => i.OP_QTY), "", "{0:N0}"));
            item.Details.Add("车辆标台", CreateItemDetail("车辆标台", lc.ToSum(i => i.STANDARD_QTY), lx.ToSum(i => i.STANDARD_QTY), "", "{0:N2}"));
            // Ratios are averaged, not summed. The value is printed with F2 next to a "%" unit and
            // is not rescaled, so it shows as stored.
            item.Details.Add("空调车比例", CreateItemDetail("空调车比例", lc.ToAvg(i => i.AIR_COND_SCALE), lx.ToAvg(i => i.AIR_COND_SCALE), "%", "{0:F2}"));
            item.Details.Add("车辆投入数量利用率", CreateItemDetail("车辆投入数量利用率", lc.ToAvg(i => i.INVEST_QTY_UTIL_RATIO), lx.ToAvg(i => i.INVEST_QTY_UTIL_RATIO), "%", "{0:F2}"));
            item.Details.Add("车辆投入里程利用率", CreateItemDetail("车辆投入里程利用率", lc.ToAvg(i => i.INVEST_MIL_UTIL_RATIO), lx.ToAvg(i => i.INVEST_MIL_UTIL_RATIO), "%", "{0:F2}"));
            item.Details.Add("车辆投入时间利用率", CreateItemDetail("车辆投入时间利用率", lc.ToAvg(i => i.INVEST_TIME_UTIL_RATIO), lx.ToAvg(i => i.INVEST_TIME_UTIL_RATIO), "%", "{0:F2}"));
            return item;
        }

        /// <summary>
        /// 服务质量数据转换成基础设施条目
        /// </summary>
        /// <param name="list"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static CIAItem ToItem(this List<CIASevQuty> list, DateTime date)
        {
            //分类
            var lc = list.GroupByTag(1);
            // Same per-tag selection and fallback.
            var lx = list.GroupByTag(2);

            //如果实际统计表没有数据，则取计划统计表数据
            if (lx.Count == 0) lx = lc;

            // Every detail here is an average. So the one-sided "NaN" case can arise when one
            // tag's rows carry only null rates.
            var item = new CIAItem() { Title = "服务质量", Date = date.ToString("yyyy-MM") };
            item.Details.Add("首末班准点率", CreateItemDetail("首末班准点率", lc.ToAvg(i => i.FIRST_LAST_PUNCT_RATE), lx.ToAvg(i => i.FIRST_LAST_PUNCT_RATE), "%", "{0:F2}"));
            item.Details.Add("车次准点率", CreateItemDetail("车次准点率", lc.ToAvg(i => i.TRAIN_PUNCT_RATE), lx.ToAvg(i => i.TRAIN_PUNCT_RATE), "%", "{0:F2}"));
            item.Details.Add("班次兑现率", CreateItemDetail("班次兑现率", lc.ToAvg(i => i.SHIFT_FULFILLED_RATE), lx.ToAvg(i => i.SHIFT_FULFILLED_RATE), "%", "{0:F2}"));
            item.Details.Add("发车间隔兑现率", CreateItemDetail("发车间隔兑现率", lc.ToAvg(i => i.DEPA_INTE_FULFILLED_RATE), lx.ToAvg(i => i.DEPA_INTE_FULFILLED_RATE), "%", "{0:F2}"));
            return item;
        }

        /// <summary>
        /// 运能投入数据转换成基础设施条目
        /// </summary>
        /// <param name="list"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static CIAItem ToItem(this List<CIACapInvest> list, DateTime date)
        {
            //分类
            var lc = list.GroupByTag(1);
            // Same per-tag selection and fallback.
            var lx = list.GroupByTag(2);

            //如果实际统计表没有数据，则取计划统计表数据
            if (lx.Count == 0) lx = lc;

            // Uses day precision, unlike the first three items.
            var item = new CIAItem() { Title = "运能投入", Date = date.ToString("yyyy-MM-dd") };
            item.Details.Add("发车班次", CreateItemDetail("发车班次", lc.ToSum(i => i.DEPA_FREQ), lx.ToSum(i => i.DEPA_FREQ), "班次", "{0:N0}"));
            item.Details.Add("运营里程", CreateItemDetail("运营里程", lc.ToSum(i => i.OP_MIL), lx.ToSum(i => i.OP_MIL), "公里", "{0:N2}"));
            item.Details.Add("运营时间", CreateItemDetail("运营时间", lc.ToSum(i => i.OP_HOURS), lx.ToSum(i => i.OP_HOURS), "小时", "{0:N2}"));
            return item;
        }

        /// <summary>
        /// 公交收入数据转换成基础设施条目
        /// </summary>
        /// <param name="list"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static CIAItem ToItem(this List<CIABusIncome> list, DateTime date)
        {
            //分类
            var lc = list.GroupByTag(1);
            // Same per-tag selection and fallback.
            var lx = list.GroupByTag(2);

            //如果实际统计表没有数据，则取计划统计表数据
            if (lx.Count == 0) lx = lc;

            // Amounts are summed. The two per-unit figures at the end are averaged across the kept
            // rows.
            var item = new CIAItem() { Title = "公交收入", Date = date.ToString("yyyy-MM-dd") };
            item.Details.Add("投币收入", CreateItemDetail("投币收入", lc.ToSum(i => i.COIN_INCOME), lx.ToSum(i => i.COIN_INCOME), "", "{0:N2}"));
            item.Details.Add("IC卡收入", CreateItemDetail("IC卡收入", lc.ToSum(i => i.IC_INCOME), lx.ToSum(i => i.IC_INCOME), "", "{0:N2}"));
            item.Details.Add("营运收入", CreateItemDetail("营运收入", lc.ToSum(i => i.OP_INCOME), lx.ToSum(i => i.OP_INCOME), "", "{0:N2}"));
            item.Details.Add("优惠金额", CreateItemDetail("优惠金额", lc.ToSum(i => i.DIS_AMOUNT), lx.ToSum(i => i.DIS_AMOUNT), "", "{0:N2}"));
            // Averaging per-row ratios gives the plain mean of each organisation's figure, not a
            // figure recomputed from the summed totals.
            item.Details.Add("千车公里收入", CreateItemDetail("千车公里收入", lc.ToAvg(i => i.THS_INCOME), lx.ToAvg(i => i.THS_INCOME), "", "{0:N2}"));
            item.Details.Add("单车评价收入", CreateItemDetail("单车评价收入", lc.ToAvg(i => i.SGL_AVG_INCOME), lx.ToAvg(i => i.SGL_AVG_INCOME), "", "{0:N2}"));
            return item;
        }

        /// <summary>
        /// 公交客流数据转换成基础设施条目
        /// </summary>
        /// <param name="list"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static CIAItem ToPsgFlowItem(this List<CIABusIncome> list, DateTime date)
        {
            //分类
            var lc = list.GroupByTag(1);
            // Reads the same row type as the income item but selects the passenger-count fields.
            // It follows the same tag selection and fallback.
            var lx = list.GroupByTag(2);

            //如果实际统计表没有数据，则取计划统计表数据
            if (lx.Count == 0) lx = lc;

            // Uses day precision, like the income item.
            var item = new CIAItem() { Title = "客流分析", Date = date.ToString("yyyy-MM-dd")};

            item.Details.Add("投币人次", CreateItemDetail("投币人次", lc.ToSum(i => i.COIN_PT), lx.ToSum(i => i.COIN_PT), "", "{0:N0}"));
            item.Details.Add("刷卡人次", CreateItemDetail("刷卡人次", lc.ToSum(i => i.IC_PT), lx.ToSum(i => i.IC_PT), "", "{0:N0}"));
            item.Details.Add("客流人次", CreateItemDetail("客流人次", lc.ToSum(i => i.PSG_FLOW_PT), lx.ToSum(i => i.PSG_FLOW_PT), "", "{0:N0}"));
            item.Details.Add("优惠人次", CreateItemDetail("优惠人次", lc.ToSum(i => i.DIS_PT), lx.ToSum(i => i.DIS_PT), "", "{0:N0}"));
            item.Details.Add("千车公里客运量", CreateItemDetail("千车公里客运量", lc.ToAvg(i => i.THS_TRFC_VOLUME), lx.ToAvg(i => i.THS_TRFC_VOLUME), "", "{0:N2}"));
            // Averaged like the line above but shown with N0, so the mean is rounded to a whole
            // number for display.
            item.Details.Add("单车平均客运量", CreateItemDetail("单车平均客运量", lc.ToAvg(i => i.SGL_AVG_TRFC_VOLUME), lx.ToAvg(i => i.SGL_AVG_TRFC_VOLUME), "", "{0:N0}"));
            return item;
        }

        /// <summary>
        /// 二值相减，得到新的 CIAItemDetail
        /// </summary>
        /// <param name="label"></param>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <param name="unit"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static CIAItemDetail CreateItemDetail(string label, decimal? first, decimal? second, string unit = "", string format = "{0:N2}")
        {
            // Value shows only the first figure. The second figure appears only through the
            // difference.
            var detail = new CIAItemDetail() { Label = label, Unit = unit };

            // Example with N2: first 10.5 and second 8 give Value "10.50", Diff "+2.50" and
            // Trend.Up.
            if (first.HasValue && second.HasValue)
            {
                detail.Value = string.Format(format, first.Value);

                // The difference is first minus second, so a first figure below the second gives a
                // downward trend.
                var diff = first.Value - second.Value;
                if (diff > 0)
                {
                    // "+" is prepended to the format string itself, giving "+{0:N2}", so positive
                    // differences carry an explicit sign.
                    detail.Diff = string.Format("+" + format, diff);
                    detail.Trend = Trend.Up;
                }
                else if (diff < 0)
                {
                    // No prefix is added here because the number's own formatting supplies the
                    // minus sign. For example, 3 against 5 with N0 gives "-2".
                    detail.Diff = string.Format(format, diff);
                    detail.Trend = Trend.Down;
                }
                else
                {
                    // Zero also takes the "+" prefix, so an equal pair shows "+0" or "+0.00".
                    detail.Diff = string.Format("+" + format, diff);
                    detail.Trend = Trend.Retain;
                }
            }
            else if (!first.HasValue && !second.HasValue)
            {
                // Both figures missing gives blank text rather than a marker.
                detail.Value = string.Empty;
                detail.Diff = string.Empty;
                detail.Trend = Trend.NA;
            }
            else
            {
                // Exactly one figure missing gives "NaN" in both Value and Diff. This happens when
                // only one tag has rows, or when an average has no non-null values.
                detail.Value = "NaN";
                detail.Diff = "NaN";
                detail.Trend = Trend.NA;
            }

            return detail;
        }
    }
}
