/*
 * Builds the first schema of the import cache file when EF Core applies this migration, which the
 * context's constructor triggers through Database.Migrate on a file that has not yet had it.
 * Employees is the root: the tables that belong to a person point back to it through PersonId, or
 * share its Id for the one-to-one parts, and deleting a person cascades to all of them. Employment
 * links a person to the cost centre, department, P45, salary and starter checklist tables, and
 * owns pensions and tax code history. Each table is created after the tables its foreign keys
 * name, and the indexes come last.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace QuaviTia.ImportCache.Persistence.Migrations
{
    /// <summary>
    /// Creates the first import cache: the cached employees with their addresses, contacts, bank
    /// accounts, loans and employments, as the target model of this migration describes them.
    /// </summary>
    [DbContext(typeof(DbContext))]
    [Migration("20210601000000_Initial")]
    public partial class Initial
    {
        /// <summary>
        /// Runs once per file, while the migration is not yet recorded in EF Core's migrations
        /// history. It only creates tables and indexes without IF NOT EXISTS, so a table that
        /// already exists in the file makes its CREATE TABLE fail.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each cached person is one row keyed by a Guid Id that the dependent tables point to.
            // The apprenticeship and both loan flags are required, while HasDisability, Deceased
            // and the personal details may be null, so a partly filled person can still be stored.
            // StarterId and LeaverId are required Guids but carry no foreign key, so nothing here
            // checks what they name.
            migrationBuilder.CreateTable(
                name: "Employees",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    DateOfBirth = table.Column<DateTime>(nullable: true),
                    Deceased = table.Column<bool>(nullable: true),
                    EthnicOrigin = table.Column<string>(nullable: true),
                    Forename = table.Column<string>(nullable: true),
                    Gender = table.Column<int>(nullable: true),
                    HasApprenticeship = table.Column<bool>(nullable: false),
                    HasDisability = table.Column<bool>(nullable: true),
                    HasPostgraduateLoan = table.Column<bool>(nullable: false),
                    HasStudentLoan = table.Column<bool>(nullable: false),
                    Initials = table.Column<string>(nullable: true),
                    LastUpdated = table.Column<DateTime>(nullable: true),
                    LeaverId = table.Column<Guid>(nullable: false),
                    MaritalStatus = table.Column<int>(nullable: true),
                    Nationality = table.Column<string>(nullable: true),
                    NiCategory = table.Column<int>(nullable: false),
                    NiNumber = table.Column<string>(nullable: true),
                    PreviousSurname = table.Column<string>(nullable: true),
                    StarterId = table.Column<Guid>(nullable: false),
                    Surname = table.Column<string>(nullable: true),
                    Title = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // This Id is also the key that the four one-to-one tables reuse as their own
                    // primary key.
                    table.PrimaryKey("PK_Employees", x => x.Id);
                });

            // An address belongs to a person through the nullable PersonId, and Bank also points
            // at Address, so an address row may have no person at all. A person may have several
            // addresses, since nothing makes PersonId unique.
            migrationBuilder.CreateTable(
                name: "Address",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Country = table.Column<string>(nullable: true),
                    CountryCode = table.Column<string>(nullable: true),
                    Line1 = table.Column<string>(nullable: true),
                    Line2 = table.Column<string>(nullable: true),
                    Line3 = table.Column<string>(nullable: true),
                    Line4 = table.Column<string>(nullable: true),
                    Line5 = table.Column<string>(nullable: true),
                    PersonId = table.Column<Guid>(nullable: true),
                    Postcode = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Address", x => x.Id);
                    // Cascade: deleting an Employees row deletes every address whose PersonId
                    // holds its Id.
                    table.ForeignKey(
                        name: "FK_Address_Employees_PersonId",
                        column: x => x.PersonId,
                        principalTable: "Employees",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Apprenticeship shares its key with the person: its Id is both the primary key and
            // the foreign key to Employees, as the context's HasForeignKey on Id sets up, so a
            // person has at most one. For example, a person with Id g keeps its apprenticeship in
            // the row with Id g, and deleting that person removes the row.
            migrationBuilder.CreateTable(
                name: "Apprenticeship",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EndDate = table.Column<DateTime>(nullable: true),
                    StartDate = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Apprenticeship", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Apprenticeship_Employees_Id",
                        column: x => x.Id,
                        principalTable: "Employees",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A bank may point at an address, and Bank is created after Address because of that
            // link.
            migrationBuilder.CreateTable(
                name: "Bank",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    AddressId = table.Column<Guid>(nullable: true),
                    BankIdentifierCode = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Bank", x => x.Id);
                    // Restrict: an Address row still named by a bank's AddressId cannot be
                    // deleted, so the bank never loses its address to a delete.
                    table.ForeignKey(
                        name: "FK_Bank_Address_AddressId",
                        column: x => x.AddressId,
                        principalTable: "Address",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // A bank account belongs to a person and may name a bank. AccountType is stored as a
            // required integer, so an account inserted without a value holds 0.
            migrationBuilder.CreateTable(
                name: "BankAccount",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    AccountNumber = table.Column<string>(nullable: true),
                    AccountType = table.Column<int>(nullable: false),
                    BacsReference = table.Column<string>(nullable: true),
                    BankId = table.Column<Guid>(nullable: true),
                    InternationalBankAccountNumber = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    PersonId = table.Column<Guid>(nullable: true),
                    RollNumber = table.Column<string>(nullable: true),
                    SortCode = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BankAccount", x => x.Id);
                    // Restrict on BankId keeps a bank from being deleted while any account names
                    // it, whereas deleting the owning person removes the account itself.
                    table.ForeignKey(
                        name: "FK_BankAccount_Bank_BankId",
                        column: x => x.BankId,
                        principalTable: "Bank",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_BankAccount_Employees_PersonId",
                        column: x => x.PersonId,
                        principalTable: "Employees",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Cost centres carry no foreign key of their own; employments point at them. Reference
            // is a required integer beside the Guid key, with no index or uniqueness, so two rows
            // may share it.
            migrationBuilder.CreateTable(
                name: "CostCentre",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CostCentreName = table.Column<string>(nullable: true),
                    CostCentreReference = table.Column<string>(nullable: true),
                    Reference = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CostCentre", x => x.Id);
                });

            // Built the same way as CostCentre, and likewise protected by Restrict from deletion
            // while an employment names it.
            migrationBuilder.CreateTable(
                name: "Department",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    DepartmentName = table.Column<string>(nullable: true),
                    DepartmentReference = table.Column<string>(nullable: true),
                    Reference = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Department", x => x.Id);
                });

            // Another shared-key one-to-one part of the person, holding only the registration
            // number; deleting the person cascades to it.
            migrationBuilder.CreateTable(
                name: "Disability",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    DisabilityRegistrationNumber = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Disability", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Disability_Employees_Id",
                        column: x => x.Id,
                        principalTable: "Employees",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Value is the only required column here, so an email address without a value cannot
            // be inserted, while Name may be null.
            migrationBuilder.CreateTable(
                name: "EmailAddress",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    PersonId = table.Column<Guid>(nullable: true),
                    Value = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EmailAddress", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EmailAddress_Employees_PersonId",
                        column: x => x.PersonId,
                        principalTable: "Employees",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // P45 details have no link to a person; an employment reaches them through P45Id.
            // P45Gross and P45Tax are required doubles, so an amount that was never set is stored
            // as 0 rather than null.
            migrationBuilder.CreateTable(
                name: "P45",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EndOfTaxYear = table.Column<DateTime>(nullable: true),
                    HasPostgraduateLoan = table.Column<bool>(nullable: false),
                    HasStudentLoan = table.Column<bool>(nullable: false),
                    NewEmploymentStartDate = table.Column<DateTime>(nullable: true),
                    P45Gross = table.Column<double>(nullable: false),
                    P45Tax = table.Column<double>(nullable: false),
                    PreviousEmploymentEndDate = table.Column<DateTime>(nullable: true),
                    PreviousEmploymentTaxCode = table.Column<string>(nullable: true),
                    PreviousEmploymentTaxDistrict = table.Column<string>(nullable: true),
                    PreviousEmploymentTaxReference = table.Column<string>(nullable: true),
                    PreviousEmploymentWeek1Basis = table.Column<bool>(nullable: false),
                    Statement = table.Column<int>(nullable: false),
                    StudentLoanPlanType = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_P45", x => x.Id);
                });

            // All the salary figures are nullable, so a salary row may hold only some of the basic
            // pay, the hours and the frequencies, which are stored as integers.
            migrationBuilder.CreateTable(
                name: "Salary",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Basic = table.Column<double>(nullable: true),
                    ContractedHours = table.Column<double>(nullable: true),
                    ContractedHoursFrequency = table.Column<int>(nullable: true),
                    Frequency = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Salary", x => x.Id);
                });

            // The starter checklist has its own loan flags, statement and new employment start
            // date, apart from P45's. Like P45, it is linked only from Employment.
            migrationBuilder.CreateTable(
                name: "StarterChecklist",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    HasPostgraduateLoan = table.Column<bool>(nullable: false),
                    HasStudentLoan = table.Column<bool>(nullable: false),
                    NewEmploymentStartDate = table.Column<DateTime>(nullable: true),
                    Statement = table.Column<int>(nullable: false),
                    StudentLoanPlanType = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StarterChecklist", x => x.Id);
                });

            // Employment is the hub: it belongs to a person and may name five other rows, each
            // through a nullable foreign key, so any of them may be absent. PaymentFrequency is
            // text because the context stores that enum by its name. HasServices is text holding
            // the services' names joined by commas: a list of two services becomes their two names
            // with one comma between them, an empty list becomes an empty string that reads back
            // as an empty list, and null stays null.
            migrationBuilder.CreateTable(
                name: "Employment",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    AssessedMinimumWage = table.Column<bool>(nullable: false),
                    CostCentreId = table.Column<Guid>(nullable: true),
                    DepartmentId = table.Column<Guid>(nullable: true),
                    DirectorStatus = table.Column<int>(nullable: false),
                    DirectorshipStartDate = table.Column<DateTime>(nullable: true),
                    EndDate = table.Column<DateTime>(nullable: true),
                    HasServices = table.Column<string>(nullable: true),
                    IsCurrent = table.Column<bool>(nullable: false),
                    IsOnHold = table.Column<bool>(nullable: false),
                    JobTitle = table.Column<string>(nullable: true),
                    P45Id = table.Column<Guid>(nullable: true),
                    PaymentFrequency = table.Column<string>(nullable: true),
                    PaymentMethod = table.Column<int>(nullable: true),
                    PersonId = table.Column<Guid>(nullable: true),
                    RightToWork = table.Column<int>(nullable: true),
                    RtiId = table.Column<string>(nullable: true),
                    SalaryId = table.Column<Guid>(nullable: true),
                    Sensitivity = table.Column<short>(nullable: true),
                    StartDate = table.Column<DateTime>(nullable: true),
                    StarterChecklistId = table.Column<Guid>(nullable: true),
                    StartingWorkForm = table.Column<int>(nullable: false),
                    Status = table.Column<string>(nullable: true),
                    Tax = table.Column<string>(nullable: true),
                    Week1Basis = table.Column<bool>(nullable: false),
                    WelfareToWork = table.Column<bool>(nullable: true),
                    WorksNumber = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Employment", x => x.Id);
                    // Restrict on the cost centre, department, P45, salary and starter checklist
                    // links: none of those rows can be deleted while an employment still names it,
                    // and deleting an employment leaves them in place.
                    table.ForeignKey(
                        name: "FK_Employment_CostCentre_CostCentreId",
                        column: x => x.CostCentreId,
                        principalTable: "CostCentre",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Employment_Department_DepartmentId",
                        column: x => x.DepartmentId,
                        principalTable: "Department",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Employment_P45_P45Id",
                        column: x => x.P45Id,
                        principalTable: "P45",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Only the person link cascades, so deleting a person deletes their
                    // employments.
                    table.ForeignKey(
                        name: "FK_Employment_Employees_PersonId",
                        column: x => x.PersonId,
                        principalTable: "Employees",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Employment_Salary_SalaryId",
                        column: x => x.SalaryId,
                        principalTable: "Salary",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Employment_StarterChecklist_StarterChecklistId",
                        column: x => x.StarterChecklistId,
                        principalTable: "StarterChecklist",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // A pension belongs to an employment through EmploymentId, the shadow key that the
            // context names in HasMany(e => e.Pensions).WithOne().HasForeignKey("EmploymentId"),
            // so the Pension class carries no such property.
            migrationBuilder.CreateTable(
                name: "Pension",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    EmploymentId = table.Column<Guid>(nullable: true),
                    EndDate = table.Column<DateTime>(nullable: true),
                    StartDate = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Pension", x => x.Id);
                    // Restrict: while pension rows still name an employment, the database refuses
                    // to delete that employment, so the pensions have to be deleted first.
                    table.ForeignKey(
                        name: "FK_Pension_Employment_EmploymentId",
                        column: x => x.EmploymentId,
                        principalTable: "Employment",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // A shared-key one-to-one loan part of the person, like Apprenticeship. Priority and
            // ProtectedEarnings are required here, while StudentLoan keeps them nullable and
            // stores Priority as a short rather than a float, so values taken from a student loan
            // may be null where this table needs a value.
            migrationBuilder.CreateTable(
                name: "PostGraduateLoan",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EndDate = table.Column<DateTime>(nullable: true),
                    Priority = table.Column<float>(nullable: false),
                    ProtectedEarnings = table.Column<double>(nullable: false),
                    StartDate = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PostGraduateLoan", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PostGraduateLoan_Employees_Id",
                        column: x => x.Id,
                        principalTable: "Employees",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Also shares its key with the person. Besides the key, PlanTypes is the only required
            // column.
            migrationBuilder.CreateTable(
                name: "StudentLoan",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EndDate = table.Column<DateTime>(nullable: true),
                    PlanTypes = table.Column<int>(nullable: false),
                    Priority = table.Column<short>(nullable: true),
                    ProtectedEarnings = table.Column<double>(nullable: true),
                    StartDate = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StudentLoan", x => x.Id);
                    table.ForeignKey(
                        name: "FK_StudentLoan_Employees_Id",
                        column: x => x.Id,
                        principalTable: "Employees",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // An employment's tax code history: each row holds one tax code, its date and its week
            // 1 flag. Reference is a required integer with no index.
            migrationBuilder.CreateTable(
                name: "TaxCodeHistory",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EmploymentId = table.Column<Guid>(nullable: true),
                    Reference = table.Column<int>(nullable: false),
                    TaxCode = table.Column<string>(nullable: true),
                    TaxCodeDate = table.Column<DateTime>(nullable: true),
                    Wk1BasisFlag = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TaxCodeHistory", x => x.Id);
                    // Restrict, as for pensions: rows here block the deletion of their employment.
                    table.ForeignKey(
                        name: "FK_TaxCodeHistory_Employment_EmploymentId",
                        column: x => x.EmploymentId,
                        principalTable: "Employment",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // A telephone number may belong to a bank, a person, both or neither, since both keys
            // are nullable.
            migrationBuilder.CreateTable(
                name: "TelephoneNumber",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    BankId = table.Column<Guid>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    PersonId = table.Column<Guid>(nullable: true),
                    Value = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TelephoneNumber", x => x.Id);
                    // Restrict on BankId: a bank that still has numbers cannot be deleted.
                    table.ForeignKey(
                        name: "FK_TelephoneNumber_Bank_BankId",
                        column: x => x.BankId,
                        principalTable: "Bank",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade from the person, as for addresses and email addresses, so a person's
                    // numbers go with the person.
                    table.ForeignKey(
                        name: "FK_TelephoneNumber_Employees_PersonId",
                        column: x => x.PersonId,
                        principalTable: "Employees",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Every foreign key column that is not also a primary key gets a non-unique index
            // named IX_Table_Column, so the database can find a row's dependents, and enforce
            // Cascade and Restrict on delete, without scanning the whole dependent table. The
            // one-to-one tables need none, because their key column is already the primary key.
            migrationBuilder.CreateIndex(
                name: "IX_Address_PersonId",
                table: "Address",
                column: "PersonId");

            migrationBuilder.CreateIndex(
                name: "IX_Bank_AddressId",
                table: "Bank",
                column: "AddressId");

            migrationBuilder.CreateIndex(
                name: "IX_BankAccount_BankId",
                table: "BankAccount",
                column: "BankId");

            migrationBuilder.CreateIndex(
                name: "IX_BankAccount_PersonId",
                table: "BankAccount",
                column: "PersonId");

            migrationBuilder.CreateIndex(
                name: "IX_EmailAddress_PersonId",
                table: "EmailAddress",
                column: "PersonId");

            migrationBuilder.CreateIndex(
                name: "IX_Employment_CostCentreId",
                table: "Employment",
                column: "CostCentreId");

            migrationBuilder.CreateIndex(
                name: "IX_Employment_DepartmentId",
                table: "Employment",
                column: "DepartmentId");

            // This index and the starter checklist one are not unique, so nothing here stops two
            // employments from naming the same P45 or checklist row.
            migrationBuilder.CreateIndex(
                name: "IX_Employment_P45Id",
                table: "Employment",
                column: "P45Id");

            migrationBuilder.CreateIndex(
                name: "IX_Employment_PersonId",
                table: "Employment",
                column: "PersonId");

            migrationBuilder.CreateIndex(
                name: "IX_Employment_SalaryId",
                table: "Employment",
                column: "SalaryId");

            migrationBuilder.CreateIndex(
                name: "IX_Employment_StarterChecklistId",
                table: "Employment",
                column: "StarterChecklistId");

            // Lets an employment's pensions be found, and the Restrict rule be checked when an
            // employment is deleted, without a full scan of Pension.
            migrationBuilder.CreateIndex(
                name: "IX_Pension_EmploymentId",
                table: "Pension",
                column: "EmploymentId");

            migrationBuilder.CreateIndex(
                name: "IX_TaxCodeHistory_EmploymentId",
                table: "TaxCodeHistory",
                column: "EmploymentId");

            migrationBuilder.CreateIndex(
                name: "IX_TelephoneNumber_BankId",
                table: "TelephoneNumber",
                column: "BankId");

            // The last index covers a person's telephone numbers by PersonId; the index on BankId
            // covers a bank's numbers.
            migrationBuilder.CreateIndex(
                name: "IX_TelephoneNumber_PersonId",
                table: "TelephoneNumber",
                column: "PersonId");
        }
    }
}
