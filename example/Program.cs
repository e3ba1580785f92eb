using System;
using System.Linq;
using Fendetro.Reporter.Data.Models;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace Fendetro.Reporter.Data.Example
{
    /// <summary>
    /// Reads a reporting database file through DoceboDbContext, as the back end does, and prints
    /// each row with its derived fields, then the report rows as JSON.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <reporting.db>");
                return 1;
            }

            var connection = new SqliteConnectionStringBuilder { DataSource = args[0] }.ToString();
            var options = new DbContextOptionsBuilder<DoceboDbContext>().UseSqlite(connection).Options;

            using var context = new DoceboDbContext(options);

            // Creates the three tables in a new file; an existing database is left as it is.
            context.Database.EnsureCreated();

            var rows = context.LearningPlanCourses.ToList();
            foreach (var row in rows)
            {
                Console.WriteLine(string.Join(" | ", row.FullName, row.LeaningPlanName, row.CurrentLearningPlanLevel,
                    row.CurrentLearningPlanStatus, row.CourseName, row.CurrentCourseStatus,
                    row.LearningPlanCompletionDate.ToString("yyyy-MM-dd"), row.LearningPlanDueDate.ToString("yyyy-MM-dd")));
            }

            foreach (var row in context.LearningPlanCoursesExternal)
            {
                Console.WriteLine(string.Join(" | ", row.FirstName, row.LastName, row.LearningPlanName,
                    row.LearningPlanEnrollmentStatus, row.LearningPlanCompletion));
            }

            foreach (var row in context.LearningPlans)
            {
                Console.WriteLine(string.Join(" | ", row.LearningPlanCode, row.LearningPlanName, row.CourseCode,
                    row.CourseName, row.Position));
            }

            Console.WriteLine(JsonConvert.SerializeObject(rows, Formatting.Indented));

            return 0;
        }
    }
}
