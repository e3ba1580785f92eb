/*
 * One report row pairing a person and dealer with a learning plan and one of its courses, with
 * every stored value kept as text. Role columns carry JSON attributes so empty roles drop out of
 * serialized output. Computed properties turn the text into a number, status labels with matching
 * sort orders, and dates. CompletionPercentage feeds the plan status, LeaningPlanName feeds the
 * plan level, CourseEnrollmentStatus feeds the course status, and the two date strings feed the
 * date properties. None of the computed members has a setter, so none of them is stored.
 */
using System;

namespace Fendetro.Reporter.Data.Models
{
    public class LearningPlanCourses
    {
        /// <summary>
        /// Because it is named Id, Entity Framework Core takes it as the key by convention.
        /// </summary>
        public long Id { get; set; }

        public string DealerCode { get; set; }
                
        public string DealerName { get; set; }
                
        public string FullName { get; set; }

        public string Username { get; set; }

        /// <summary>
        /// DefaultValueHandling.Ignore combined with a default of null makes Newtonsoft.Json leave
        /// the property out when it is null. A row therefore serializes only the role columns that
        /// hold a value, and every role property below uses the same pair of attributes.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string GeneralManager { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string FinancialManagerSalesAdmin { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string SalesManager { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string SalesPerson { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string MarketingCrmManager { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string PreownedManager { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string ServiceManager { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string ServiceAdvisor { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string WarrantyManager { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string SparePartsManager { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string SeniorTechnician { get; set; }

        /// <summary>
        /// Technician has no HasColumnName in the context, so its column is named Technician;
        /// Receptionist below works the same way.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string Technician { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string CollisionCenterTechnician { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string PaintShopTechnician { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.ComponentModel.DefaultValue(null)]
        public string Receptionist { get; set; }
                
        public string Certification1 { get; set; }
                
        public string Certification2 { get; set; }
                
        public string Certification3 { get; set; }
                
        public string LeaningPlanName { get; set; }
                
        public string CompletionDate { get; set; }
                
        public string CompletionPercentage { get; set; }

        /// <summary>
        /// Strips "%", turns a decimal comma into a point, trims, then parses with en-US rules:
        /// "85,5 %" becomes "85.5", then 85.5. An empty string or leftover non-numeric text throws.
        /// The text is parsed again on every read.
        /// </summary>
        public decimal CompletionPercentageNumber => Convert.ToDecimal(CompletionPercentage.Replace("%", "").Replace(",", ".").Trim(),
            new System.Globalization.CultureInfo("en-US"));
                
        public string LpEnrollment { get; set; }
                
        public string LpDueDate { get; set; }
                
        public string CourseName { get; set; }
                
        public string CourseEnrollmentStatus { get; set; }
                
        public string CourseEnrollmentDate { get; set; }
                
        public string CourseCompletionDate { get; set; }

        /// <summary>
        /// Checks run in order on the lowercased name, so the first match wins: "Master
        /// Professional Track" gives "LP Professional". Any name matching none of the three gives
        /// "Others".
        /// </summary>
        public string CurrentLearningPlanLevel
        {
            get
            {
                if (LeaningPlanName.ToLower().Contains("professional")) return "LP Professional";

                if (LeaningPlanName.ToLower().Contains("master")) return "LP Master";

                if (LeaningPlanName.ToLower().Contains("ambassador")) return "LP Ambassador";

                return "Others";
            }
        }

        /// <summary>
        /// The numbers 1 to 4 follow the same checks, in the same order, as
        /// CurrentLearningPlanLevel, so the two must change together to keep labels and sort order
        /// in step.
        /// </summary>
        public int CurrentLearningPlanLevelOrder
        {
            get
            {
                if (LeaningPlanName.ToLower().Contains("professional")) return 1;

                if (LeaningPlanName.ToLower().Contains("master")) return 2;

                if (LeaningPlanName.ToLower().Contains("ambassador")) return 3;

                return 4;
            }
        }

        /// <summary>
        /// Reads the parsed percentage: 0 or below is "Not Started", 37.5 is "In Progress" and
        /// exactly 100 is "Completed". Anything above 100, such as 120, falls through to "Others".
        /// Each comparison parses the text again.
        /// </summary>
        public string CurrentLearningPlanStatus
        {
            get
            {
                if (CompletionPercentageNumber <= 0) return "Not Started";

                if (CompletionPercentageNumber > 0 && CompletionPercentageNumber < 100) return "In Progress";

                if (CompletionPercentageNumber == 100) return "Completed";

                return "Others";
            }
        }

        /// <summary>
        /// Match order matters here. "waiting" and "enrolled" both count as not started and are
        /// tested before "in progress" and "completed", so a status containing several of these
        /// words takes the earliest label. For example, "Enrolled" gives "Not Started".
        /// </summary>
        public string CurrentCourseStatus
        {
            get
            {
                if (CourseEnrollmentStatus.ToLower().Contains("waiting")) return "Not Started";

                if (CourseEnrollmentStatus.ToLower().Contains("enrolled")) return "Not Started";

                if (CourseEnrollmentStatus.ToLower().Contains("in progress")) return "In Progress";

                if (CourseEnrollmentStatus.ToLower().Contains("completed")) return "Completed";

                return "Others";
            }
        }

        /// <summary>
        /// Sort keys 0 to 3 mirror CurrentCourseStatus check by check, so waiting and enrolled
        /// share 0.
        /// </summary>
        public int CurrentCourseStatusOrder
        {
            get
            {
                if (CourseEnrollmentStatus.ToLower().Contains("waiting")) return 0;

                if (CourseEnrollmentStatus.ToLower().Contains("enrolled")) return 0;

                if (CourseEnrollmentStatus.ToLower().Contains("in progress")) return 1;

                if (CourseEnrollmentStatus.ToLower().Contains("completed")) return 2;

                return 3;
            }
        }

        /// <summary>
        /// Expects a two-digit day, a two-digit month and a four-digit year separated by slashes;
        /// text in another format throws. A missing date yields a point a century after now, so
        /// unfinished plans sort after any real date. That fallback moves with the clock on each
        /// read.
        /// </summary>
        public DateTime LearningPlanCompletionDate
        {
            get
            {
                if (!string.IsNullOrEmpty(CompletionDate))
                {
                    return DateTime.ParseExact(CompletionDate, "dd/MM/yyyy",
                        System.Globalization.CultureInfo.GetCultureInfo("fr-FR"));
                }
                else
                {
                    return DateTime.Now.AddYears(100);
                }
            }
        }

        /// <summary>
        /// Applies the same rules as LearningPlanCompletionDate to LpDueDate, so plans without a
        /// due date sort last in ascending order.
        /// </summary>
        public DateTime LearningPlanDueDate
        {
            get
            {
                if (!string.IsNullOrEmpty(LpDueDate))
                {
                    return DateTime.ParseExact(LpDueDate, "dd/MM/yyyy", 
                        System.Globalization.CultureInfo.GetCultureInfo("fr-FR"));
                }
                else
                {
                    return DateTime.Now.AddYears(100);
                }
            }
        }
    }
}
