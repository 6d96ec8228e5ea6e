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
            var connectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdf");
            using (var connection = new SqliteConnection(connectionString))
            {
                connection.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(TestContext.CurrentContext.TestDirectory, "Schema.sql")), connection).ExecuteNonQuery();
            }
            var timePunch = new TimePunch { EmployeeID = 7, PunchDate = "1/2/26", ProjectID = 2, WorkDescription = "Work", Hours = 1.5M };
            new SqlTimePunchesRepository(connectionString).SaveTimePunch(timePunch);
            timePunch.TimePunchID.ShouldEqual(1);

            // A copy rebuilt as from form data, which the repository never loaded.
            var copy = new TimePunch { TimePunchID = 1, EmployeeID = 7, PunchDate = "1/2/26", ProjectID = 3, WorkDescription = "Work", Hours = 2.5M };
            var repository = new SqlTimePunchesRepository(connectionString);
            repository.SaveTimePunch(copy);
            var saved = new SqlTimePunchesRepository(connectionString).TimePunches.Single();
            saved.Hours.ShouldEqual(2.5M);
            saved.ProjectID.ShouldEqual(3);

            repository.DeleteTimePunch(copy);
            new SqlTimePunchesRepository(connectionString).TimePunches.Count().ShouldEqual(0);
        }
    }
}
