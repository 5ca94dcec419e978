/*
 * Adds a nullable boolean NonUKWorker column to the Employees table and describes the entity model
 * as it stands once that column exists. Up makes the schema change and Down reverses it; EF Core
 * calls one or the other depending on whether the database is moving past this migration or back
 * before it. BuildTargetModel changes no table. It records every entity, property, key, index and
 * relationship so the tooling knows the model state after this step. In that model the Person
 * entity maps to the Employees table and carries a bool? NonUKWorker, matching the column that Up
 * adds.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using QuaviTia.ImportCache.Persistence;

namespace QuaviTia.ImportCache.Persistence.Migrations
{
    /// <summary>
    /// The DbContext attribute names the context type this migration belongs to. The Migration
    /// attribute supplies the id that EF Core sorts migrations by and records in its history table
    /// once Up has run.
    /// </summary>
    [DbContext(typeof(DbContext))]
    [Migration("20210628144325_NonUkWorkerPerson")]
    public class NonUkWorkerPerson : Migration
    {
        /// <summary>
        /// Runs when migrating forward. It only adds a column, so existing rows and data in
        /// Employees are left as they are.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, every existing employee row gets NULL and no default
            // value is needed. Null therefore means the flag was never set, while true or false
            // are explicit answers. Making it non-nullable would require a default for rows
            // already present, and it would no longer match the bool? property declared for Person
            // further down.
            migrationBuilder.AddColumn<bool>(
                name: "NonUKWorker",
                table: "Employees",
                nullable: true);
        }

        /// <summary>
        /// Runs when rolling back past this migration. Dropping the column discards any NonUKWorker
        /// values stored since Up ran; applying Up again brings the column back with NULL in every
        /// row.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The name and table must match those used in Up exactly, or the rollback would target
            // a different column or fail.
            migrationBuilder.DropColumn(
                name: "NonUKWorker",
                table: "Employees");
        }

        /// <summary>
        /// Describes the full model after this migration by entity and property names given as
        /// strings, so it does not depend on the domain classes as they are later. Entities are
        /// declared first with their columns, keys and indexes, and relationships are wired in a
        /// second pass lower down.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Model-level metadata only; it has no effect on any table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // ValueGeneratedOnAdd lets a key value be produced when a new address is added rather
            // than supplied by the caller. PersonId is the optional foreign key to Person
            // configured in the relationship section, and the index on it supports lookups of a
            // person's addresses.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Country");

                    b.Property<string>("CountryCode");

                    b.Property<string>("Line1");

                    b.Property<string>("Line2");

                    b.Property<string>("Line3");

                    b.Property<string>("Line4");

                    b.Property<string>("Line5");

                    b.Property<Guid?>("PersonId");

                    b.Property<string>("Postcode");

                    b.HasKey("Id");

                    b.HasIndex("PersonId");

                    b.ToTable("Address");
                });

            // Id has no ValueGeneratedOnAdd because it is also the foreign key to Person in a
            // one-to-one relationship. An apprenticeship row must therefore carry the same Id as
            // the person it belongs to.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("EndDate");

                    b.Property<DateTime?>("StartDate");

                    b.HasKey("Id");

                    b.ToTable("Apprenticeship");
                });

            // AddressId is an optional foreign key to Address, indexed for joins. Its relationship
            // below declares no delete behaviour, unlike the Person-owned entities.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Bank", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid?>("AddressId");

                    b.Property<string>("BankIdentifierCode");

                    b.Property<string>("Name");

                    b.HasKey("Id");

                    b.HasIndex("AddressId");

                    b.ToTable("Bank");
                });

            // BankId and PersonId are both optional foreign keys with their own indexes, so an
            // account can be linked to a bank, a person, both or neither.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AccountNumber");

                    b.Property<int>("AccountType");

                    b.Property<string>("BacsReference");

                    b.Property<Guid?>("BankId");

                    b.Property<string>("InternationalBankAccountNumber");

                    b.Property<string>("Name");

                    b.Property<Guid?>("PersonId");

                    b.Property<string>("RollNumber");

                    b.Property<string>("SortCode");

                    b.HasKey("Id");

                    b.HasIndex("BankId");

                    b.HasIndex("PersonId");

                    b.ToTable("BankAccount");
                });

            // Reference is a plain integer column kept beside the Guid key; nothing here makes it
            // unique or a key.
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

            // Same shape as CostCentre: a generated Guid key plus a separate integer Reference
            // with no uniqueness rule.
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

            // Like Apprenticeship, the Id is both primary key and foreign key to Person, so there
            // can be at most one disability row per person.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Disability", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("DisabilityRegistrationNumber");

                    b.HasKey("Id");

                    b.ToTable("Disability");
                });

            // Value is the only string property in this model marked required, so its column is
            // NOT NULL and saving an email address without a value fails.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.EmailAddress", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name");

                    b.Property<Guid?>("PersonId");

                    b.Property<string>("Value")
                        .IsRequired();

                    b.HasKey("Id");

                    b.HasIndex("PersonId");

                    b.ToTable("EmailAddress");
                });

            // Every link from an employment (cost centre, department, P45, person, salary, starter
            // checklist) is a nullable Guid with its own index, so each can be absent. Only RtiId
            // and WorksNumber carry length limits, at 35 and 50 characters, which set the size of
            // those columns.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Employment", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AssessedMinimumWage");

                    b.Property<Guid?>("CostCentreId");

                    b.Property<Guid?>("DepartmentId");

                    b.Property<int>("DirectorStatus");

                    b.Property<DateTime?>("DirectorshipStartDate");

                    b.Property<DateTime?>("EndDate");

                    b.Property<string>("HasServices");

                    b.Property<bool>("IsCurrent");

                    b.Property<bool>("IsOnHold");

                    b.Property<string>("JobTitle");

                    b.Property<Guid?>("P45Id");

                    b.Property<string>("PaymentFrequency");

                    b.Property<int?>("PaymentMethod");

                    b.Property<Guid?>("PersonId");

                    b.Property<int?>("RightToWork");

                    b.Property<string>("RtiId")
                        .HasMaxLength(35);

                    b.Property<Guid?>("SalaryId");

                    b.Property<short?>("Sensitivity");

                    b.Property<DateTime?>("StartDate");

                    b.Property<Guid?>("StarterChecklistId");

                    b.Property<int>("StartingWorkForm");

                    b.Property<string>("Status");

                    b.Property<string>("Tax");

                    b.Property<bool>("Week1Basis");

                    b.Property<bool?>("WelfareToWork");

                    b.Property<string>("WorksNumber")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("CostCentreId");

                    b.HasIndex("DepartmentId");

                    b.HasIndex("P45Id");

                    b.HasIndex("PersonId");

                    b.HasIndex("SalaryId");

                    b.HasIndex("StarterChecklistId");

                    b.ToTable("Employment");
                });

            // The monetary amounts P45Gross and P45Tax are doubles and non-nullable, so they
            // default to zero rather than null when not set.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.P45", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime?>("EndOfTaxYear");

                    b.Property<bool>("HasPostgraduateLoan");

                    b.Property<bool>("HasStudentLoan");

                    b.Property<DateTime?>("NewEmploymentStartDate");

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

            // EmploymentId is an optional foreign key to Employment. Its relationship below
            // declares no cascade, so deleting an employment is not configured to remove its
            // pensions.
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

            // The Person entity is stored in the Employees table, not a table named after the
            // entity, which is why Up and Down target Employees.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Person", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime?>("DateOfBirth");

                    b.Property<bool?>("Deceased");

                    b.Property<string>("EthnicOrigin");

                    b.Property<string>("Forename");

                    b.Property<int?>("Gender");

                    b.Property<bool>("HasApprenticeship");

                    b.Property<bool?>("HasDisability");

                    b.Property<bool>("HasPostgraduateLoan");

                    b.Property<bool>("HasStudentLoan");

                    b.Property<string>("Initials");

                    b.Property<DateTime?>("LastUpdated");

                    // LeaverId and StarterId are non-nullable Guids, but no relationship for them
                    // is configured in this model.
                    b.Property<Guid>("LeaverId");

                    b.Property<int?>("MaritalStatus");

                    b.Property<string>("Nationality");

                    b.Property<int>("NiCategory");

                    b.Property<string>("NiNumber");

                    // Nullable, matching the column created in Up; see the note there on what null
                    // means.
                    b.Property<bool?>("NonUKWorker");

                    b.Property<string>("PreviousSurname");

                    b.Property<Guid>("StarterId");

                    b.Property<string>("Surname");

                    b.Property<string>("Title");

                    b.HasKey("Id");

                    b.ToTable("Employees");
                });

            // Shares its primary key with Person in a one-to-one relationship, as Apprenticeship
            // and Disability do; Priority here is a float, whereas StudentLoan stores its Priority
            // as a nullable short.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("EndDate");

                    b.Property<float>("Priority");

                    b.Property<double>("ProtectedEarnings");

                    b.Property<DateTime?>("StartDate");

                    b.HasKey("Id");

                    b.ToTable("PostGraduateLoan");
                });

            // Every value field is nullable, so a salary row can exist with no basic amount, hours
            // or frequency recorded.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Salary", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<double?>("Basic");

                    b.Property<double?>("ContractedHours");

                    b.Property<int?>("ContractedHoursFrequency");

                    b.Property<int?>("Frequency");

                    b.HasKey("Id");

                    b.ToTable("Salary");
                });

            // Holds a subset of the fields also present on P45 (loan flags, start date, statement,
            // plan type); employments point to it through StarterChecklistId.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StarterChecklist", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("HasPostgraduateLoan");

                    b.Property<bool>("HasStudentLoan");

                    b.Property<DateTime?>("NewEmploymentStartDate");

                    b.Property<int>("Statement");

                    b.Property<int>("StudentLoanPlanType");

                    b.HasKey("Id");

                    b.ToTable("StarterChecklist");
                });

            // Again the Id is the foreign key to Person, allowing at most one student loan row per
            // person; PlanTypes is a non-nullable integer column.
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

            // EmploymentId links each tax code entry to an employment; Reference is an integer
            // column with no uniqueness rule.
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

            // A telephone number can belong to a bank through BankId or to a person through
            // PersonId; both are optional and both are indexed.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TelephoneNumber", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid?>("BankId");

                    b.Property<string>("Name");

                    b.Property<Guid?>("PersonId");

                    b.Property<string>("Value");

                    b.HasKey("Id");

                    b.HasIndex("BankId");

                    b.HasIndex("PersonId");

                    b.ToTable("TelephoneNumber");
                });

            // Configures relationships on entities already declared above; calling Entity with the
            // same name again adds to the existing definition rather than creating a second one.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
                {
                    // One person has many addresses; with Cascade, deleting a person also deletes
                    // the addresses pointing to them.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("Addresses")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // HasForeignKey on Id makes the apprenticeship's primary key the foreign key, giving a
            // one-to-one that shares keys; Cascade removes it together with the person.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("Apprenticeship")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // WithMany has no navigation name, so Address has no collection back to banks; the
            // link is navigable only from Bank.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Bank", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Address", "Address")
                        .WithMany()
                        .HasForeignKey("AddressId");
                });

            // A bank account has two independent owners: the bank link has no delete behaviour
            // declared, while the person link cascades.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Bank", "Bank")
                        .WithMany()
                        .HasForeignKey("BankId");

                    // Deleting a person cascades to their bank accounts.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("BankAccounts")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Shared-key one-to-one like Apprenticeship; deleting the person removes the
            // disability row.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Disability", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("Disability")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Disability", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a person cascades to their email addresses.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.EmailAddress", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("EmailAddresses")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Only the Person relationship among these cascades; CostCentre, Department, P45,
            // Salary and StarterChecklist are many-to-one references with no delete behaviour
            // declared, so several employments may point to the same row.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Employment", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.CostCentre", "CostCentre")
                        .WithMany()
                        .HasForeignKey("CostCentreId");

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Department", "Department")
                        .WithMany()
                        .HasForeignKey("DepartmentId");

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.P45", "P45")
                        .WithMany()
                        .HasForeignKey("P45Id");

                    // Deleting a person cascades to their employments.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("Employments")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Salary", "Salary")
                        .WithMany()
                        .HasForeignKey("SalaryId");

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.StarterChecklist", "StarterChecklist")
                        .WithMany()
                        .HasForeignKey("StarterChecklistId");
                });

            // Employment exposes a Pensions collection; no OnDelete is declared, in contrast to
            // the Person-owned relationships.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Pension", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("Pensions")
                        .HasForeignKey("EmploymentId");
                });

            // Shared-key one-to-one with Person; deleting the person also removes this loan row.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("PostGraduateLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Shared-key one-to-one with Person, cascading on delete like PostGraduateLoan.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("StudentLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Employment exposes a TaxCodeHistory collection; no cascade is declared for this
            // link.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TaxCodeHistory", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("TaxCodeHistory")
                        .HasForeignKey("EmploymentId");
                });

            // Both Bank and Person expose a TelephoneNumbers collection; only the Person link
            // cascades on delete.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TelephoneNumber", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Bank")
                        .WithMany("TelephoneNumbers")
                        .HasForeignKey("BankId");

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("TelephoneNumbers")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
