/*
 * Links a learning plan code and name to a course code, name and position, keyed by Id.
 */
using System.ComponentModel.DataAnnotations;

namespace Fendetro.Reporter.Data.Models
{
    public class LearningPlans
    {
        [Key]
        public long Id { get; set; }

        public string LearningPlanCode { get; set; }

        public string LearningPlanName { get; set; }

        public string CourseCode { get; set; }

        public string CourseName { get; set; }

        public string Position { get; set; }
    }
}
