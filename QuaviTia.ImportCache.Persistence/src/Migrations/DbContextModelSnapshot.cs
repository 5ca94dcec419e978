/*
 * Describes to the Entity Framework Core migrations tooling the full relational shape of the
 * persistence context: every table, column type, nullability, key, index and foreign key.
 * BuildModel works in two passes over the same model builder. The first declares each entity type
 * with its columns, key and table name. The second wires the relationships between those
 * already-declared types. Entities and navigations are named by string, so this class never
 * references the domain classes themselves. When a new migration is added, the tooling compares
 * the live model with this description to decide which schema operations to emit, so any edit here
 * changes what the next migration contains.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using QuaviTia.ImportCache.Persistence;

#nullable disable

namespace QuaviTia.ImportCache.Persistence.Migrations
{
    /// <summary>
    /// The attribute ties this snapshot to a context type, which is how the tooling finds the
    /// snapshot for a context. It must therefore name the same context the migrations are generated
    /// for.
    /// </summary>
    [DbContext(typeof(DbContext))]
    internal class DbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Adds every entity and relationship to the supplied builder. The finished model is the
        /// baseline the next migration is computed against, so it has to match the schema the
        /// existing migrations already produce.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records which Entity Framework Core version the snapshot was written against. It is
            // model metadata only and creates no table or column.
            modelBuilder.HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // Absence rows live in their own table, and the second pass configures no relationship
            // for them. EmploymentId and CompanyId are plain non-nullable Guid columns, so the
            // database does not check them against Employment or any other table.
            modelBuilder.Entity("QuaviTia.Payroll.Absence.Domain.Model.CacheEmployeeAbsence", b =>
                {
                    // ValueGeneratedOnAdd on a Guid key makes EF assign a new Guid when an entity
                    // is added without an Id of its own, so callers need not set Id before saving.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AbsenceType");

                    b.Property<Guid>("CompanyId");

                    b.Property<DateTime?>("Created");

                    b.Property<Guid>("EmploymentId");

                    b.Property<DateTime?>("EndDate");

                    // A non-nullable int, so every absence row stores a value here, zero if the
                    // entity never set one. The nullable columns around it, such as the dates,
                    // Paid and Status, may stay unset.
                    b.Property<int>("ExternalHrAbsenceId");

                    b.Property<bool?>("Paid");

                    b.Property<string>("RequestType");

                    // float? maps to a single-precision value, so requested amounts keep fewer
                    // significant digits than the double columns used in P45 and Salary.
                    b.Property<float?>("RequestedAmount");

                    b.Property<DateTime?>("StartDate");

                    b.Property<int?>("Status");

                    b.Property<string>("Units");

                    b.Property<DateTime?>("Updated");

                    b.HasKey("Id");

                    b.ToTable("EmployeeAbsence");
                });

            // PersonId becomes an optional foreign key in the second pass. Address rows are also
            // the target of Bank.AddressId, so this one table serves both people and banks.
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

                    // The index matches the PersonId foreign key declared later and supports
                    // finding a person's addresses and the cascade delete from Person.
                    b.HasIndex("PersonId");

                    b.ToTable("Address");
                });

            // Id is not generated here because Apprenticeship shares its primary key with Person
            // through the one-to-one near the end. Id must be set to the owning person's Id.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("EndDate");

                    b.Property<DateTime?>("StartDate");

                    b.HasKey("Id");

                    b.ToTable("Apprenticeship");
                });

            // AddressId points at Address without cascading. Bank is itself the parent of
            // BankAccount.BankId and TelephoneNumber.BankId.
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

            // AccountType is a required int, while BankId and PersonId are both optional. As far
            // as the schema goes, an account can therefore be linked to a bank, a person, both or
            // neither.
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

            // CostCentre and Department have the same shape: a generated key, two text fields and
            // a required int Reference. Employment points at each through an optional foreign key,
            // and neither has a collection of employments.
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

            // Like Apprenticeship, Disability takes its Id from the Person it belongs to, so its
            // key is not generated.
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

                    // IsRequired makes Value the only NOT NULL string column in the whole model.
                    // An EmailAddress saved with a null Value is rejected by the database.
                    b.Property<string>("Value")
                        .IsRequired();

                    b.HasKey("Id");

                    b.HasIndex("PersonId");

                    b.ToTable("EmailAddress");
                });

            // Employment is the hub of the payroll side. It hangs off Person and points at
            // CostCentre, Department, P45, Salary and StarterChecklist, while Pension and
            // TaxCodeHistory point back at it.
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

                    // RtiId (35 characters) and WorksNumber (50, below) are the only strings in
                    // the model given a maximum length. Every other string column has no length
                    // set here.
                    b.Property<string>("RtiId")
                        .HasMaxLength(35);

                    b.Property<Guid?>("SalaryId");

                    // short? maps to a 16-bit nullable column, so a Sensitivity value must fit
                    // between -32768 and 32767.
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

                    // There is one index per foreign key column, six in all, matching the six
                    // relationships the second pass configures for Employment.
                    b.HasIndex("CostCentreId");

                    b.HasIndex("DepartmentId");

                    b.HasIndex("P45Id");

                    b.HasIndex("PersonId");

                    b.HasIndex("SalaryId");

                    b.HasIndex("StarterChecklistId");

                    b.ToTable("Employment");
                });

            // Gross and tax are non-nullable double, so a P45 row always stores both figures, zero
            // when unset. Employment refers to a P45 through P45Id.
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

                    // This is an optional link to Employment. The relationship below sets no
                    // delete behaviour, unlike the collections owned by Person, which cascade.
                    b.Property<Guid?>("EmploymentId");

                    b.Property<DateTime?>("EndDate");

                    b.Property<DateTime?>("StartDate");

                    b.HasKey("Id");

                    b.HasIndex("EmploymentId");

                    b.ToTable("Pension");
                });

            // Person is stored in the Employees table rather than a table named after the class.
            // EmployeeUpdateId, LeaverId and StarterId are non-nullable Guids with no relationship
            // configured, so they are kept as plain values and not checked against any table.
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

                    b.Property<int>("NiCategory");

                    b.Property<string>("NiNumber");

                    b.Property<bool?>("NonUKWorker");

                    b.Property<string>("PreviousSurname");

                    // Reference is a required int and, unlike Id, is not set to be generated, so
                    // whoever creates the Person supplies it; otherwise zero is stored.
                    b.Property<int>("Reference");

                    b.Property<Guid>("StarterId");

                    b.Property<string>("Surname");

                    b.Property<string>("Title");

                    b.Property<bool?>("WageVerificationStatus");

                    b.HasKey("Id");

                    b.ToTable("Employees");
                });

            // Another one-to-one that shares its key with Person. Priority is a non-nullable float
            // here, while StudentLoan stores its Priority as short?, so the two loan tables hold
            // that field in different types.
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

            // Salary holds only nullable amounts and frequencies. Employment points at it with
            // WithMany() and no inverse navigation, so the relationship is many-to-one and one
            // Salary row may be referenced by more than one employment.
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

            // StarterChecklist repeats the loan flags, statement, plan type and start-date fields
            // also found on P45, as a separate table referenced by Employment.StarterChecklistId.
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

            // This is a one-to-one that shares its key with Person. PlanTypes is a required int,
            // so a row always stores a plan value.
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

            // Each row is one tax code entry, tied to an employment by an optional EmploymentId.
            // Employment exposes these rows through its TaxCodeHistory collection.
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

            // A number may belong to a bank, a person, both or neither, because BankId and
            // PersonId are separate optional foreign keys. Only the Person link cascades on
            // delete.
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

            // Holds changes to an employee's name, contact and bank details as flat text columns
            // in EmployeeUpdates, not as links to Address or BankAccount rows. EmploymentId is
            // required but is not a configured foreign key, and Status is a required int.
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

            // This is a one-to-one that shares its key with Person and holds a single date.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Veteran", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<DateTime?>("FirstDayOfCivilianEmployment");

                    b.HasKey("Id");

                    b.ToTable("Veteran");
                });

            // The second pass begins here and contains only relationships, added after every
            // entity type has been declared. A HasOne naming only the principal means the
            // dependent has no navigation back to it, and the name given to WithMany is the
            // collection on the principal. Cascade removes a person's addresses when the person is
            // deleted.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("Addresses")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // WithOne plus a foreign key on Id makes the dependent's primary key also its foreign
            // key. An Apprenticeship row can exist only with the Id of an existing Person, there
            // is at most one per person, and it is deleted with that person.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("Apprenticeship")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // WithMany() without a name means Address has no collection of banks. No OnDelete is
            // given, so EF's default for an optional relationship applies instead of a cascade.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Bank", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Address", "Address")
                        .WithMany()
                        .HasForeignKey("AddressId");
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
                {
                    // Bank has no collection of accounts. Deleting a bank does not cascade to its
                    // accounts, while the Person link below does.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Bank", "Bank")
                        .WithMany()
                        .HasForeignKey("BankId");

                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithMany("BankAccounts")
                        .HasForeignKey("PersonId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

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

            // Only the Person link cascades, so deleting a person removes their employments. The
            // other five links set no delete behaviour, so deleting a cost centre, department,
            // P45, salary or starter checklist does not delete employments; EF's default for
            // optional relationships applies instead.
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

            // Pension here and TaxCodeHistory below both hang off Employment without a delete
            // behaviour. They take no part in the cascade that runs from Person to Employment.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Pension", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("Pensions")
                        .HasForeignKey("EmploymentId");
                });

            // This is a one-to-one with the same shared-key form as Apprenticeship. A
            // PostGraduateLoan row takes its owning person's Id and is deleted with that person.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("PostGraduateLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // This is the same shared-key one-to-one, for StudentLoan. There is at most one row
            // per person, and it is removed when the person is deleted.
            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", b =>
                {
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                        .WithOne("StudentLoan")
                        .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TaxCodeHistory", b =>
                {
                    // The name given to WithMany matches the TaxCodeHistory collection on
                    // Employment. EmploymentId stays optional, so a history row may exist without
                    // an employment.
                    b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                        .WithMany("TaxCodeHistory")
                        .HasForeignKey("EmploymentId");
                });

            // Bank and Person both name their collection TelephoneNumbers. The two foreign keys
            // are independent, and only the Person side below is set to cascade.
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

            // This is the last shared-key one-to-one. Together with Apprenticeship, Disability,
            // PostGraduateLoan and StudentLoan, it gives Person five optional single-row
            // extensions, and all of them are deleted with the person.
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
