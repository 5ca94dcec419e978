/*
 * Adds the EmployeeUpdates table to the import-cache database and describes the entity model that
 * results. Up creates the table with a Guid primary key, a required EmploymentId and Status, and
 * nullable columns for names, contact details, address lines, bank details and timestamps. Down
 * drops that table again, and touches nothing else. BuildTargetModel does not change the database.
 * It declares every entity by its full type name, with its properties, keys and indexes, and then
 * a second group of Entity calls adds the relationships between them. EF Core runs Up or Down in
 * sequence with the other migrations, ordered by the id in the Migration attribute.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using QuaviTia.Payroll.Domain.Core.Model;
using System;

namespace QuaviTia.ImportCache.Persistence.Migrations
{
    /// <summary>
    /// The DbContext attribute names the context type that the migrations tooling links to this
    /// migration. The Migration attribute gives the id that EF Core sorts migrations by and records
    /// in its history table once Up has run. If the id is changed, EF treats this as a different
    /// migration that has not been applied.
    /// </summary>
    [DbContext(typeof(DbContext))]
    [Migration("20230425082336_AddEmployeeUpdateEntity")]
    public class AddEmployeeUpdateEntity : Migration
    {
        /// <summary>
        /// Up issues a single CREATE TABLE. EmploymentId is stored as a plain Guid column with no
        /// foreign key and no index, so nothing in the database ties an update row to an Employment
        /// row. Id, EmploymentId and Status are the only non-nullable columns, so an inserted row
        /// needs just those three values.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column types follow the CLR type given to Column<T>, and the database provider picks
            // the concrete SQL type. No string column here has a length limit.
            migrationBuilder.CreateTable(
                name: "EmployeeUpdates",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EmploymentId = table.Column<Guid>(nullable: false),
                    MaritalStatus = table.Column<int>(nullable: true),
                    Surname = table.Column<string>(nullable: true),
                    Telephone = table.Column<string>(nullable: true),
                    Email = table.Column<string>(nullable: true),
                    MobilePhone = table.Column<string>(nullable: true),
                    AddressLine1 = table.Column<string>(nullable: true),
                    AddressLine2 = table.Column<string>(nullable: true),
                    AddressLine3 = table.Column<string>(nullable: true),
                    AddressLine4 = table.Column<string>(nullable: true),
                    Postcode = table.Column<string>(nullable: true),
                    Firstname = table.Column<string>(nullable: true),
                    BankName = table.Column<string>(nullable: true),
                    BankAccName = table.Column<string>(nullable: true),
                    BankSortCode = table.Column<string>(nullable: true),
                    BankAccNumber = table.Column<string>(nullable: true),
                    Created = table.Column<DateTime>(nullable: true),
                    Updated = table.Column<DateTime>(nullable: true),
                    Status = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The primary key covers only Id, so each update row needs its own Guid, while
                    // any number of rows may share one EmploymentId.
                    table.PrimaryKey("PK_EmployeeUpdates", x => x.Id);
                });
        }

        /// <summary>
        /// Down removes the whole EmployeeUpdates table, so any rows stored in it are lost. Neither
        /// Up nor the model below points a foreign key at this table, so dropping it cannot break
        /// another table's constraint.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "EmployeeUpdates");
        }

        /// <summary>
        /// BuildTargetModel describes the model as it stands once this migration has been applied.
        /// Entities are named by type-name strings, and properties are listed one by one, largely
        /// in alphabetical order. Editing this method changes what EF Core believes the schema to
        /// be, but not the database itself.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The ProductVersion annotation records which EF Core release produced this model
            // description.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // Address has a Guid key that EF assigns when the entity is added without a value. The
            // nullable PersonId, indexed below, links the address to a Person through the
            // relationship declared in the second group.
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

            // Apprenticeship declares Id without ValueGeneratedOnAdd, because the same Id is its
            // foreign key to Person in the one-to-one relationship further down. Each row must
            // therefore take the Guid of its Person, which allows at most one apprenticeship per
            // person.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("EndDate");

                    b.Property<DateTime?>("StartDate");

                    b.HasKey("Id");

                    b.ToTable("Apprenticeship");
                });

            // Bank references an Address through the nullable AddressId. The relationship below
            // uses WithMany(), so many banks may point at the same Address row.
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

            // BankAccount has two optional links, one to a Bank and one to a Person, and each has
            // its own index. AccountType is a non-nullable int, so every row carries a value for
            // it.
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

            // CostCentre and Department each keep an int Reference next to their Guid key. Nothing
            // in this model makes Reference or the name columns unique.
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

            // Disability uses the same shared-key pattern as Apprenticeship. Its Id is both the
            // primary key and the foreign key to Person, so EF does not generate it.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Disability", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("DisabilityRegistrationNumber");

                    b.HasKey("Id");

                    b.ToTable("Disability");
                });

            // EmailAddress is the only entity here with IsRequired. This makes the Value column
            // non-nullable, so writing an EmailAddress with a null Value fails at the database.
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

            // Employment holds six nullable foreign keys: CostCentreId, DepartmentId, P45Id,
            // PersonId, SalaryId and StarterChecklistId. Each one has an index declared after the
            // key. The bool and int properties without a question mark are non-nullable and always
            // stored with a value.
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

                    // HasMaxLength caps RtiId at 35 characters, and WorksNumber below is capped at
                    // 50. These are the only two properties in the model given a length limit.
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

            // P45 stores P45Gross and P45Tax as non-nullable doubles, so an unset amount is
            // written as zero rather than null. The date fields are nullable.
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

            // Pension links to Employment through a nullable EmploymentId. Its relationship below
            // sets no delete behaviour.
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

            // Person maps to the Employees table, so the type name and the SQL table name differ.
            // EmployeeUpdateId, LeaverId and StarterId are non-nullable Guids with no relationship
            // configured. Every row must carry a value for each of them, and the database does not
            // check those values against any table.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Person", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime?>("DateOfBirth");

                    b.Property<bool?>("Deceased");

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

                    // NiCategory is a non-nullable int, while NiNumber is a nullable string, so a
                    // row can hold a category without a number.
                    b.Property<int>("NiCategory");
                    b.Property<string>("NiNumber");

                    b.Property<bool?>("NonUKWorker");

                    b.Property<string>("PreviousSurname");

                    b.Property<Guid>("StarterId");

                    b.Property<string>("Surname");

                    b.Property<string>("Title");

                    b.HasKey("Id");

                    b.ToTable("Employees");
                });

            // PostGraduateLoan shares its key with Person, like Apprenticeship. Here Priority is a
            // float and ProtectedEarnings a non-nullable double, whereas StudentLoan below uses a
            // nullable short and a nullable double for the same two names.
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

            // Every Salary value column is nullable, so a Salary row can exist with only its Id
            // set.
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

            // StarterChecklist is referenced from Employment through StarterChecklistId. It keeps
            // its own generated Guid key rather than sharing one with Person.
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

            // StudentLoan uses the shared-key pattern, with Id as both primary key and foreign key
            // to Person. PlanTypes is a non-nullable int.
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

            // TaxCodeHistory rows hang off an Employment through a nullable, indexed EmploymentId.
            // Wk1BasisFlag is non-nullable, so it defaults to false when unset.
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

            // TelephoneNumber has two independent optional owners, a Bank and a Person, each with
            // an index. A number may belong to either, both or neither.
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

            // This entry must match the columns created in Up, because the model is meant to
            // describe the schema that Up leaves behind. It declares no relationships, so
            // EmploymentId stays a plain value here as well.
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

            // Veteran shares its key with Person, so its Id must equal the owning Person's Id.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Veteran", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("FirstDayOfCivilianEmployment");

                    b.HasKey("Id");

                    b.ToTable("Veteran");
                });

            // The second group starts here, adding foreign keys between the entities declared
            // above. Every relationship from Person to a collection (addresses, bank accounts,
            // email addresses, employments and telephone numbers) uses DeleteBehavior.Cascade, so
            // deleting a Person deletes those rows with it.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("Addresses")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // HasForeignKey with the dependent type and "Id" makes Apprenticeship's primary key
            // the foreign key itself. This is what enforces one row per Person, and Cascade
            // removes the row when its Person is deleted.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("Apprenticeship")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Bank's link to Address has a navigation on the Bank side only, and no OnDelete call.
            // So EF's default for an optional relationship applies instead of a cascade.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Bank", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Address", "Address")
                        .WithMany()
                        .HasForeignKey("AddressId");
                });

            // BankAccount has two relationships with different delete rules. Deleting a Person
            // cascades to its accounts. The link to Bank sets no delete behaviour, so removing a
            // Bank does not cascade to the accounts that reference it.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Bank", "Bank")
                        .WithMany()
                        .HasForeignKey("BankId");

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("BankAccounts")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Disability is tied one-to-one to Person through its own Id, and is deleted when that
            // Person is.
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

            // Of Employment's six relationships, only the one to Person cascades. CostCentre,
            // Department, P45, Salary and StarterChecklist are referenced through WithMany(), so
            // one such row may be shared by many employments, and none of them is removed when an
            // employment is deleted.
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

            // Pension joins the Employment's Pensions collection without an OnDelete call, so EF's
            // default for an optional relationship applies when an Employment is deleted.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Pension", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("Pensions")
                        .HasForeignKey("EmploymentId");
                });

            // PostGraduateLoan hangs off Person one-to-one through its own Id, and is deleted with
            // its Person.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("PostGraduateLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // StudentLoan follows the same shared-key one-to-one pattern, and cascades from
            // Person.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("StudentLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // TaxCodeHistory fills Employment's TaxCodeHistory collection. Like Pension, it sets
            // no delete behaviour.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TaxCodeHistory", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("TaxCodeHistory")
                        .HasForeignKey("EmploymentId");
                });

            // On TelephoneNumber, the Bank side sets no delete behaviour while the Person side
            // cascades. So deleting a Person removes its numbers, but deleting a Bank does not.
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

            // Veteran closes the set of one-to-one rows keyed by the Person's Id, together with
            // Apprenticeship, Disability, PostGraduateLoan and StudentLoan. Each of them is
            // deleted along with its Person.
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
