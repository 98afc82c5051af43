/*
 * Immutable name, value and optional SQL condition for one report parameter.
 */
namespace Com.DortaLio.Bus.Domain
{
    /// <summary>
    /// 报表参数：Condition 非空时并入查询条件，否则只绑定给语句使用；
    /// 绑定时的数据库类型取自参数值
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Report binds the value under this name, and the two names :p_current_page and
        /// :p_page_size together switch on paging.
        /// </summary>
        public string Name { get; private set; }

        public object Value { get; private set; }

        public string Condition { get; private set; }

        public Parameter(string name, object value, string condition = "", ParamType type = ParamType.STRING)
        {
            Name = name;
            Value = value;
            Condition = condition;
        }
    }
}
