/*
 * Maps the domain's employee update graph onto SQLite tables and keeps the per-user visibility
 * rules in a query filter that reads the context's own flags. Constructing a context sets the
 * config and then migrates, which makes EF call OnConfiguring. That call initialises the native
 * SQLite provider once per process and points the context at the configured file. OnModelCreating
 * names the tables, stores enums as text, leaves some properties without columns, and sets
 * cascades so that deleting an update deletes its child rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Persistence.ImportCache
{
    /// <summary>
    /// The HR import cache: a SQLite file (ImportCache.sqlite beside the payroll database) holding
    /// the employee updates fetched from the HR service until they are imported or rejected, the
    /// watermarks of the last fetches and the cached absences. The file is created and brought up
    /// to date by the migrations when the context is made. Employee updates are filtered for the
    /// current user: only the pay frequencies the user may see, and no directors unless
    /// IncludeDirectors.
    /// </summary>
    public class HrImportCacheDbContext : DbContext
    {
        /// <summary>
        /// These two fields are shared by every context in the process, so the native SQLite
        /// provider is set up once however many contexts exist. The lock stops two contexts made at
        /// the same time from both running Init.
        /// </summary>
        private static readonly object InitLock = new object();
        private static bool _sqliteInitialised;

        private readonly IHrImportCacheConfig _config;

        public HrImportCacheDbContext(IHrImportCacheConfig config)
        {
            // The config must be set before Migrate, because migrating makes EF run OnConfiguring,
            // which reads DatabaseLocation.
            _config = config ?? throw new ArgumentNullException(nameof(config));
            // Every construction applies any pending migrations and creates the file if it is
            // absent, so making a context touches the database.
            Database.Migrate();
        }

        /// <summary>
        /// Directors are listed unless the user's clearance says otherwise.
        /// </summary>
        public bool IncludeDirectors { get; set; } = true;

        /// <summary>
        /// These flags are read from the config on each access, so the query filter sees the
        /// config's current values.
        /// </summary>
        public bool AccessWeekly => _config.AccessWeekly;
        public bool AccessFort => _config.AccessFort;
        public bool AccessFour => _config.AccessFour;
        public bool AccessMonthly => _config.AccessMonthly;
        public bool AccessAnnually => _config.AccessAnnually;

        public virtual DbSet<EmployeeUpdate> EmployeeUpdates { get; set; }
        public virtual DbSet<Watermark> Watermarks { get; set; }
        public virtual DbSet<CacheEmployeeAbsence> EmployeeAbsence { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Options already set elsewhere take precedence, and in that case neither the SQLite
            // initialisation nor the data source below is applied.
            if (optionsBuilder.IsConfigured)
            {
                return;
            }

            lock (InitLock)
            {
                if (!_sqliteInitialised)
                {
                    SQLitePCL.Batteries_V2.Init();
                    _sqliteInitialised = true;
                }
            }

            optionsBuilder.UseSqlite($"Data Source={_config.DatabaseLocation}");
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EmployeeUpdate>(b =>
            {
                b.ToTable("EmployeeUpdates");
                b.HasKey(e => e.Id);
                // Enums are stored by name, so renaming a member leaves old rows whose value no
                // longer converts. The two required ones become NOT NULL columns.
                b.Property(e => e.EmployeeUpdateType).HasConversion<string>().IsRequired();
                b.Property(e => e.Gender).HasConversion<string>();
                b.Property(e => e.MaritalStatus).HasConversion<string>();
                b.Property(e => e.NiCategory).HasConversion<string>().IsRequired();
                // Ignored members get no column, so an update read back from the cache has them at
                // their defaults, whatever was fetched.
                b.Ignore(e => e.Initials);
                b.Ignore(e => e.PreviousSurname);
                b.Ignore(e => e.Nationality);
                b.Ignore(e => e.EthnicOrigin);
                b.Ignore(e => e.NiNumberStatus);
                b.Ignore(e => e.HasDisability);
                b.Ignore(e => e.Disability);
                b.Ignore(e => e.HasApprenticeship);
                b.Ignore(e => e.Apprenticeship);
                b.Ignore(e => e.Deceased);
                b.Ignore(e => e.NonUKWorker);
                b.Ignore(e => e.WageVerificationStatus);

                // Children hang off a shadow EmployeeUpdateId key and are deleted with their
                // update, so removing an update clears its rows.
                b.HasMany(e => e.Addresses).WithOne().HasForeignKey("EmployeeUpdateId").OnDelete(DeleteBehavior.Cascade);
                b.HasMany(e => e.BankAccounts).WithOne().HasForeignKey("EmployeeUpdateId").OnDelete(DeleteBehavior.Cascade);
                b.HasMany(e => e.EmailAddresses).WithOne().HasForeignKey("EmployeeUpdateId").OnDelete(DeleteBehavior.Cascade);
                b.HasMany(e => e.TelephoneNumbers).WithOne().HasForeignKey("EmployeeUpdateId").OnDelete(DeleteBehavior.Cascade);
                b.HasMany(e => e.Employments).WithOne().HasForeignKey("EmployeeUpdateId").OnDelete(DeleteBehavior.Cascade);
                // These are one-to-one links in which the dependent's own Id is the key to the
                // update, so a loan or veteran row shares its Id with the update it belongs to.
                b.HasOne(e => e.PostGraduateLoan).WithOne().HasForeignKey<PostGraduateLoan>(l => l.Id).OnDelete(DeleteBehavior.Cascade);
                b.HasOne(e => e.StudentLoan).WithOne().HasForeignKey<StudentLoan>(l => l.Id).OnDelete(DeleteBehavior.Cascade);
                b.HasOne(e => e.Veteran).WithOne().HasForeignKey<Veteran>(v => v.Id).OnDelete(DeleteBehavior.Cascade);

                // An update is hidden if any employment is a director while IncludeDirectors is
                // false, or if any employment has a frequency the user may not see. For example,
                // with AccessMonthly false, an update with one Weekly and one Monthly employment
                // is hidden in full. An update with no employments passes both tests. EF reads the
                // flags from the context that runs the query, and IgnoreQueryFilters skips the
                // filter.
                b.HasQueryFilter(e =>
                    (IncludeDirectors || !e.Employments.Any(x => x.DirectorStatus != DirectorStatus.NonDirector)) &&
                    !e.Employments.Any(x =>
                        (!AccessWeekly && x.PaymentFrequency == EmployeePaymentPeriod.Weekly) ||
                        (!AccessFort && x.PaymentFrequency == EmployeePaymentPeriod.Fortnightly) ||
                        (!AccessFour && x.PaymentFrequency == EmployeePaymentPeriod.FourWeekly) ||
                        (!AccessMonthly && x.PaymentFrequency == EmployeePaymentPeriod.Monthly) ||
                        (!AccessAnnually && x.PaymentFrequency == EmployeePaymentPeriod.Annually)));
            });

            modelBuilder.Entity<Address>().ToTable("Address");
            modelBuilder.Entity<EmailAddress>().ToTable("EmailAddress");
            modelBuilder.Entity<TelephoneNumber>().ToTable("TelephoneNumber");
            modelBuilder.Entity<BankAccount>(b =>
            {
                b.ToTable("BankAccount");
                // Bank is not stored, so a bank account read from the cache does not carry it.
                b.Ignore(e => e.Bank);
            });
            modelBuilder.Entity<PostGraduateLoan>().ToTable("PostGraduateLoan");
            modelBuilder.Entity<StudentLoan>().ToTable("StudentLoan");
            modelBuilder.Entity<Veteran>().ToTable("Veteran");
            modelBuilder.Entity<CostCentre>().ToTable("CostCentre");
            modelBuilder.Entity<Department>().ToTable("Department");

            modelBuilder.Entity<Employment>(b =>
            {
                b.ToTable("Employment");
                // PaymentFrequency is stored by name, and the query filter compares against it. In
                // the HasServices conversion below, two services become their two names joined by
                // a comma. An empty collection becomes an empty string and reads back as an empty
                // list, and a stored name with no matching ServiceType member makes Enum.Parse
                // throw.
                b.Property(e => e.PaymentFrequency).HasConversion<string>();
                // The services are kept as one text column: their names, comma-separated.
                b.Property(e => e.HasServices).HasConversion(
                    v => v == null ? null : string.Join(",", v),
                    v => v == null ? null : (ICollection<ServiceType>)v.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                                                        .Select(s => (ServiceType)Enum.Parse(typeof(ServiceType), s))
                                                                        .ToList());
                // Cost centre and department are many-to-one through shadow keys, so one cost
                // centre row can serve many employments.
                b.HasOne(e => e.CostCentre).WithMany().HasForeignKey("CostCentreId");
                b.HasOne(e => e.Department).WithMany().HasForeignKey("DepartmentId");
                // Pensions get no OnDelete here, so they follow EF's default for the relationship,
                // unlike the cascading tax code history.
                b.HasMany(e => e.Pensions).WithOne().HasForeignKey("EmploymentId");
                b.HasMany(e => e.TaxCodeHistory).WithOne().HasForeignKey("EmploymentId").OnDelete(DeleteBehavior.Cascade);
                b.HasOne(e => e.P45).WithOne().HasForeignKey<P45>(p => p.Id).OnDelete(DeleteBehavior.Cascade);
                b.HasOne(e => e.Salary).WithOne().HasForeignKey<Salary>(s => s.Id).OnDelete(DeleteBehavior.Cascade);
                b.HasOne(e => e.StarterChecklist).WithOne().HasForeignKey<StarterChecklist>(s => s.Id).OnDelete(DeleteBehavior.Cascade);
            });
            modelBuilder.Entity<P45>().ToTable("P45");
            modelBuilder.Entity<Salary>().ToTable("Salary");
            modelBuilder.Entity<StarterChecklist>().ToTable("StarterChecklist");
            modelBuilder.Entity<Pension>().ToTable("Pension");
            modelBuilder.Entity<TaxCodeHistory>().ToTable("TaxCodeHistory");

            modelBuilder.Entity<Watermark>(b =>
            {
                b.ToTable("Watermarks");
                b.HasKey(e => e.Key);
            });

            modelBuilder.Entity<CacheEmployeeAbsence>(b =>
            {
                b.ToTable("EmployeeAbsence");
                b.HasKey(e => e.Id);
            });
        }
    }
}
