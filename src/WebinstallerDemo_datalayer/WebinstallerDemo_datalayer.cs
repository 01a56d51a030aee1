using System.Configuration;
using System.IO;
using Microsoft.Data.Sqlite;

namespace WebinstallerDemo_datalayer
{
    /// <summary>
    /// Reads the installed product's database, whose connection string is named after the product
    /// code in the configuration file.
    /// </summary>
    public class WebinstallerDemo_datalayer
    {
        private string connectionString;

        public WebinstallerDemo_datalayer(string installedVersion)
        {
            connectionString = ConfigurationManager.ConnectionStrings[installedVersion].ConnectionString;
        }

        /// <summary>
        /// Writes the audit rows from startTime to endTime, both "yyyy-MM-dd HH:mm:ss", oldest
        /// first, to fileName as CSV with a header line.
        /// </summary>
        public void getAuditlog(string sessionId, string fileName, string installedVersion, string startTime, string endTime)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand command = connection.CreateCommand())
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                connection.Open();
                command.CommandText = "SELECT time, user, activity FROM auditlog WHERE time >= @start AND time <= @end ORDER BY time";
                command.Parameters.AddWithValue("@start", startTime);
                command.Parameters.AddWithValue("@end", endTime);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    writer.WriteLine("time,user,activity");
                    while (reader.Read())
                    {
                        writer.WriteLine(CsvField(reader, 0) + "," + CsvField(reader, 1) + "," + CsvField(reader, 2));
                    }
                }
            }
        }

        /// <summary>
        /// Quotes a field that holds a comma, a quote or a line break, doubling its quotes.
        /// </summary>
        private static string CsvField(SqliteDataReader reader, int i)
        {
            string value = reader.IsDBNull(i) ? "" : reader.GetString(i);
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }
    }
}
