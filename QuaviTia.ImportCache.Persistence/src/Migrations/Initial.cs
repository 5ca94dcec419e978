/*
 * Describes how to tear down this migration's payroll import schema and what the entity model
 * looks like once it is applied. Down drops every table, always removing a table before any table
 * it references, so no foreign key is left pointing at a missing table. BuildTargetModel describes
 * entities by type-name strings rather than by typed references. It works in two passes: first the
 * columns, keys, indexes and table name of each entity, then the relationships between them. A
 * Person owns most other rows through cascading foreign keys, and Employment links to its own
 * lookup and history tables.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace QuaviTia.ImportCache.Persistence.Migrations
{
  public partial class Initial : Migration
  {
    /// <summary>
    /// Removes all eighteen tables. The order matters: a table whose foreign key points at another
    /// table must go first, or the database would refuse to drop the referenced table.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
      // These nine tables only hold foreign keys into Person, Employment or Bank, and no other
      // table points at them, so they can go first in any order among themselves.
      migrationBuilder.DropTable(
          name: "Apprenticeship");

      migrationBuilder.DropTable(
          name: "BankAccount");

      migrationBuilder.DropTable(
          name: "Disability");

      migrationBuilder.DropTable(
          name: "EmailAddress");

      migrationBuilder.DropTable(
          name: "Pension");

      migrationBuilder.DropTable(
          name: "PostGraduateLoan");

      migrationBuilder.DropTable(
          name: "StudentLoan");

      migrationBuilder.DropTable(
          name: "TaxCodeHistory");

      migrationBuilder.DropTable(
          name: "TelephoneNumber");

      // Employment can only go once Pension and TaxCodeHistory, which reference it, are gone. It
      // must go before CostCentre, Department, P45, Salary and StarterChecklist, because it holds
      // foreign keys to each of them.
      migrationBuilder.DropTable(
          name: "Employment");

      // Bank is referenced by BankAccount and TelephoneNumber, which are already dropped, and it
      // still references Address, so it must go before Address.
      migrationBuilder.DropTable(
          name: "Bank");

      // Nothing still standing references these five tables once Employment is gone, so their
      // order here is free.
      migrationBuilder.DropTable(
          name: "CostCentre");

      migrationBuilder.DropTable(
          name: "Department");

      migrationBuilder.DropTable(
          name: "P45");

      migrationBuilder.DropTable(
          name: "Salary");

      migrationBuilder.DropTable(
          name: "StarterChecklist");

      // Address could only go after Bank, whose AddressId points at it, and it must go before
      // Employees because of its PersonId foreign key.
      migrationBuilder.DropTable(
          name: "Address");

      // Employees is the table behind Person. It goes last because Address, BankAccount,
      // EmailAddress, Employment, TelephoneNumber and the four shared-key tables all referenced
      // it.
      migrationBuilder.DropTable(
          name: "Employees");
    }

    /// <summary>
    /// Builds the model as it stands after this migration, which EF Core compares against when
    /// working out later schema changes. Altering it by hand changes what those later comparisons
    /// see, not the database itself.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
      // A model-level annotation: it is stored as metadata and creates no column or table.
      modelBuilder
          .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
          {
              // ValueGeneratedOnAdd means a new Address saved without an Id gets one assigned, so
              // callers need not set the Guid themselves.
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<string>("Country");

              b.Property<string>("CountryCode");

              b.Property<string>("Line1");

              b.Property<string>("Line2");

              b.Property<string>("Line3");

              b.Property<string>("Line4");

              b.Property<string>("Line5");

              b.Property<System.Guid?>("PersonId");

              b.Property<string>("Postcode");

              b.HasKey("Id");

              // Indexes the foreign key column so lookups of a person's addresses, and cascade
              // deletes from Employees, need not scan the whole table.
              b.HasIndex("PersonId");

              b.ToTable("Address");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
          {
              // No ValueGeneratedOnAdd here, because this Id is also the foreign key to Person
              // (see the one-to-one mapping further down). It must be set to the owning person's
              // Id before saving, and each person has at most one Apprenticeship row.
              b.Property<System.Guid>("Id");

              b.Property<System.DateTime?>("EndDate");

              b.Property<System.DateTime?>("StartDate");

              b.HasKey("Id");

              b.ToTable("Apprenticeship");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Bank", b =>
          {
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<System.Guid?>("AddressId");

              b.Property<string>("BankIdentifierCode");

              b.Property<string>("Name");

              b.HasKey("Id");

              b.HasIndex("AddressId");

              b.ToTable("Bank");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
          {
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<string>("AccountNumber");

              b.Property<int>("AccountType");

              b.Property<string>("BacsReference");

              b.Property<System.Guid?>("BankId");

              b.Property<string>("InternationalBankAccountNumber");

              b.Property<string>("Name");

              b.Property<System.Guid?>("PersonId");

              b.Property<string>("RollNumber");

              b.Property<string>("SortCode");

              b.HasKey("Id");

              b.HasIndex("BankId");

              b.HasIndex("PersonId");

              b.ToTable("BankAccount");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.CostCentre", b =>
          {
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<string>("CostCentreName");

              b.Property<string>("CostCentreReference");

              b.Property<int>("Reference");

              b.HasKey("Id");

              b.ToTable("CostCentre");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Department", b =>
          {
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<string>("DepartmentName");

              b.Property<string>("DepartmentReference");

              b.Property<int>("Reference");

              b.HasKey("Id");

              b.ToTable("Department");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Disability", b =>
          {
              // Same shared-key pattern as Apprenticeship: the Id is the owning person's Id, not a
              // generated value.
              b.Property<System.Guid>("Id");

              b.Property<string>("DisabilityRegistrationNumber");

              b.HasKey("Id");

              b.ToTable("Disability");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.EmailAddress", b =>
          {
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<string>("Name");

              b.Property<System.Guid?>("PersonId");

              // IsRequired makes Value a non-null column. An EmailAddress saved with a null Value
              // fails, while Name may be left empty.
              b.Property<string>("Value")
                  .IsRequired();

              b.HasKey("Id");

              b.HasIndex("PersonId");

              b.ToTable("EmailAddress");
          });

      // Employment holds six optional Guid? foreign keys (CostCentre, Department, P45, Person,
      // Salary, StarterChecklist). Each one gets its own index below, and a null in any of them
      // simply means no linked row.
      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Employment", b =>
          {
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<bool>("AssessedMinimumWage");

              b.Property<System.Guid?>("CostCentreId");

              b.Property<System.Guid?>("DepartmentId");

              b.Property<int>("DirectorStatus");

              b.Property<System.DateTime?>("DirectorshipStartDate");

              b.Property<System.DateTime?>("EndDate");

              b.Property<string>("HasServices");

              b.Property<bool>("IsCurrent");

              b.Property<bool>("IsOnHold");

              b.Property<string>("JobTitle");

              b.Property<System.Guid?>("P45Id");

              b.Property<string>("PaymentFrequency");

              b.Property<int?>("PaymentMethod");

              b.Property<System.Guid?>("PersonId");

              b.Property<int?>("RightToWork");

              // The model limits RtiId to 35 characters and WorksNumber (below) to 50; the other
              // string columns here have no length set.
              b.Property<string>("RtiId")
                  .HasMaxLength(35);

              b.Property<System.Guid?>("SalaryId");

              b.Property<short?>("Sensitivity");

              b.Property<System.DateTime?>("StartDate");

              b.Property<System.Guid?>("StarterChecklistId");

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

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.P45", b =>
          {
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<System.DateTime?>("EndOfTaxYear");

              b.Property<bool>("HasPostgraduateLoan");

              b.Property<bool>("HasStudentLoan");

              b.Property<System.DateTime?>("NewEmploymentStartDate");

              b.Property<double>("P45Gross");

              b.Property<double>("P45Tax");

              b.Property<System.DateTime?>("PreviousEmploymentEndDate");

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
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<string>("Description");

              b.Property<System.Guid?>("EmploymentId");

              b.Property<System.DateTime?>("EndDate");

              b.Property<System.DateTime?>("StartDate");

              b.HasKey("Id");

              b.HasIndex("EmploymentId");

              b.ToTable("Pension");
          });

      // Person is mapped to the table named Employees rather than a table named after the entity,
      // which is why Down drops Employees.
      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Person", b =>
          {
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<System.DateTime?>("DateOfBirth");

              b.Property<bool?>("Deceased");

              b.Property<string>("EthnicOrigin");

              b.Property<string>("Forename");

              b.Property<int?>("Gender");

              b.Property<bool>("HasApprenticeship");

              b.Property<bool?>("HasDisability");

              b.Property<bool>("HasPostgraduateLoan");

              b.Property<bool>("HasStudentLoan");

              b.Property<string>("Initials");

              b.Property<System.DateTime?>("LastUpdated");

              // LeaverId and StarterId are plain non-nullable Guid columns. No relationship is
              // configured on them, so the database does not check them against any table.
              b.Property<System.Guid>("LeaverId");

              b.Property<int?>("MaritalStatus");

              b.Property<string>("Nationality");

              b.Property<int>("NiCategory");

              b.Property<string>("NiNumber");

              b.Property<string>("PreviousSurname");

              b.Property<System.Guid>("StarterId");

              b.Property<string>("Surname");

              b.Property<string>("Title");

              b.HasKey("Id");

              b.ToTable("Employees");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", b =>
          {
              // Again a shared-key one-to-one with Person, so this Id must be supplied from the
              // person rather than generated. StudentLoan below follows the same rule.
              b.Property<System.Guid>("Id");

              b.Property<System.DateTime?>("EndDate");

              b.Property<float>("Priority");

              b.Property<double>("ProtectedEarnings");

              b.Property<System.DateTime?>("StartDate");

              b.HasKey("Id");

              b.ToTable("PostGraduateLoan");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Salary", b =>
          {
              b.Property<System.Guid>("Id")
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
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<bool>("HasPostgraduateLoan");

              b.Property<bool>("HasStudentLoan");

              b.Property<System.DateTime?>("NewEmploymentStartDate");

              b.Property<int>("Statement");

              b.Property<int>("StudentLoanPlanType");

              b.HasKey("Id");

              b.ToTable("StarterChecklist");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", b =>
          {
              b.Property<System.Guid>("Id");

              b.Property<System.DateTime?>("EndDate");

              b.Property<int>("PlanTypes");

              b.Property<short?>("Priority");

              b.Property<double?>("ProtectedEarnings");

              b.Property<System.DateTime?>("StartDate");

              b.HasKey("Id");

              b.ToTable("StudentLoan");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TaxCodeHistory", b =>
          {
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<System.Guid?>("EmploymentId");

              b.Property<int>("Reference");

              b.Property<string>("TaxCode");

              b.Property<System.DateTime?>("TaxCodeDate");

              b.Property<bool>("Wk1BasisFlag");

              b.HasKey("Id");

              b.HasIndex("EmploymentId");

              b.ToTable("TaxCodeHistory");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TelephoneNumber", b =>
          {
              b.Property<System.Guid>("Id")
                  .ValueGeneratedOnAdd();

              b.Property<System.Guid?>("BankId");

              b.Property<string>("Name");

              b.Property<System.Guid?>("PersonId");

              b.Property<string>("Value");

              b.HasKey("Id");

              b.HasIndex("BankId");

              b.HasIndex("PersonId");

              b.ToTable("TelephoneNumber");
          });

      // Second pass: with every entity's columns defined above, these blocks add the foreign key
      // relationships between them.
      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Address", b =>
          {
              // HasOne names no navigation on Address, while WithMany names the Addresses
              // collection on Person. Cascade means deleting a person also deletes their
              // addresses.
              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                  .WithMany("Addresses")
                  .HasForeignKey("PersonId")
                  .OnDelete(DeleteBehavior.Cascade);
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", b =>
          {
              // The foreign key is Apprenticeship's own primary key, which is what limits each
              // person to at most one row. Cascade removes the row together with the person.
              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                  .WithOne("Apprenticeship")
                  .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.Apprenticeship", "Id")
                  .OnDelete(DeleteBehavior.Cascade);
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Bank", b =>
          {
              // WithMany() names no collection on Address, so an Address cannot navigate back to
              // the banks that use it. No OnDelete is set here, unlike the Person links.
              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Address", "Address")
                  .WithMany()
                  .HasForeignKey("AddressId");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.BankAccount", b =>
          {
              // BankAccount points at both a Bank and a Person, but only the Person link cascades.
              // Removing the person deletes the account, while the Bank link sets no delete
              // behaviour.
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

      // Only the Person link here cascades. The CostCentre, Department, P45, Salary and
      // StarterChecklist links are many-to-one from Employment, so several employments may share
      // one such row, and those rows are not deleted with an employment.
      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Employment", b =>
          {
              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.CostCentre", "CostCentre")
                  .WithMany()
                  .HasForeignKey("CostCentreId");

              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Department", "Department")
                  .WithMany()
                  .HasForeignKey("DepartmentId");

              // WithMany() allows one P45 row to be shared by several Employment rows. Nothing
              // ties the P45's lifetime to any single employment.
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

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.Pension", b =>
          {
              // Pension belongs to an Employment through EmploymentId. No OnDelete is given, so
              // this link does not cascade the way the Person links do.
              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                  .WithMany("Pensions")
                  .HasForeignKey("EmploymentId");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", b =>
          {
              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                  .WithOne("PostGraduateLoan")
                  .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.PostGraduateLoan", "Id")
                  .OnDelete(DeleteBehavior.Cascade);
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", b =>
          {
              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                  .WithOne("StudentLoan")
                  .HasForeignKey("QuaviTia.Payroll.Domain.Core.Model.StudentLoan", "Id")
                  .OnDelete(DeleteBehavior.Cascade);
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TaxCodeHistory", b =>
          {
              // TaxCodeHistory rows are the Employment's TaxCodeHistory collection. As with
              // Pension, no delete behaviour is set on this optional link.
              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Employment")
                  .WithMany("TaxCodeHistory")
                  .HasForeignKey("EmploymentId");
          });

      modelBuilder.Entity("QuaviTia.Payroll.Domain.Core.Model.TelephoneNumber", b =>
          {
              // A TelephoneNumber can belong to a Bank, a Person, or both, since each key is a
              // separate optional Guid?. Only deleting the person cascades; the Bank link sets no
              // delete behaviour.
              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Bank")
                  .WithMany("TelephoneNumbers")
                  .HasForeignKey("BankId");

              b.HasOne("QuaviTia.Payroll.Domain.Core.Model.Person")
                  .WithMany("TelephoneNumbers")
                  .HasForeignKey("PersonId")
                  .OnDelete(DeleteBehavior.Cascade);
          });
    }
  }
}
