/*
 * Tests check the fields LearningPlanCourses derives from its raw text columns: plan level, plan
 * and course status, the parsed dates, and the JSON a row produces.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Fendetro.Reporter.Data.Models.Tests
{
    /// <summary>
    /// Jobs 2 and 3: the derived fields of a report row and its JSON.
    /// </summary>
    public class LearningPlanCoursesTests
    {
        /// <summary>
        /// The level comes from a keyword in the plan name, read without regard to case
        /// ("AMBASSADOR", "master"). A name with no keyword gives "Others" with order 4.
        /// </summary>
        [Theory]
        [InlineData("Master Professional", "LP Professional", 1)]
        [InlineData("LP master 2024", "LP Master", 2)]
        [InlineData("Brand AMBASSADOR", "LP Ambassador", 3)]
        [InlineData("Onboarding", "Others", 4)]
        public void LevelFollowsKeywordOrder(string plan, string level, int order)
        {
            var row = new LearningPlanCourses { LeaningPlanName = plan };

            Assert.Equal(level, row.CurrentLearningPlanLevel);
            Assert.Equal(order, row.CurrentLearningPlanLevelOrder);
        }

        /// <summary>
        /// The percentage text may carry a "%" sign and a comma decimal, so "75,5 %" reads as 75.5.
        /// 0 gives Not Started, 100 gives Completed, values in between give In Progress, and
        /// anything above 100 gives Others.
        /// </summary>
        [Theory]
        [InlineData("75,5 %", 75.5, "In Progress")]
        [InlineData("0%", 0, "Not Started")]
        [InlineData("100", 100, "Completed")]
        [InlineData("120%", 120, "Others")]
        public void PlanStatusFollowsCompletionPercentage(string percentage, double number, string status)
        {
            var row = new LearningPlanCourses { CompletionPercentage = percentage };

            Assert.Equal((decimal)number, row.CompletionPercentageNumber);
            Assert.Equal(status, row.CurrentLearningPlanStatus);
        }

        /// <summary>
        /// Both "Waiting for approval" and "Enrolled" count as Not Started with order 0; an
        /// unlisted status such as "Suspended" gives Others with order 3.
        /// </summary>
        [Theory]
        [InlineData("Waiting for approval", "Not Started", 0)]
        [InlineData("Enrolled", "Not Started", 0)]
        [InlineData("In Progress", "In Progress", 1)]
        [InlineData("Completed", "Completed", 2)]
        [InlineData("Suspended", "Others", 3)]
        public void CourseStatusFollowsEnrollmentStatus(string enrollmentStatus, string status, int order)
        {
            var row = new LearningPlanCourses { CourseEnrollmentStatus = enrollmentStatus };

            Assert.Equal(status, row.CurrentCourseStatus);
            Assert.Equal(order, row.CurrentCourseStatusOrder);
        }

        [Fact]
        public void DatesReadDayFirstPushEmptyAheadAndRejectOtherFormats()
        {
            // Dates are day first: "05/03/2024" is 5 March 2024, not 3 May.
            var dated = new LearningPlanCourses { CompletionDate = "05/03/2024", LpDueDate = "05/03/2024" };
            Assert.Equal(new DateTime(2024, 3, 5), dated.LearningPlanCompletionDate);
            Assert.Equal(new DateTime(2024, 3, 5), dated.LearningPlanDueDate);

            var empty = new LearningPlanCourses { CompletionDate = "", LpDueDate = null };
            // An empty or null date gives a date about a hundred years ahead, which places it
            // after any real date. The range allows for the clock moving during the test.
            Assert.InRange(empty.LearningPlanCompletionDate, DateTime.Now.AddYears(99), DateTime.Now.AddYears(101));
            Assert.InRange(empty.LearningPlanDueDate, DateTime.Now.AddYears(99), DateTime.Now.AddYears(101));

            // An ISO date such as "2024-03-05" does not match the day-first format and throws
            // FormatException.
            var other = new LearningPlanCourses { CompletionDate = "2024-03-05", LpDueDate = "2024-03-05" };
            Assert.Throws<FormatException>(() => other.LearningPlanCompletionDate);
            Assert.Throws<FormatException>(() => other.LearningPlanDueDate);
        }

        [Fact]
        public void JsonLeavesOutRolesTheRowDoesNotHold()
        {
            var row = new LearningPlanCourses
            {
                LeaningPlanName = "Ambassador",
                CompletionPercentage = "40%",
                CourseEnrollmentStatus = "enrolled",
                SalesManager = "Sam"
            };

            // The JSON has no keys for roles the row leaves unset but keeps the one that was set,
            // and it includes the derived level.
            var json = JObject.Parse(JsonConvert.SerializeObject(row));

            Assert.False(json.ContainsKey("GeneralManager"));
            Assert.False(json.ContainsKey("Receptionist"));
            Assert.Equal("Sam", (string)json["SalesManager"]);
            Assert.Equal("LP Ambassador", (string)json["CurrentLearningPlanLevel"]);
        }
    }
}
