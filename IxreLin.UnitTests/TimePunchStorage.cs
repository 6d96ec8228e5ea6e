/*
 * Runs the SQL time-punch repository end to end against a temporary SQLite file built from
 * Schema.sql. The test inserts a punch, which must get ID 1 in the fresh table, then updates it
 * through a separate object with the same ID, then deletes it, and checks each step through a new
 * repository instance.
 */
using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using NUnit.Framework;
using IxreLin.Domain.Concrete;
using IxreLin.Domain.Entities;

namespace IxreLin.UnitTests
{
    [TestFixture]
    public class TimePunchStorage
    {
        [Test]
        public void Sql_Repository_Inserts_Updates_And_Deletes()
        {
            // A fresh database from the web application's schema, reached through the Compact stand-in.
            var connectionString = "Data Source=" + Path.GetTempPath() + Guid.NewGuid() + ".sdf";
            // The using block closes the schema connection before the repositories open their own.
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();
                new SqliteCommand(File.ReadAllText(TestContext.CurrentContext.TestDirectory + "/Schema.sql"), connection).ExecuteNonQuery();
            }
            var timePunch = new TimePunch { EmployeeID = 7, ProjectID = 2, Hours = 1.5M };
            new SqlTimePunchesRepository(connectionString).SaveTimePunch(timePunch);
            timePunch.TimePunchID.ShouldEqual(1);

            // A changed copy, as rebuilt from form data.
            var copy = new TimePunch { TimePunchID = 1, EmployeeID = 7, ProjectID = 3, Hours = 2.5M };
            var repository = new SqlTimePunchesRepository(connectionString);
            // This repository never loaded the copy, yet saving it must update row 1 rather than
            // add a row, as the single-row check shows.
            repository.SaveTimePunch(copy);
            new SqlTimePunchesRepository(connectionString).TimePunches.Single().Hours.ShouldEqual(2.5M);

            repository.DeleteTimePunch(copy);
            new SqlTimePunchesRepository(connectionString).TimePunches.Count().ShouldEqual(0);
        }
    }
}
