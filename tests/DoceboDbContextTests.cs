/*
 * Runs DoceboDbContext on an in-memory SQLite database in place of the reporting database.
 * EnsureCreated builds the tables from the model, raw SQL inserts one row per table under the
 * stored column names, and the test reads each row back through the entity properties. This shows
 * that each property maps to its column name, including names with spaces and symbols.
 */
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Fendetro.Reporter.Data.Models.Tests
{
    /// <summary>
    /// Job 1: SQLite in memory stands in for the reporting SQL Server database.
    /// </summary>
    public class DoceboDbContextTests
    {
        [Fact]
        public void ReadsEachTableUnderItsRealColumnNames()
        {
            // The in-memory database lives only while this connection stays open, so the test
            // opens it and hands the same open connection to the context.
            using var connection = new SqliteConnection("DataSource=:memory:");
            connection.Open();
            var options = new DbContextOptionsBuilder<DoceboDbContext>().UseSqlite(connection).Options;
            using var context = new DoceboDbContext(options);
            context.Database.EnsureCreated();

            // These values are inserted and then compared with what the properties return.
            string plan = "Master Professional", admin = "Ann", percent = "50 %", user = "jdoe", tech = "Tom";
            // Interpolated values become SQL parameters, and the double quotes quote column names
            // that hold spaces, "&" or "%"; "Leaning" is the column's own spelling.
            context.Database.ExecuteSql($@"INSERT INTO LearningPlanCourses
                (""Leaning Plan name"", ""Financial Manager & Sales Admin"", ""Completion percentage"", Username, Technician)
                VALUES ({plan}, {admin}, {percent}, {user}, {tech})");
            // The user value is reused as the first name to check the "First Name" column.
            string completion = "80", email = "j@x.org";
            context.Database.ExecuteSql($@"INSERT INTO LearningPlanCoursesExternal
                (""Learning Plan completion %"", ""First Name"", Email) VALUES ({completion}, {user}, {email})");
            string code = "C-1", position = "Sales";
            context.Database.ExecuteSql($@"INSERT INTO LearningPlans
                (""Course code"", ""Learning Plan name"", Position) VALUES ({code}, {plan}, {position})");

            // Single throws if the table holds anything but the one inserted row.
            var row = context.LearningPlanCourses.Single();
            Assert.Equal(plan, row.LeaningPlanName);
            Assert.Equal(admin, row.FinancialManagerSalesAdmin);
            Assert.Equal(percent, row.CompletionPercentage);
            Assert.Equal(user, row.Username);
            Assert.Equal(tech, row.Technician);

            var external = context.LearningPlanCoursesExternal.Single();
            Assert.Equal(completion, external.LearningPlanCompletion);
            Assert.Equal(user, external.FirstName);
            Assert.Equal(email, external.Email);

            var learningPlan = context.LearningPlans.Single();
            Assert.Equal(code, learningPlan.CourseCode);
            Assert.Equal(plan, learningPlan.LearningPlanName);
            Assert.Equal(position, learningPlan.Position);
        }
    }
}
