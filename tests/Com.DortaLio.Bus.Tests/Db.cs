using Npgsql;
using System.Configuration;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Com.DortaLio.Bus.Tests
{
    /// <summary>
    /// Rows for a test, written to the database of Web.config's connection string, and the JSON an action answers.
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// Test parallelization is off for the assembly because every test class deletes and
        /// refills tables in the one shared database.
        /// </summary>
        public static void Exec(string sql)
        {
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["bus"].ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                // One call runs the whole semicolon-separated script.
                command.ExecuteNonQuery();
            }
        }

        /// <summary>The action's data as its JSON would be read back: objects as dictionaries, lists as arrays.</summary>
        public static dynamic Json(JsonResult result)
        {
            var serializer = new JavaScriptSerializer();
            return serializer.DeserializeObject(serializer.Serialize(result.Data));
        }
    }
}
