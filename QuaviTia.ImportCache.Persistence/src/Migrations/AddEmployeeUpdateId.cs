/*
 * Adds a required EmployeeUpdateId Guid column to the Employees table and records the whole model
 * EF Core expects once that column exists. EF Core's migration runner calls Up when moving forward
 * past this migration and Down when rolling back, and the two are exact inverses for this one
 * column. BuildTargetModel describes every entity, with its columns, keys, indexes and
 * relationships; Person is the entity mapped to Employees. EF Core compares that recorded model
 * with the next change to work out later schema differences. Entities are named by string rather
 * than by CLR type, so the recorded model stays fixed even if the domain classes change.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using QuaviTia.ImportCache.Persistence;

namespace QuaviTia.ImportCache.Persistence.Migrations
{
    /// <summary>
    /// Ties this migration to the context type named in the attribute; EF Core's tooling uses it to
    /// decide which context's migration set the class belongs to.
    /// </summary>
    [DbContext(typeof(DbContext))]
    [Migration("20221205153955_AddEmployeeUpdateId")]
    public class AddEmployeeUpdateId : Migration
    {
        /// <summary>
        /// Runs when the database is updated past this migration, and runs at most once per
        /// database because the history table records it.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, existing Employees rows need a value at the
            // moment it is added. The default supplies that value, so the column can be added even
            // when the table already holds data. Rows inserted later through EF Core get whatever
            // the Person entity carries.
            migrationBuilder.AddColumn<Guid>(
                name: "EmployeeUpdateId",
                table: "Employees",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));
        }

        /// <summary>
        /// Runs when rolling the database back below this migration, and removes exactly what Up
        /// added.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored EmployeeUpdateId. Re-applying Up
            // afterwards refills existing rows with the default only, not with the earlier values.
            migrationBuilder.DropColumn(
                name: "EmployeeUpdateId",
                table: "Employees");
        }

        /// <summary>
        /// Describes the complete model as it stands after Up, including the
        /// Person.EmployeeUpdateId property declared further down. Entities are first listed with
        /// their scalar columns, and their relationships are added in a second pass below.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records which EF Core tooling produced this model, and does not affect the schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // PersonId is nullable here, so an address row can exist without a person. The index
            // on it supports the Person-to-Addresses relationship configured later.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
                {
                    // ValueGeneratedOnAdd lets EF Core generate the Guid key when a new row is
                    // inserted without one.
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

            // Id has no ValueGeneratedOnAdd because the relationship below makes it a foreign key
            // to Person.Id. Each apprenticeship row therefore takes its person's key, and a person
            // can have at most one.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("EndDate");

                    b.Property<DateTime?>("StartDate");

                    b.HasKey("Id");

                    b.ToTable("Apprenticeship");
                });

            // AddressId is an optional link to an Address row. The relationship below makes it a
            // reference to that row, not ownership of it.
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

            // A bank account can point at a Bank and at a Person, and both links are nullable.
            // Each link gets its own index.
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

            // CostCentre and Department have the same shape: a generated key, a name, a reference
            // string and an integer Reference.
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

            // Like Apprenticeship, the key comes from the owning Person, so this is a
            // one-per-person row keyed by the person's Id.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Disability", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("DisabilityRegistrationNumber");

                    b.HasKey("Id");

                    b.ToTable("Disability");
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.EmailAddress", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Name");

                    b.Property<Guid?>("PersonId");

                    // IsRequired makes Value a non-null column, so an email address row cannot be
                    // saved without it. Name stays optional.
                    b.Property<string>("Value")
                        .IsRequired();

                    b.HasKey("Id");

                    b.HasIndex("PersonId");

                    b.ToTable("EmailAddress");
                });

            // Employment holds six optional foreign keys: CostCentre, Department, P45, Person,
            // Salary and StarterChecklist. Each one gets an index below.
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

                    // Limits the RtiId column to 35 characters. WorksNumber below is limited to
                    // 50.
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

            // P45 has its own generated key. Employment rows point at it through P45Id rather than
            // P45 pointing back.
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

            // EmploymentId is nullable. Its relationship below sets no delete behaviour, unlike
            // the relationships owned by Person.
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

            // Person is the central entity: addresses, bank accounts, emails, employments and
            // phone numbers hang off it one-to-many, and five one-to-one rows share its key.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Person", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime?>("DateOfBirth");

                    b.Property<bool?>("Deceased");

                    // The property whose column Up adds. It is a non-nullable Guid, matching
                    // nullable: false in Up.
                    b.Property<Guid>("EmployeeUpdateId");

                    b.Property<string>("EthnicOrigin");

                    b.Property<string>("Forename");

                    b.Property<int?>("Gender");

                    b.Property<bool>("HasApprenticeship");

                    b.Property<bool?>("HasDisability");

                    b.Property<bool>("HasPostgraduateLoan");

                    b.Property<bool>("HasStudentLoan");

                    b.Property<bool>("HasVeteran");

                    b.Property<string>("Initials");

                    b.Property<DateTime?>("LastUpdated");

                    // LeaverId and StarterId are non-nullable Guids with no relationship
                    // configured in this model, so they are plain columns, not foreign keys.
                    b.Property<Guid>("LeaverId");

                    b.Property<int?>("MaritalStatus");

                    b.Property<string>("Nationality");

                    b.Property<int>("NiCategory");

                    b.Property<string>("NiNumber");

                    b.Property<bool?>("NonUKWorker");

                    b.Property<string>("PreviousSurname");

                    b.Property<Guid>("StarterId");

                    b.Property<string>("Surname");

                    b.Property<string>("Title");

                    b.HasKey("Id");

                    // The Person entity is stored in a table called Employees, which is why Up and
                    // Down name Employees rather than Person.
                    b.ToTable("Employees");
                });

            // Another one-per-person row whose Id is the person's Id, set by the relationship
            // further down.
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

            // Salary rows are referenced from Employment.SalaryId, and Salary itself holds no link
            // back.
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

            // StarterChecklist is referenced from Employment.StarterChecklistId in the same way as
            // Salary and P45.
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

            // Keyed by the owning person's Id like PostGraduateLoan. Here Priority is a nullable
            // short and ProtectedEarnings a nullable double.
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

            // Each history row optionally belongs to one Employment through EmploymentId, which is
            // indexed for that lookup.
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

            // A telephone number can belong to a Bank, to a Person, or to neither, since both
            // foreign keys are nullable.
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

            // The last one-per-person entity sharing Person's key.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Veteran", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("FirstDayOfCivilianEmployment");

                    b.HasKey("Id");

                    b.ToTable("Veteran");
                });

            // Second pass: calling Entity again for an entity already listed extends its
            // configuration with relationships. This keeps every column defined before any foreign
            // key refers to it.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
                {
                    // Links Address.PersonId to Person's Addresses collection. Cascade means
                    // deleting a person deletes their addresses.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("Addresses")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
                {
                    // One-to-one with Person, where the dependent's primary key Id is also the
                    // foreign key. Deleting the person deletes the apprenticeship row.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("Apprenticeship")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Bank", b =>
                {
                    // Bank gets an Address navigation with no inverse collection on Address. No
                    // delete behaviour is set, so EF Core's default for an optional relationship
                    // applies rather than cascade.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Address", "Address")
                        .WithMany()
                        .HasForeignKey("AddressId");
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
                {
                    // Many accounts can point at one Bank. As with Bank.Address, no cascade is
                    // configured.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Bank", "Bank")
                        .WithMany()
                        .HasForeignKey("BankId");

                    // Deleting a person cascades to their bank accounts but not to the Bank rows
                    // those accounts reference.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("BankAccounts")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Disability", b =>
                {
                    // Same shared-key one-to-one pattern as Apprenticeship, with cascade from
                    // Person.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("Disability")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Disability", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.EmailAddress", b =>
                {
                    // Deleting a person cascades to their email addresses.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("EmailAddresses")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Employment", b =>
                {
                    // CostCentre, Department, P45, Salary and StarterChecklist are referenced
                    // through navigations with no inverse collection. None of them set a delete
                    // behaviour, so removing an employment leaves those rows in place.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.CostCentre", "CostCentre")
                        .WithMany()
                        .HasForeignKey("CostCentreId");

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Department", "Department")
                        .WithMany()
                        .HasForeignKey("DepartmentId");

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.P45", "P45")
                        .WithMany()
                        .HasForeignKey("P45Id");

                    // Only the Person link cascades, so deleting a person removes their
                    // employments.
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

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Pension", b =>
                {
                    // Links Pension to Employment's Pensions collection without cascade. Pensions
                    // are therefore not removed by the delete rule when their employment is.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("Pensions")
                        .HasForeignKey("EmploymentId");
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", b =>
                {
                    // Shared-key one-to-one with cascade, like the other per-person rows.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("PostGraduateLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", b =>
                {
                    // Same shared-key one-to-one pattern as PostGraduateLoan.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("StudentLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TaxCodeHistory", b =>
                {
                    // Employment's TaxCodeHistory collection is linked without a cascade rule, in
                    // the same way as Pensions.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("TaxCodeHistory")
                        .HasForeignKey("EmploymentId");
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TelephoneNumber", b =>
                {
                    // The Bank link sets no delete behaviour, while the Person link below
                    // cascades. Only a person's deletion removes the phone numbers by rule.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Bank")
                        .WithMany("TelephoneNumbers")
                        .HasForeignKey("BankId");

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("TelephoneNumbers")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Veteran", b =>
                {
                    // Final shared-key one-to-one, where deleting a person deletes their Veteran
                    // row.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("Veteran")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Veteran", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
