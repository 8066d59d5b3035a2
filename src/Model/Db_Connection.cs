/*
 * Entity Framework context that the model classes' methods use, one new instance per call, over
 * the connection string named Db_Connection that ConnectionDb also reads.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace Dorvivo.Model
{
    public class Db_Connection : DbContext
    {
        static Db_Connection()
        {
            // A null initializer stops Entity Framework from creating or changing the database, so
            // the classes must match the existing tables.
            Database.SetInitializer<Db_Connection>(null);
        }

        /// <summary>
        /// The name= form requires that entry in the configuration file; it is not used as a
        /// database name.
        /// </summary>
        public Db_Connection() : base("name=Db_Connection")
        {
        }

        /// <summary>
        /// Entities with an id property or a TypeNameID property get their key by convention; the
        /// others carry [Key].
        /// </summary>
        public DbSet<Company> Companies { get; set; }
        public DbSet<JobSeeker> JobSeekers { get; set; }
        public DbSet<Employee> Employees { get; set; }
        public DbSet<Login> Logins { get; set; }
        public DbSet<Jobs2> Jobs2 { get; set; }
        public DbSet<Company_File> Company_File { get; set; }
        public DbSet<Employment> Employments { get; set; }
        public DbSet<CV> CVs { get; set; }
        public DbSet<MessagesToManagement> MessagesToManagements { get; set; }
        public DbSet<MessagesJobseekersManagement> MessagesJobseekersManagements { get; set; }
        public DbSet<MessagesEmployeeManagement> MessagesEmployeeManagements { get; set; }
        public DbSet<MessagesCompanyEmploye> MessagesCompanyEmployes { get; set; }
        public DbSet<Cours> Courses { get; set; }
        public DbSet<AttachmentsCourse2> AttachmentsCourse2 { get; set; }
        public DbSet<Attandance> Attandances { get; set; }
        public DbSet<Attandance2> Attandance2 { get; set; }
        public DbSet<CompanyOption> CompanyOptions { get; set; }
        public DbSet<EmployeeTask> EmployeeTasks { get; set; }
        public DbSet<Projects2> Projects2 { get; set; }
        public DbSet<Tasks2> Tasks2 { get; set; }
        public DbSet<Evaluation> Evaluations { get; set; }
        public DbSet<Attandance_Courses> Attandance_Courses { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Tables take the class names unchanged, so Company maps to table Company rather than
            // Companies.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
