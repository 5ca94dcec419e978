/*
 * Adds one EmployeeAbsence table to the database schema and describes the whole entity model as it
 * stands once that table exists. Up creates the table with its primary key, and Down drops it
 * again. BuildTargetModel rebuilds the model as it should look after Up has run, which Entity
 * Framework Core exposes as the migration's target model. Up and Down touch only EmployeeAbsence,
 * so every other entity in BuildTargetModel describes a table this migration neither creates nor
 * changes. The model is built in two passes: first each entity's properties, keys and indexes,
 * then the relationships, so every entity a relationship names has already been declared.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using QuaviTia.ImportCache.Persistence;
using System;

namespace QuaviTia.ImportCache.Persistence.Migrations
{
    /// <summary>
    /// The migration id string is the value by which migrations are ordered and recorded in the
    /// history table. It must stay unique, and it must not change after the migration has been
    /// applied to a database, or that database will no longer recognise this migration as applied.
    /// </summary>
    [DbContext(typeof(DbContext))]
    [Migration("20240619143544_AddEmployeeAbsenceEntity")]
    public class AddEmployeeAbsenceEntity : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. It creates only the table and its key, with no
        /// foreign keys or indexes, so the database does not check CompanyId or EmploymentId
        /// against any other table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column nullability must agree with BuildTargetModel. Id, CompanyId, EmploymentId and
            // ExternalHrAbsenceId are required, and every other column accepts null, matching the
            // nullable property types declared below. For example, a row may have StartDate and
            // EndDate both null, but an insert that supplies NULL for ExternalHrAbsenceId fails.
            migrationBuilder.CreateTable(
                name: "EmployeeAbsence",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CompanyId = table.Column<Guid>(nullable: false),
                    EmploymentId = table.Column<Guid>(nullable: false),
                    ExternalHrAbsenceId = table.Column<int>(nullable: false),
                    AbsenceType = table.Column<string>(nullable: true),
                    Paid = table.Column<bool>(nullable: true),
                    RequestType = table.Column<string>(nullable: true),
                    Units = table.Column<string>(nullable: true),
                    RequestedAmount = table.Column<float>(nullable: true),
                    StartDate = table.Column<DateTime>(nullable: true),
                    EndDate = table.Column<DateTime>(nullable: true),
                    Created = table.Column<DateTime>(nullable: true),
                    Updated = table.Column<DateTime>(nullable: true),
                    Status = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    // The key column has no database default, so Id values come from the
                    // application. The model below marks Id as generated on add, and for a Guid
                    // key with no default SQL, Entity Framework Core creates the value on the
                    // client before inserting.
                    table.PrimaryKey("PK_EmployeeAbsence", x => x.Id);
                });
        }

        /// <summary>
        /// Reverses Up by dropping the whole table, so all stored absence rows are lost when the
        /// database is migrated back past this migration. No relationship in this model points at
        /// EmployeeAbsence, so nothing else has to be dropped first.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "EmployeeAbsence");
        }

        /// <summary>
        /// Describes the complete model after Up, not just the change. Each Entity call names its
        /// CLR type by a full-name string, so this code holds no reference to those classes. The
        /// property types, nullability, keys and indexes recorded here are what the tooling treats
        /// as the schema at this point.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records the tooling version that produced this model as an annotation; it has no
            // effect on the schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // The one entity this migration adds. Its properties mirror the columns created in Up,
            // using nullable CLR types such as DateTime? and float? wherever the column allows
            // null.
            modelBuilder.Entity("QuaviTia.Payroll.Absence.Domain.Model.EmployeeAbsence", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AbsenceType");

                    b.Property<Guid>("CompanyId");

                    b.Property<DateTime?>("Created");

                    b.Property<Guid>("EmploymentId");

                    b.Property<DateTime?>("EndDate");

                    b.Property<int>("ExternalHrAbsenceId");

                    b.Property<bool?>("Paid");

                    b.Property<string>("RequestType");

                    b.Property<float?>("RequestedAmount");

                    b.Property<DateTime?>("StartDate");

                    b.Property<int?>("Status");

                    b.Property<string>("Units");

                    b.Property<DateTime?>("Updated");

                    b.HasKey("Id");

                    // The table name must match the one used in Up and Down; otherwise the model
                    // and the real schema would describe different tables.
                    b.ToTable("EmployeeAbsence");
                });

            // Address hangs off Person through the optional PersonId. That key is indexed here to
            // back the cascading relationship declared in the second pass.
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

            // Id has no ValueGeneratedOnAdd because it is also the foreign key to Person, as set
            // up further down. A person with Id X can have at most one Apprenticeship row, and
            // that row's Id is X. Disability, PostGraduateLoan, StudentLoan and Veteran follow the
            // same shared-key pattern.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("EndDate");

                    b.Property<DateTime?>("StartDate");

                    b.HasKey("Id");

                    b.ToTable("Apprenticeship");
                });

            // Bank points to an optional Address through AddressId. It is itself the target of
            // BankAccount.BankId and TelephoneNumber.BankId, so one Bank row can be shared by many
            // accounts and telephone numbers.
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

            // BankAccount has two optional parents, the Bank it is held at and the Person it
            // belongs to. Only the Person link cascades on delete.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AccountNumber");

                    // AccountType is a non-nullable int, so a row saved without setting it stores
                    // 0 rather than null.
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

            // CostCentre and Department have the same shape: a name, a text reference and a
            // required int Reference. Neither has a key pointing back; the link lives on
            // Employment as CostCentreId and DepartmentId.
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

                    // Value is the only property in this model marked IsRequired, so its column is
                    // non-null even though string columns are otherwise nullable. An EmailAddress
                    // saved with a null Value is rejected by the database.
                    b.Property<string>("Value")
                        .IsRequired();

                    b.HasKey("Id");

                    b.HasIndex("PersonId");

                    b.ToTable("EmailAddress");
                });

            // Employment links a Person to a CostCentre, Department, P45, Salary and
            // StarterChecklist through optional foreign keys. It is also the parent of the
            // Pensions and TaxCodeHistory collections through their EmploymentId.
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

                    // RtiId (35) and WorksNumber (50) carry the only maximum lengths in this
                    // model. These bounds become the column sizes, so values imported into them
                    // must fit.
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

                    // Each optional foreign key on Employment gets its own index here; the
                    // matching HasOne calls come in the relationship pass below.
                    b.HasKey("Id");

                    b.HasIndex("CostCentreId");

                    b.HasIndex("DepartmentId");

                    b.HasIndex("P45Id");

                    b.HasIndex("PersonId");

                    b.HasIndex("SalaryId");

                    b.HasIndex("StarterChecklistId");

                    b.ToTable("Employment");
                });

            // P45 repeats HasPostgraduateLoan, HasStudentLoan, NewEmploymentStartDate, Statement
            // and StudentLoanPlanType from StarterChecklist and adds previous-employment figures.
            // The two tables have no link to each other; each is referenced only from Employment.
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

            // Person maps to the table Employees, not Person, so raw SQL for this entity must use
            // that name. It is the cascading parent of addresses, bank accounts, email addresses,
            // employments and telephone numbers, and of the shared-key one-to-one rows.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Person", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime?>("DateOfBirth");

                    b.Property<bool?>("Deceased");

                    // EmployeeUpdateId, LeaverId and StarterId are required Guids with no
                    // relationship declared in this model. The database does not tie them to
                    // EmployeeUpdates or to any other table, and each row must carry a value for
                    // all three.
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

                    b.Property<bool?>("WageVerificationStatus");

                    b.HasKey("Id");

                    b.ToTable("Employees");
                });

            // PostGraduateLoan stores Priority as float, while StudentLoan uses short?.
            // ProtectedEarnings is required here but nullable on StudentLoan, so code that copies
            // between the two must convert types and handle null.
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

            // Salary holds its amounts as nullable doubles and its frequencies as nullable ints.
            // It has no foreign key of its own, and in this model it is reached only through
            // Employment.SalaryId.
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

            // Each TaxCodeHistory row belongs to at most one Employment through the optional
            // EmploymentId. Wk1BasisFlag and Reference are required, so unset values are stored as
            // false and 0.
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

            // A telephone number can reference a Bank, a Person, or both, because its two foreign
            // keys are independent and both optional.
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

            // EmployeeUpdate keeps a flat copy of name, contact, bank and address fields against a
            // required EmploymentId. No relationship is declared, so the database does not link
            // these rows to Employment. Its table is EmployeeUpdates, and its Status is a required
            // int.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee.EmployeeUpdate", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AddressLine1");

                    b.Property<string>("AddressLine2");

                    b.Property<string>("AddressLine3");

                    b.Property<string>("AddressLine4");

                    b.Property<string>("BankAccName");

                    b.Property<string>("BankAccNumber");

                    b.Property<string>("BankName");

                    b.Property<string>("BankSortCode");

                    b.Property<DateTime?>("Created");

                    b.Property<string>("Email");

                    b.Property<Guid>("EmploymentId");

                    b.Property<string>("Firstname");

                    b.Property<int?>("MaritalStatus");

                    b.Property<string>("MobilePhone");

                    b.Property<string>("Postcode");

                    b.Property<int>("Status");

                    b.Property<string>("Surname");

                    b.Property<string>("Telephone");

                    b.Property<DateTime?>("Updated");

                    b.HasKey("Id");

                    b.ToTable("EmployeeUpdates");
                });

            // Veteran shares the Person's Id like the other one-to-one entities, and
            // FirstDayOfCivilianEmployment is its only data column.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Veteran", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("FirstDayOfCivilianEmployment");

                    b.HasKey("Id");

                    b.ToTable("Veteran");
                });

            // From here on, each block adds relationships to entities declared above. Address rows
            // are deleted with their Person because of the cascade.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("Addresses")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A one-to-one relationship through the primary key. Apprenticeship.Id is both the key
            // and the foreign key, so deleting the Person with Id X also deletes the
            // Apprenticeship row with Id X.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("Apprenticeship")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // No OnDelete is given, so Entity Framework Core's default for an optional key
            // applies. Deleting an Address clears AddressId on tracked Bank entities instead of
            // deleting those banks.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Bank", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Address", "Address")
                        .WithMany()
                        .HasForeignKey("AddressId");
                });

            // Deleting a Bank does not delete the accounts that use it; under the optional
            // default, BankId is cleared on tracked accounts.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Bank", "Bank")
                        .WithMany()
                        .HasForeignKey("BankId");

                    // This cascade means deleting a Person removes their bank accounts, even
                    // though the Bank rows those accounts point to stay.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("BankAccounts")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Same shared-key one-to-one as Apprenticeship, so a person has at most one Disability
            // row, and it is removed with the person.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Disability", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("Disability")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Disability", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.EmailAddress", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("EmailAddresses")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Only the Person link below cascades; the other five use the optional default.
            // Deleting, say, a Salary leaves the Employment in place, with SalaryId cleared on
            // tracked entities.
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

                    // Deleting a Person deletes their Employments. The Pension and TaxCodeHistory
                    // relationships on Employment set no cascade, so those rows are not removed
                    // along with them.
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

            // Pension has no cascade from Employment, so under the optional default its
            // EmploymentId is cleared on tracked rows when the Employment is deleted.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Pension", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("Pensions")
                        .HasForeignKey("EmploymentId");
                });

            // PostGraduateLoan shares the Person's key, so a person has at most one, and it is
            // deleted with them.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("PostGraduateLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // StudentLoan uses the same shared-key pattern, independent of PostGraduateLoan, so a
            // person can have one of each.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("StudentLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // There is no cascade here, so deleting an Employment clears EmploymentId on loaded
            // history rows rather than deleting them.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TaxCodeHistory", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("TaxCodeHistory")
                        .HasForeignKey("EmploymentId");
                });

            // The Bank link does not cascade but the Person link does. Deleting a Person removes
            // their telephone numbers even when those rows also reference a Bank.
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

            // Veteran is the last shared-key one-to-one; a person's Veteran row has the same Id as
            // the person and is deleted with them.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Veteran", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("Veteran")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Veteran", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
