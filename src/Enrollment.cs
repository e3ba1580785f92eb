/*
 * Describes one course enrollment as a flat record: ids, status text, date strings, progress
 * numbers, a subscription flag and a list of actions. Fields whose shape varies are typed object.
 * The small Action and Subscription classes fill the nested parts.
 */
using System.Collections.Generic;

namespace Fendetro.Reporter.Data.Models
{
    /// <summary>
    /// Inside this namespace the name Action refers to this class rather than System.Action,
    /// because types in the enclosing namespace take precedence over imported ones;
    /// Enrollment.actions relies on that.
    /// </summary>
    public class Action
    {
        public string type { get; set; }
        public string label { get; set; }
        public string color { get; set; }
        public string url { get; set; }
    }

    public class Enrollment : IEntity
    {
        public int id { get; set; }
        public int user_id { get; set; }
        public string date_last_updated { get; set; }
        public string subscribed_by { get; set; }
        public string username { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string type { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Members typed object hold whatever value the deserializer produces, null included, so
        /// readers must check the runtime type before using them.
        /// </summary>
        public object location_name { get; set; }
        public object webinar_tool { get; set; }
        public object session_date_begin { get; set; }
        public object session_time_begin { get; set; }
        public object session_timezone { get; set; }
        public object decommissioned_at { get; set; }
        public object removed_at { get; set; }
        public string code { get; set; }
        public object uidCourse { get; set; }
        /// <summary>
        /// Dates stay raw strings here; no format is parsed or checked.
        /// </summary>
        public string course_begin_date { get; set; }
        public string enroll_date_of_enrollment { get; set; }
        public string enroll_begin_date { get; set; }
        public string course_end_date { get; set; }
        public string enroll_end_date { get; set; }
        public object course_complete_date { get; set; }
        public int score { get; set; }
        public object enrollment_fields { get; set; }
        public string url { get; set; }
        public string rating_option { get; set; }
        public object rating { get; set; }
        public bool can_enter { get; set; }
        public int duration { get; set; }
        public int courses_count { get; set; }
        public bool hidden { get; set; }
        public string slug { get; set; }
        public int complete_percent { get; set; }
        public bool is_new { get; set; }
        public string image_url { get; set; }
        public int total_time { get; set; }
        public string can_enter_reason { get; set; }
        public Subscription subscription { get; set; }
        public List<Action> actions { get; set; }
    }

    public class Subscription
    {
        public bool subscribed { get; set; }
    }
}
