/*
 * Builds a throwaway SQLite database from auditlog.sql plus four rows, points the configuration at
 * it under the name DE6, exports one hour of audit rows and compares the CSV line by line.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Xunit;

namespace WebinstallerDemo_datalayer.Tests
{
    public class AuditlogTests
    {
        [Fact]
        public void WritesTheAuditRowsOfTheDemoWindowAsCsv()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string db = Path.Combine(dir, "product.db");
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + db))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                // The rows are inserted out of time order, and two lie one second outside the
                // inclusive window, so the sorting and both bounds are checked.
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "auditlog.sql")) +
                    "INSERT INTO auditlog VALUES ('2026-12-01 09:59:59', 'admin', 'Login');" +
                    "INSERT INTO auditlog VALUES ('2026-12-01 10:30:00', 'admin', 'Sale saved, bill 7');" +
                    "INSERT INTO auditlog VALUES ('2026-12-01 10:00:00', 'admin', 'Opened \"Sales\"');" +
                    "INSERT INTO auditlog VALUES ('2026-12-01 11:00:01', 'admin', 'Logout');";
                command.ExecuteNonQuery();
            }
            string config = Path.Combine(dir, "app.config");
            File.WriteAllText(config, "<configuration><connectionStrings><add name=\"DE6\" connectionString=\"Data Source=" + db +
                "\"/></connectionStrings></configuration>");
            // This has to run before the constructor reads the connection string.
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", config);
            string csv = Path.Combine(dir, "auditlog12.csv");

            new WebinstallerDemo_datalayer("DE6").getAuditlog("12", csv, "DE6", "2026-12-01 10:00:00", "2026-12-01 11:00:00");

            // The quotes around Sales are doubled, and the comma in the sale row makes that field
            // quoted.
            Assert.Equal(new[] {
                "time,user,activity",
                "2026-12-01 10:00:00,admin,\"Opened \"\"Sales\"\"\"",
                "2026-12-01 10:30:00,admin,\"Sale saved, bill 7\"" }, File.ReadAllLines(csv));
        }
    }
}
