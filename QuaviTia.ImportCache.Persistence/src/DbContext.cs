using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;

namespace QuaviTia.ImportCache.Persistence
{
    /// <summary>
    /// The import cache of the online employee services: a SQLite file (the session's
    /// ImportCacheLocation, beside the company database) holding the starters and leavers fetched
    /// from the service, the employee updates and the absences, until they are imported into
    /// payroll. The file is created and brought up to date by the migrations when the context is
    /// made.
    /// </summary>
    public class DbContext : Microsoft.EntityFrameworkCore.DbContext
    {
        private static readonly object InitLock = new object();
        private static bool _sqliteInitialised;

        private readonly string _databaseLocation;

        public DbContext(ISessionSettings sessionSettings)
        {
            _databaseLocation = sessionSettings?.ImportCacheLocation ?? throw new ArgumentNullException(nameof(sessionSettings));
            Database.Migrate();
        }

        public virtual DbSet<Person> Employees { get; set; }
        public virtual DbSet<EmployeeUpdate> EmployeeUpdates { get; set; }
        public virtual DbSet<CacheEmployeeAbsence> EmployeeAbsence { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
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

            optionsBuilder.UseSqlite($"Data Source={_databaseLocation}");
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Person>(b =>
            {
                b.HasOne(p => p.Veteran).WithOne().HasForeignKey<Veteran>(v => v.Id);
                b.HasOne(p => p.Disability).WithOne().HasForeignKey<Disability>(d => d.Id);
                b.HasOne(p => p.Apprenticeship).WithOne().HasForeignKey<Apprenticeship>(a => a.Id);
                b.HasOne(p => p.StudentLoan).WithOne().HasForeignKey<StudentLoan>(l => l.Id);
                b.HasOne(p => p.PostGraduateLoan).WithOne().HasForeignKey<PostGraduateLoan>(l => l.Id);
            });

            modelBuilder.Entity<Employment>(b =>
            {
                b.Property(e => e.PaymentFrequency).HasConversion<string>();
                // The services are kept as one text column: their names, comma-separated.
                b.Property(e => e.HasServices).HasConversion(
                    v => v == null ? null : string.Join(",", v),
                    v => v == null ? null : (ICollection<ServiceType>)v.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                                                        .Select(s => (ServiceType)Enum.Parse(typeof(ServiceType), s))
                                                                        .ToList());
                b.HasMany(e => e.Pensions).WithOne().HasForeignKey("EmploymentId");
            });
        }
    }
}
