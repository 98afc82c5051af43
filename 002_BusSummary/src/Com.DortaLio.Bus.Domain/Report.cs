/*
 * Runs a SQL statement stored as an embedded resource against PostgreSQL and maps the rows onto
 * objects. Callers Add parameters, then call Query. The conditions are ANDed around the statement,
 * paging wraps it again, every parameter is bound, and each row becomes a new T. Parameters
 * accumulate on the instance across calls.
 */
using Com.DortaLio.Bus.Common;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Com.DortaLio.Bus.Domain
{
    /// <summary>
    /// 报表：按键取语句(Sql/键.sql)，以参数的条件筛选，查询 PostgreSQL
    /// </summary>
    public class Report
    {
        private readonly List<Parameter> parameters = new List<Parameter>();

        public void Add(Parameter parameter)
        {
            parameters.Add(parameter);
        }

        public List<T> Query<T>() where T : new()
        {
            // The runtime type's simple name is the resource key, for example ReportPassflow.
            return Query<T>(GetType().Name);
        }

        public List<T> Query<T>(string key) where T : new()
        {
            // Wrapping the statement as a subquery lets conditions refer to its output columns by
            // name.
            var sql = "select t.* from (" + Statement(key) + ") t";
            var conditions = parameters.Where(p => !p.Condition.IsNullOrEmpty()).Select(p => "(" + p.Condition + ")").ToList();
            if (conditions.Count > 0)
            {
                sql += " where " + string.Join(" and ", conditions);
            }
            // Paging applies only when both names are present. The window count is taken before
            // the limit, so each returned row holds the full match count. Page 3 of size 20 gives
            // offset (3 - 1) * 20 = 40, which returns rows 41 to 60.
            if (parameters.Any(p => p.Name == ":p_current_page") && parameters.Any(p => p.Name == ":p_page_size"))
            {
                sql = "select p.*, count(*) over () as TotalItems from (" + sql + ") p"
                    + " limit :p_page_size offset (:p_current_page - 1) * :p_page_size";
            }

            var list = new List<T>();
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["bus"].ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                foreach (var parameter in parameters)
                {
                    // Null values are sent as DBNull.Value.
                    command.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
                }
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    // 列名与属性名相同（不分大小写）的列填入该属性
                    var properties = Enumerable.Range(0, reader.FieldCount)
                        .Select(i => typeof(T).GetProperties().FirstOrDefault(p => p.CanWrite
                            && string.Equals(p.Name, reader.GetName(i), StringComparison.OrdinalIgnoreCase)))
                        .ToArray();
                    while (reader.Read())
                    {
                        var row = new T();
                        for (int i = 0; i < properties.Length; i++)
                        {
                            // Columns without a matching property, and database nulls, leave the
                            // property at its default.
                            if (properties[i] == null || reader.IsDBNull(i)) continue;
                            // Nullable properties convert to their underlying type, so an int?
                            // property receives Convert.ChangeType(value, typeof(int)), while
                            // string properties take ToString directly.
                            var type = Nullable.GetUnderlyingType(properties[i].PropertyType) ?? properties[i].PropertyType;
                            var value = reader.GetValue(i);
                            properties[i].SetValue(row, type == typeof(string) ? value.ToString() : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
                        }
                        list.Add(row);
                    }
                }
            }
            return list;
        }

        private static string Statement(string key)
        {
            // The key is used as-is as the manifest resource name. An unknown key makes
            // GetManifestResourceStream return null, and the StreamReader constructor then throws.
            using (var reader = new StreamReader(typeof(Report).Assembly.GetManifestResourceStream(key)))
            {
                return reader.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// 为一个数据模型所建的报表
    /// </summary>
    public class Report<TModel> : Report where TModel : new()
    {
        public List<TModel> Query()
        {
            return Query<TModel>();
        }
    }
}
