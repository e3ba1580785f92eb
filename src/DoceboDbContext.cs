/*
 * An Entity Framework Core context that exposes three tables of learning-plan report rows.
 * Connection and provider settings arrive through the options passed to the constructor.
 * OnModelCreating then maps properties to the database's column names, many of which contain
 * spaces and symbols. Properties not mapped there keep their own names as column names, and each
 * entity's Id property serves as its key.
 */
using Microsoft.EntityFrameworkCore;

namespace Fendetro.Reporter.Data.Models
{
    public class DoceboDbContext : DbContext
    {
        /// <summary>
        /// The generic options type ties the configuration to this context; the options go straight
        /// to DbContext and nothing else is set here.
        /// </summary>
        public DoceboDbContext(DbContextOptions<DoceboDbContext> options) : base(options)
        {
        }

        /// <summary>
        /// Each set is virtual, so a derived context or a test double can replace it.
        /// </summary>
        public virtual DbSet<LearningPlanCourses> LearningPlanCourses { get; set; }

        public virtual DbSet<LearningPlanCoursesExternal> LearningPlanCoursesExternal { get; set; }

        public virtual DbSet<LearningPlans> LearningPlans { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // This is stored only as model metadata; the context never connects with it, because
            // the connection comes from the constructor's options.
            modelBuilder.HasAnnotation("Scaffolding:ConnectionString", "Data Source=(local);Initial Catalog=doceboreportingproddb;Integrated Security=true");

            // Each HasColumnName must match the real column text exactly, including spaces and
            // characters such as "&"; a mismatch only surfaces when a query runs. Id, Username,
            // Technician and Receptionist are not listed, so they map to columns named after the
            // property. Computed get-only members of the entity have no setter and are not mapped
            // at all.
            modelBuilder.Entity<LearningPlanCourses>(entity =>
            {
                entity.Property(e => e.Certification1).HasColumnName("Certification 1");

                entity.Property(e => e.Certification2).HasColumnName("Certification 2");

                entity.Property(e => e.Certification3).HasColumnName("Certification 3");

                entity.Property(e => e.CollisionCenterTechnician).HasColumnName("Collision Center Technician");

                entity.Property(e => e.CompletionDate).HasColumnName("Completion date");

                entity.Property(e => e.CompletionPercentage).HasColumnName("Completion percentage");

                entity.Property(e => e.CourseCompletionDate).HasColumnName("Course completion date");

                entity.Property(e => e.CourseEnrollmentDate).HasColumnName("Course Enrollment date");

                entity.Property(e => e.CourseEnrollmentStatus).HasColumnName("Course Enrollment Status");

                entity.Property(e => e.CourseName).HasColumnName("Course name");

                entity.Property(e => e.DealerCode).HasColumnName("Dealer code");

                entity.Property(e => e.DealerName).HasColumnName("Dealer name");

                entity.Property(e => e.FinancialManagerSalesAdmin).HasColumnName("Financial Manager & Sales Admin");

                entity.Property(e => e.FullName).HasColumnName("Full name");

                entity.Property(e => e.GeneralManager).HasColumnName("General Manager");

                entity.Property(e => e.LeaningPlanName).HasColumnName("Leaning Plan name");

                entity.Property(e => e.LpDueDate).HasColumnName("LP Due date");

                entity.Property(e => e.LpEnrollment).HasColumnName("LP enrollment");

                entity.Property(e => e.MarketingCrmManager).HasColumnName("Marketing & CRM Manager");

                entity.Property(e => e.PaintShopTechnician).HasColumnName("Paint Shop Technician");

                entity.Property(e => e.PreownedManager).HasColumnName("Preowned Manager");

                entity.Property(e => e.SalesManager).HasColumnName("Sales Manager");

                entity.Property(e => e.SalesPerson).HasColumnName("Sales Person");

                entity.Property(e => e.SeniorTechnician).HasColumnName("Senior Technician");

                entity.Property(e => e.ServiceAdvisor).HasColumnName("Service Advisor");

                entity.Property(e => e.ServiceManager).HasColumnName("Service Manager");

                entity.Property(e => e.SparePartsManager).HasColumnName("Spare Parts Manager");

                entity.Property(e => e.WarrantyManager).HasColumnName("Warranty Manager");
            });

            // The external table maps fourteen properties here; Id, Email, Username and Userid
            // fall back to their property names as column names.
            modelBuilder.Entity<LearningPlanCoursesExternal>(entity =>
            {
                entity.Property(e => e.Certification1).HasColumnName("Certification 1");

                entity.Property(e => e.Certification2).HasColumnName("Certification 2");

                entity.Property(e => e.Certification3).HasColumnName("Certification 3");

                entity.Property(e => e.DealerCode).HasColumnName("Dealer code");

                entity.Property(e => e.DealerName).HasColumnName("Dealer name");

                entity.Property(e => e.FirstName).HasColumnName("First Name");

                entity.Property(e => e.LastName).HasColumnName("Last Name");

                entity.Property(e => e.LearningPlanCode).HasColumnName("Learning Plan Code");

                // The column name ends in a percent sign but maps to a plain string property;
                // nothing is parsed as a number.
                entity.Property(e => e.LearningPlanCompletion).HasColumnName("Learning Plan completion %");

                entity.Property(e => e.LearningPlanCompletionDate).HasColumnName("Learning Plan Completion Date");

                entity.Property(e => e.LearningPlanDueDate).HasColumnName("Learning Plan Due date");

                entity.Property(e => e.LearningPlanEnrollmentStatus).HasColumnName("Learning Plan Enrollment Status");

                entity.Property(e => e.LearningPlanName).HasColumnName("Learning Plan Name");

                entity.Property(e => e.SubscriptionDate).HasColumnName("Subscription Date");

            });

            // Only the four code and name columns need explicit names; Id and Position use their
            // property names as column names.
            modelBuilder.Entity<LearningPlans>(entity =>
            {
                entity.Property(e => e.CourseCode).HasColumnName("Course code");

                entity.Property(e => e.CourseName).HasColumnName("Course name");

                entity.Property(e => e.LearningPlanCode).HasColumnName("Learning Plan code");

                entity.Property(e => e.LearningPlanName).HasColumnName("Learning Plan name");
            });
        }
    }
}
