/*
 * Holds one external report row for a person, dealer and learning plan, with every value,
 * including completion percent and dates, kept as text.
 */
namespace Fendetro.Reporter.Data.Models
{
    public class LearningPlanCoursesExternal
    {
        public long Id { get; set; }

        public string DealerName { get; set; }

        public string DealerCode { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Username { get; set; }

        public string Userid { get; set; }

        public string Certification1 { get; set; }

        public string Certification2 { get; set; }

        public string Certification3 { get; set; }

        public string LearningPlanCode { get; set; }

        public string LearningPlanName { get; set; }

        public string LearningPlanEnrollmentStatus { get; set; }

        /// <summary>
        /// Unlike LearningPlanCourses, the percentage and date fields here are never parsed, so any
        /// text passes through unchanged.
        /// </summary>
        public string LearningPlanCompletion { get; set; }

        public string SubscriptionDate { get; set; }

        public string LearningPlanCompletionDate { get; set; }

        public string LearningPlanDueDate { get; set; }
    }
}
