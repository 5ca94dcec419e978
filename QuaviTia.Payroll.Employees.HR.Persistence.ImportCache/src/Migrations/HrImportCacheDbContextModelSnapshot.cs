/*
 * Records the Entity Framework Core model of the HR import cache database, so the migrations
 * tooling can build the next migration from the difference between this snapshot and the current
 * model. BuildModel runs in two passes. The first declares each entity's columns, keys, indexes
 * and table name, and the second revisits entities to add relationships and delete behaviour.
 * Entities are named by string rather than by CLR type, so the snapshot keeps compiling when the
 * classes change. Employment and EmployeeUpdate are the two owners, and most other rows hang off
 * one of them by a foreign key or by sharing its primary key.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using QuaviTia.Payroll.Employees.HR.Persistence.ImportCache;

namespace QuaviTia.Payroll.Employees.HR.Persistence.ImportCache.Migrations
{
    /// <summary>
    /// Binds the snapshot to HrImportCacheDbContext; the migrations tooling finds the snapshot for
    /// a context through this attribute.
    /// </summary>
    [DbContext(typeof(HrImportCacheDbContext))]
    class HrImportCacheDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Every call configures one ModelBuilder, and an entity named twice is configured
        /// cumulatively. For example, the second Address block adds a relationship to the columns
        /// declared in the first.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
            // Metadata naming the tooling that wrote the snapshot; it does not shape any table.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // Address rows optionally belong to an EmployeeUpdate through the nullable
            // EmployeeUpdateId; a null value leaves the address unattached.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
                {
                    // Generated on add: when an Address is added with an empty Guid, EF Core
                    // supplies a new one, so callers need not set Id.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Country");

                    b.Property<string>("CountryCode");

                    b.Property<Guid?>("EmployeeUpdateId");

                    b.Property<string>("Line1");

                    b.Property<string>("Line2");

                    b.Property<string>("Line3");

                    b.Property<string>("Line4");

                    b.Property<string>("Line5");

                    b.Property<string>("Postcode");

                    b.HasKey("Id");

                    // Indexes the foreign key column, so finding or cascading the addresses of one
                    // EmployeeUpdate does not need a table scan.
                    b.HasIndex("EmployeeUpdateId");

                    b.ToTable("Address");
                });

            // BankAccount has the same shape as Address: a generated Guid key and an optional,
            // indexed owner through EmployeeUpdateId.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AccountNumber");

                    // AccountType is a non-nullable int, so every row carries a value, and an
                    // unset one is stored as 0.
                    b.Property<int>("AccountType");

                    b.Property<string>("BacsReference");

                    b.Property<Guid?>("EmployeeUpdateId");

                    b.Property<string>("InternationalBankAccountNumber");

                    b.Property<string>("Name");

                    b.Property<string>("RollNumber");

                    b.Property<string>("SortCode");

                    b.HasKey("Id");

                    b.HasIndex("EmployeeUpdateId");

                    b.ToTable("BankAccount");
                });

            // CostCentre has no foreign key of its own. Employment points at it, so one cost
            // centre can be shared by many employments.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.CostCentre", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CostCentreName");

                    b.Property<string>("CostCentreReference");

                    b.Property<int>("Reference");

                    b.HasKey("Id");

                    b.ToTable("CostCentre");
                });

            // Department mirrors CostCentre: it is a standalone row referenced from
            // Employment.DepartmentId.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Department", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("DepartmentName");

                    b.Property<string>("DepartmentReference");

                    b.Property<int>("Reference");

                    b.HasKey("Id");

                    b.ToTable("Department");
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.EmailAddress", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid?>("EmployeeUpdateId");

                    b.Property<string>("Name");

                    // IsRequired makes Value a NOT NULL column. An email row cannot be saved
                    // without a value, while Name may be null.
                    b.Property<string>("Value")
                        .IsRequired();

                    b.HasKey("Id");

                    b.HasIndex("EmployeeUpdateId");

                    b.ToTable("EmailAddress");
                });

            // Employment is the hub for per-employment data. P45, Salary and StarterChecklist
            // share its Id, while Pension and TaxCodeHistory refer to it through EmploymentId.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Employment", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AssessedMinimumWage");

                    // Both foreign keys are nullable, so an employment may have no cost centre or
                    // department; each key gets its own index below.
                    b.Property<Guid?>("CostCentreId");

                    b.Property<Guid?>("DepartmentId");

                    b.Property<int>("DirectorStatus");

                    b.Property<DateTime?>("DirectorshipStartDate");

                    b.Property<Guid?>("EmployeeUpdateId");

                    b.Property<DateTime?>("EndDate");

                    b.Property<string>("HasServices");

                    b.Property<bool>("IsCurrent");

                    b.Property<bool>("IsOnHold");

                    b.Property<string>("JobTitle");

                    b.Property<string>("PaymentFrequency");

                    b.Property<int?>("PaymentMethod");

                    b.Property<int?>("RightToWork");

                    // HasMaxLength sizes the RtiId column to 35 characters, so longer values do
                    // not fit the column.
                    b.Property<string>("RtiId")
                        .HasMaxLength(35);

                    b.Property<short?>("Sensitivity");

                    b.Property<DateTime?>("StartDate");

                    b.Property<int>("StartingWorkForm");

                    b.Property<string>("Status");

                    b.Property<string>("Tax");

                    b.Property<bool>("Week1Basis");

                    b.Property<bool?>("WelfareToWork");

                    // The WorksNumber column is capped at 50 characters in the same way.
                    b.Property<string>("WorksNumber")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("CostCentreId");

                    b.HasIndex("DepartmentId");

                    b.HasIndex("EmployeeUpdateId");

                    b.ToTable("Employment");
                });

            // P45 has no generated key, because its Id is also its foreign key to Employment
            // (declared below). Each P45 therefore takes the Id of its employment, and there is at
            // most one per employment.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.P45", b =>
                {
                    // When a P45 is attached through Employment.P45, EF Core copies the
                    // employment's Id into this key; a detached P45 needs it set by hand.
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("EndOfTaxYear");

                    b.Property<bool>("HasPostgraduateLoan");

                    b.Property<bool>("HasStudentLoan");

                    b.Property<DateTime?>("NewEmploymentStartDate");

                    // P45Gross and P45Tax are non-nullable doubles, so a missing figure is stored
                    // as 0 rather than null.
                    b.Property<double>("P45Gross");

                    b.Property<double>("P45Tax");

                    b.Property<DateTime?>("PreviousEmploymentEndDate");

                    b.Property<string>("PreviousEmploymentTaxCode");

                    b.Property<string>("PreviousEmploymentTaxDistrict");

                    b.Property<string>("PreviousEmploymentTaxReference");

                    b.Property<bool>("PreviousEmploymentWeek1Basis");

                    b.Property<int>("Statement");

                    b.Property<int>("StudentLoanPlanType");

                    b.HasKey("Id");

                    b.ToTable("P45");
                });

            // Pension has its own generated key and an optional EmploymentId, so one employment
            // can hold any number of pensions.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Pension", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Description");

                    b.Property<Guid?>("EmploymentId");

                    b.Property<DateTime?>("EndDate");

                    b.Property<DateTime?>("StartDate");

                    b.HasKey("Id");

                    b.HasIndex("EmploymentId");

                    b.ToTable("Pension");
                });

            // PostGraduateLoan shares its Id with an EmployeeUpdate rather than an Employment,
            // giving at most one loan row per update.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("EndDate");

                    // Priority is a float here, while StudentLoan.Priority is a nullable short, so
                    // the two loan tables do not share a column type.
                    b.Property<float>("Priority");

                    b.Property<double>("ProtectedEarnings");

                    b.Property<DateTime?>("StartDate");

                    b.HasKey("Id");

                    b.ToTable("PostGraduateLoan");
                });

            // Salary shares the Employment's Id as a one-to-one row. Every amount and frequency is
            // nullable, so a salary row may hold no figures at all.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Salary", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<double?>("Basic");

                    b.Property<double?>("ContractedHours");

                    b.Property<int?>("ContractedHoursFrequency");

                    b.Property<int?>("Frequency");

                    b.HasKey("Id");

                    b.ToTable("Salary");
                });

            // StarterChecklist is another one-to-one companion of Employment keyed by the
            // employment's Id. Its loan flags and plan type also appear on P45.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StarterChecklist", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<bool>("HasPostgraduateLoan");

                    b.Property<bool>("HasStudentLoan");

                    b.Property<DateTime?>("NewEmploymentStartDate");

                    b.Property<int>("Statement");

                    b.Property<int>("StudentLoanPlanType");

                    b.HasKey("Id");

                    b.ToTable("StarterChecklist");
                });

            // StudentLoan is one-to-one with EmployeeUpdate through the shared Id. PlanTypes is
            // non-nullable, so an unset plan is stored as 0.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("EndDate");

                    b.Property<int>("PlanTypes");

                    b.Property<short?>("Priority");

                    b.Property<double?>("ProtectedEarnings");

                    b.Property<DateTime?>("StartDate");

                    b.HasKey("Id");

                    b.ToTable("StudentLoan");
                });

            // Each TaxCodeHistory row has its own generated key and a nullable EmploymentId, so
            // one employment can hold any number of tax code entries.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TaxCodeHistory", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid?>("EmploymentId");

                    b.Property<int>("Reference");

                    b.Property<string>("TaxCode");

                    b.Property<DateTime?>("TaxCodeDate");

                    b.Property<bool>("Wk1BasisFlag");

                    b.HasKey("Id");

                    b.HasIndex("EmploymentId");

                    b.ToTable("TaxCodeHistory");
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TelephoneNumber", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid?>("EmployeeUpdateId");

                    b.Property<string>("Name");

                    b.Property<string>("Value");

                    b.HasKey("Id");

                    b.HasIndex("EmployeeUpdateId");

                    b.ToTable("TelephoneNumber");
                });

            // Veteran holds a single date and shares its Id with an EmployeeUpdate.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Veteran", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("FirstDayOfCivilianEmployment");

                    b.HasKey("Id");

                    b.ToTable("Veteran");
                });

            // Watermarks maps a string Key to a nullable timestamp. Key is the primary key, so
            // each key has at most one row, and writing an existing key again must update that row
            // rather than insert.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Watermark", b =>
                {
                    b.Property<string>("Key")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime?>("Value");

                    b.HasKey("Key");

                    b.ToTable("Watermarks");
                });

            // CacheEmployeeAbsence is stored in the EmployeeAbsence table. CompanyId and
            // EmploymentId are non-nullable Guids, but no relationship is declared for them, so
            // the database enforces no link to Employment or to any company row.
            modelBuilder.Entity("QuaviTia.Payroll.Employees.HR.Domain.CacheEmployeeAbsence", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AbsenceType");

                    b.Property<Guid>("CompanyId");

                    b.Property<DateTime?>("Created");

                    b.Property<Guid>("EmploymentId");

                    b.Property<DateTime?>("EndDate");

                    // ExternalHrAbsenceId is a plain int with no index or unique constraint here,
                    // so the schema does not stop two rows from sharing an external id.
                    b.Property<int>("ExternalHrAbsenceId");

                    b.Property<bool?>("Paid");

                    b.Property<string>("RequestType");

                    b.Property<float?>("RequestedAmount");

                    b.Property<DateTime?>("StartDate");

                    b.Property<int?>("Status");

                    b.Property<string>("Units");

                    b.Property<DateTime?>("Updated");

                    b.HasKey("Id");

                    b.ToTable("EmployeeAbsence");
                });

            // EmployeeUpdate is the root for the contact, bank, employment and loan rows linked in
            // the relationship section, and deleting an update cascades to them.
            modelBuilder.Entity("QuaviTia.Payroll.Employees.HR.Domain.EmployeeUpdate", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime?>("DateOfBirth");

                    // EmployeeUpdateId, StarterId and LeaverId are non-nullable Guids separate
                    // from the key Id. No relationship is declared for them, so they have no
                    // foreign key constraint, and unset values are stored as Guid.Empty.
                    b.Property<Guid>("EmployeeUpdateId");

                    // EmployeeUpdateType and NiCategory are the only required strings on this
                    // entity, so saving an update with either one null fails.
                    b.Property<string>("EmployeeUpdateType")
                        .IsRequired();

                    b.Property<string>("Forename");

                    b.Property<string>("Gender");

                    b.Property<bool>("HasPostgraduateLoan");

                    b.Property<bool>("HasStudentLoan");

                    b.Property<bool>("HasVeteran");

                    b.Property<DateTime?>("LastUpdated");

                    b.Property<Guid>("LeaverId");

                    b.Property<string>("MaritalStatus");

                    b.Property<string>("NiCategory")
                        .IsRequired();

                    b.Property<string>("NiNumber");

                    b.Property<int>("Reference");

                    b.Property<Guid>("StarterId");

                    b.Property<string>("Surname");

                    b.Property<string>("Title");

                    b.HasKey("Id");

                    b.ToTable("EmployeeUpdates");
                });

            // The relationship pass starts here. Each block adds a foreign key to an entity
            // already declared above, and where a cascade is set, deleting the owner removes its
            // dependants.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
                {
                    // HasOne with no navigation name means Address has no property leading back to
                    // its EmployeeUpdate, while EmployeeUpdate exposes an Addresses collection.
                    // The cascade deletes an update's addresses with it.
                    b.HasOne("QuaviTia.Payroll.Employees.HR.Domain.EmployeeUpdate")
                        .WithMany("Addresses")
                        .HasForeignKey("EmployeeUpdateId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Employees.HR.Domain.EmployeeUpdate")
                        .WithMany("BankAccounts")
                        .HasForeignKey("EmployeeUpdateId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.EmailAddress", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Employees.HR.Domain.EmployeeUpdate")
                        .WithMany("EmailAddresses")
                        .HasForeignKey("EmployeeUpdateId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Employment has three parents. CostCentre and Department have navigations on
            // Employment, but WithMany() gives them no collection back. No delete behaviour is set
            // for either, so EF Core's default for an optional relationship applies instead of a
            // cascade.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Employment", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.CostCentre", "CostCentre")
                        .WithMany()
                        .HasForeignKey("CostCentreId");

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Department", "Department")
                        .WithMany()
                        .HasForeignKey("DepartmentId");

                    // Deleting an EmployeeUpdate cascades to its Employments and from there to
                    // each employment's P45, Salary, StarterChecklist and TaxCodeHistory. For
                    // example, removing an update with two employments, each with a salary,
                    // removes the update row, both employment rows and both salary rows.
                    b.HasOne("QuaviTia.Payroll.Employees.HR.Domain.EmployeeUpdate")
                        .WithMany("Employments")
                        .HasForeignKey("EmployeeUpdateId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.P45", b =>
                {
                    // WithOne combined with HasForeignKey on P45's own Id makes a shared-key
                    // one-to-one, in which P45.Id is both the primary key and the foreign key to
                    // Employment.Id.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithOne("P45")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.P45", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Pension", b =>
                {
                    // No OnDelete is set for Pensions, so unlike TaxCodeHistory they are not
                    // cascaded when their employment is deleted; the default for an optional
                    // relationship applies.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("Pensions")
                        .HasForeignKey("EmploymentId");
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", b =>
                {
                    // This is a shared-key one-to-one from EmployeeUpdate to PostGraduateLoan, and
                    // the loan row is deleted with its update.
                    b.HasOne("QuaviTia.Payroll.Employees.HR.Domain.EmployeeUpdate")
                        .WithOne("PostGraduateLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Salary uses the same shared-key pattern with Employment and is deleted along with
            // it.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Salary", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithOne("Salary")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Salary", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // StarterChecklist follows the shared-key pattern with Employment as well and cascades
            // with it.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StarterChecklist", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithOne("StarterChecklist")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.StarterChecklist", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // StudentLoan mirrors PostGraduateLoan: its Id is the update's Id, and it is deleted
            // with the update.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Employees.HR.Domain.EmployeeUpdate")
                        .WithOne("StudentLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Unlike Pension, TaxCodeHistory rows are removed together with their employment.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TaxCodeHistory", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("TaxCodeHistory")
                        .HasForeignKey("EmploymentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // TelephoneNumbers follow the Address pattern: many optional rows per update, cascaded
            // on delete.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TelephoneNumber", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Employees.HR.Domain.EmployeeUpdate")
                        .WithMany("TelephoneNumbers")
                        .HasForeignKey("EmployeeUpdateId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Veteran is the last shared-key dependant of EmployeeUpdate and, like the loans, is
            // deleted with its update.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Veteran", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Employees.HR.Domain.EmployeeUpdate")
                        .WithOne("Veteran")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Veteran", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
