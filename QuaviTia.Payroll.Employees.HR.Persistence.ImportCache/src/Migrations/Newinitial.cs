/*
 * Creates the whole HR import cache schema in one step: a root EmployeeUpdates table, the child
 * tables that point at it, an Employment table under it with the CostCentre and Department
 * lookups, and the standalone Watermarks and EmployeeAbsence tables. Parent tables are created
 * first, because each foreign key needs its principal table to exist already. The foreign-key
 * indexes come last, once every table is in place. There are two kinds of link. List children hold
 * a nullable EmployeeUpdateId or EmploymentId column, while one-to-one parts such as Salary, P45,
 * StudentLoan and Veteran reuse their parent's Id as both primary key and foreign key. Most links
 * cascade, so removing an employee update removes the rows beneath it; the CostCentre, Department
 * and Pension links use Restrict instead.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace QuaviTia.Payroll.Employees.HR.Persistence.ImportCache.Migrations
{
    /// <summary>
    /// Creates the HR import cache: the employee updates with their addresses, contacts, bank
    /// accounts, loans and employments, the watermarks and the cached absences, as the target
    /// model of this migration describes them.
    /// </summary>
    [DbContext(typeof(HrImportCacheDbContext))]
    [Migration("20250101000000_Newinitial")]
    public partial class Newinitial
    {
        /// <summary>
        /// EF Core runs Up when it applies this migration to a cache database. Every table gets a
        /// non-null Guid Id as its key except Watermarks, which is keyed by its string Key column.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The root table, created first because eight later tables hold foreign keys to its
            // Id. EmployeeUpdateId, StarterId and LeaverId are separate non-null Guid columns with
            // no constraint, so nothing in the schema ties them to other rows. The loan and
            // veteran flags, EmployeeUpdateType, NiCategory and Reference can never hold NULL.
            migrationBuilder.CreateTable(
                name: "EmployeeUpdates",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    DateOfBirth = table.Column<DateTime>(nullable: true),
                    EmployeeUpdateId = table.Column<Guid>(nullable: false),
                    EmployeeUpdateType = table.Column<string>(nullable: false),
                    Forename = table.Column<string>(nullable: true),
                    Gender = table.Column<string>(nullable: true),
                    HasPostgraduateLoan = table.Column<bool>(nullable: false),
                    HasStudentLoan = table.Column<bool>(nullable: false),
                    HasVeteran = table.Column<bool>(nullable: false),
                    LastUpdated = table.Column<DateTime>(nullable: true),
                    LeaverId = table.Column<Guid>(nullable: false),
                    MaritalStatus = table.Column<string>(nullable: true),
                    NiCategory = table.Column<string>(nullable: false),
                    NiNumber = table.Column<string>(nullable: true),
                    Reference = table.Column<int>(nullable: false),
                    StarterId = table.Column<Guid>(nullable: false),
                    Surname = table.Column<string>(nullable: true),
                    Title = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // Constraint names follow EF Core's PK_, FK_ and IX_ pattern with the table
                    // and column names. A later migration that drops or alters one of these keys,
                    // links or indexes has to use these exact names.
                    table.PrimaryKey("PK_EmployeeUpdates", x => x.Id);
                });

            // A list child of EmployeeUpdates: one update can own any number of addresses. Because
            // EmployeeUpdateId is nullable, an address row can also exist with no owning update.
            migrationBuilder.CreateTable(
                name: "Address",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Country = table.Column<string>(nullable: true),
                    CountryCode = table.Column<string>(nullable: true),
                    EmployeeUpdateId = table.Column<Guid>(nullable: true),
                    Line1 = table.Column<string>(nullable: true),
                    Line2 = table.Column<string>(nullable: true),
                    Line3 = table.Column<string>(nullable: true),
                    Line4 = table.Column<string>(nullable: true),
                    Line5 = table.Column<string>(nullable: true),
                    Postcode = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Address", x => x.Id);
                    // Cascade: deleting an EmployeeUpdates row deletes its addresses as part of
                    // that delete, so nothing has to clear them first.
                    table.ForeignKey(
                        name: "FK_Address_EmployeeUpdates_EmployeeUpdateId",
                        column: x => x.EmployeeUpdateId,
                        principalTable: "EmployeeUpdates",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same shape as Address. AccountType is a non-null int, so every bank account row
            // needs a value for it, while all the text fields of the account may be NULL.
            migrationBuilder.CreateTable(
                name: "BankAccount",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    AccountNumber = table.Column<string>(nullable: true),
                    AccountType = table.Column<int>(nullable: false),
                    BacsReference = table.Column<string>(nullable: true),
                    EmployeeUpdateId = table.Column<Guid>(nullable: true),
                    InternationalBankAccountNumber = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    RollNumber = table.Column<string>(nullable: true),
                    SortCode = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BankAccount", x => x.Id);
                    // Cascade, so bank details are removed together with their employee update.
                    table.ForeignKey(
                        name: "FK_BankAccount_EmployeeUpdates_EmployeeUpdateId",
                        column: x => x.EmployeeUpdateId,
                        principalTable: "EmployeeUpdates",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A lookup table with no foreign keys of its own. It must exist before Employment,
            // whose CostCentreId points here. Reference is a plain non-null int with no unique
            // constraint, so the schema does not stop two cost centres sharing a reference.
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

            // Mirrors CostCentre and is likewise created ahead of Employment, for its DepartmentId
            // link.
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

            // Unlike TelephoneNumber, Value here is NOT NULL, so an email row cannot be stored
            // without its value, while Name may be left out.
            migrationBuilder.CreateTable(
                name: "EmailAddress",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EmployeeUpdateId = table.Column<Guid>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    Value = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EmailAddress", x => x.Id);
                    // Cascade from the update, as for addresses and bank accounts.
                    table.ForeignKey(
                        name: "FK_EmailAddress_EmployeeUpdates_EmployeeUpdateId",
                        column: x => x.EmployeeUpdateId,
                        principalTable: "EmployeeUpdates",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The central child of EmployeeUpdates and parent of P45, Pension, Salary,
            // StarterChecklist and TaxCodeHistory. It therefore comes after EmployeeUpdates,
            // CostCentre and Department and before those five tables. PaymentMethod, RightToWork,
            // WelfareToWork and the dates may stay NULL, but DirectorStatus, StartingWorkForm and
            // the four non-nullable bool flags must always be set.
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
                    EmployeeUpdateId = table.Column<Guid>(nullable: true),
                    EndDate = table.Column<DateTime>(nullable: true),
                    HasServices = table.Column<string>(nullable: true),
                    IsCurrent = table.Column<bool>(nullable: false),
                    IsOnHold = table.Column<bool>(nullable: false),
                    JobTitle = table.Column<string>(nullable: true),
                    PaymentFrequency = table.Column<string>(nullable: true),
                    PaymentMethod = table.Column<int>(nullable: true),
                    RightToWork = table.Column<int>(nullable: true),
                    RtiId = table.Column<string>(nullable: true),
                    Sensitivity = table.Column<short>(nullable: true),
                    StartDate = table.Column<DateTime>(nullable: true),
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
                    // Restrict: a CostCentre row cannot be deleted while any Employment still
                    // points at it, so CostCentreId has to be cleared or repointed first. A NULL
                    // CostCentreId is allowed and points at nothing.
                    table.ForeignKey(
                        name: "FK_Employment_CostCentre_CostCentreId",
                        column: x => x.CostCentreId,
                        principalTable: "CostCentre",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Same rule for departments: an employment with a DepartmentId keeps that
                    // Department row from being deleted.
                    table.ForeignKey(
                        name: "FK_Employment_Department_DepartmentId",
                        column: x => x.DepartmentId,
                        principalTable: "Department",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade from the update: deleting an EmployeeUpdates row removes its
                    // employments. Each of those removals cascades on to the employment's P45,
                    // Salary, StarterChecklist and TaxCodeHistory rows.
                    table.ForeignKey(
                        name: "FK_Employment_EmployeeUpdates_EmployeeUpdateId",
                        column: x => x.EmployeeUpdateId,
                        principalTable: "EmployeeUpdates",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A one-to-one part of Employment. Its Id is both primary key and foreign key to
            // Employment.Id, so a P45 row must share the Guid of an existing employment. For
            // example, an employment with Id G can only have the one P45 row whose Id is G.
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
                    // The key column itself is the foreign key. That is why no IX_ index is
                    // created for it at the end, since the primary key already covers lookups by
                    // it.
                    table.ForeignKey(
                        name: "FK_P45_Employment_Id",
                        column: x => x.Id,
                        principalTable: "Employment",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Unlike the one-to-one parts, Pension links to Employment through its own nullable
            // EmploymentId, so one employment can have several pensions, or a pension none.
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
                    // Restrict, unlike the other Employment children: an employment that still has
                    // pension rows cannot be deleted. The same holds when that delete comes
                    // through the cascade from EmployeeUpdates, so pensions must be removed or
                    // detached first.
                    table.ForeignKey(
                        name: "FK_Pension_Employment_EmploymentId",
                        column: x => x.EmploymentId,
                        principalTable: "Employment",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // A one-to-one part of EmployeeUpdates keyed by the update's own Id, so an update has
            // at most one postgraduate loan row. Here Priority is a non-null float and
            // ProtectedEarnings a non-null double, while StudentLoan stores both as nullable.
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
                    // Cascade: the loan row goes with its update.
                    table.ForeignKey(
                        name: "FK_PostGraduateLoan_EmployeeUpdates_Id",
                        column: x => x.Id,
                        principalTable: "EmployeeUpdates",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A one-to-one part of Employment keyed by the employment's Id. All four pay columns
            // are nullable, so a salary row may exist with none of its amounts or frequencies
            // filled in.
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
                    // Cascade from Employment, as for P45.
                    table.ForeignKey(
                        name: "FK_Salary_Employment_Id",
                        column: x => x.Id,
                        principalTable: "Employment",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Another one-to-one part of Employment that shares its Id. It repeats the loan flags,
            // NewEmploymentStartDate, Statement and StudentLoanPlanType that P45 also carries, but
            // the two tables are independent and the schema does not keep them in step.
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
                    // Cascade from Employment, so the checklist goes with its employment.
                    table.ForeignKey(
                        name: "FK_StarterChecklist_Employment_Id",
                        column: x => x.Id,
                        principalTable: "Employment",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A one-to-one part of EmployeeUpdates, like PostGraduateLoan. PlanTypes is a non-null
            // int, and the dates, Priority and ProtectedEarnings may be NULL. The HasStudentLoan
            // flag on EmployeeUpdates is a separate column, not tied to whether this row exists.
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
                        name: "FK_StudentLoan_EmployeeUpdates_Id",
                        column: x => x.Id,
                        principalTable: "EmployeeUpdates",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A list child of Employment through a nullable EmploymentId, so one employment can
            // keep a series of tax codes. TaxCodeDate is nullable and Reference is a plain int, so
            // the schema sets no order and no uniqueness on the entries.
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
                    // Cascade, unlike Pension: an employment's tax code history is deleted with
                    // it.
                    table.ForeignKey(
                        name: "FK_TaxCodeHistory_Employment_EmploymentId",
                        column: x => x.EmploymentId,
                        principalTable: "Employment",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A contact list child of EmployeeUpdates, like EmailAddress, except that Value may be
            // NULL here.
            migrationBuilder.CreateTable(
                name: "TelephoneNumber",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EmployeeUpdateId = table.Column<Guid>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    Value = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TelephoneNumber", x => x.Id);
                    // Cascade from the update, like the other contact tables.
                    table.ForeignKey(
                        name: "FK_TelephoneNumber_EmployeeUpdates_EmployeeUpdateId",
                        column: x => x.EmployeeUpdateId,
                        principalTable: "EmployeeUpdates",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A one-to-one part of EmployeeUpdates that shares its Id, with
            // FirstDayOfCivilianEmployment as its only data column. The HasVeteran flag on
            // EmployeeUpdates is stored apart, and the schema does not tie it to whether a Veteran
            // row exists.
            migrationBuilder.CreateTable(
                name: "Veteran",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    FirstDayOfCivilianEmployment = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Veteran", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Veteran_EmployeeUpdates_Id",
                        column: x => x.Id,
                        principalTable: "EmployeeUpdates",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A standalone key-value table keyed by the string Key, so each key holds at most one
            // row with one nullable DateTime. Storing a new value for a key means updating that
            // row, because a second insert with the same key breaks PK_Watermarks.
            migrationBuilder.CreateTable(
                name: "Watermarks",
                columns: table => new
                {
                    Key = table.Column<string>(nullable: false),
                    Value = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Watermarks", x => x.Key);
                });

            // A standalone table with no foreign keys. CompanyId and EmploymentId are non-null
            // Guids that the schema does not link to Employment or any other table, so absences
            // can be cached with no matching employment rows here. ExternalHrAbsenceId is a
            // non-null int with no unique index, so the schema alone does not stop the same
            // absence being stored twice.
            migrationBuilder.CreateTable(
                name: "EmployeeAbsence",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    AbsenceType = table.Column<string>(nullable: true),
                    CompanyId = table.Column<Guid>(nullable: false),
                    Created = table.Column<DateTime>(nullable: true),
                    EmploymentId = table.Column<Guid>(nullable: false),
                    EndDate = table.Column<DateTime>(nullable: true),
                    ExternalHrAbsenceId = table.Column<int>(nullable: false),
                    Paid = table.Column<bool>(nullable: true),
                    RequestType = table.Column<string>(nullable: true),
                    RequestedAmount = table.Column<float>(nullable: true),
                    StartDate = table.Column<DateTime>(nullable: true),
                    Status = table.Column<int>(nullable: true),
                    Units = table.Column<string>(nullable: true),
                    Updated = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EmployeeAbsence", x => x.Id);
                });

            // Indexes are created after all tables exist, one for each foreign-key column that is
            // not already a primary key. They speed up finding children by parent and the checks
            // that cascades and restricts make on delete. None of them is unique, so many rows may
            // share a parent.
            migrationBuilder.CreateIndex(
                name: "IX_Address_EmployeeUpdateId",
                table: "Address",
                column: "EmployeeUpdateId");

            migrationBuilder.CreateIndex(
                name: "IX_BankAccount_EmployeeUpdateId",
                table: "BankAccount",
                column: "EmployeeUpdateId");

            migrationBuilder.CreateIndex(
                name: "IX_EmailAddress_EmployeeUpdateId",
                table: "EmailAddress",
                column: "EmployeeUpdateId");

            // Employment has three foreign keys and so gets three indexes, one each for cost
            // centre, department and update lookups.
            migrationBuilder.CreateIndex(
                name: "IX_Employment_CostCentreId",
                table: "Employment",
                column: "CostCentreId");

            migrationBuilder.CreateIndex(
                name: "IX_Employment_DepartmentId",
                table: "Employment",
                column: "DepartmentId");

            migrationBuilder.CreateIndex(
                name: "IX_Employment_EmployeeUpdateId",
                table: "Employment",
                column: "EmployeeUpdateId");

            // Pension and TaxCodeHistory are indexed on EmploymentId, which the Restrict and
            // Cascade checks read when an employment is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Pension_EmploymentId",
                table: "Pension",
                column: "EmploymentId");

            migrationBuilder.CreateIndex(
                name: "IX_TaxCodeHistory_EmploymentId",
                table: "TaxCodeHistory",
                column: "EmploymentId");

            migrationBuilder.CreateIndex(
                name: "IX_TelephoneNumber_EmployeeUpdateId",
                table: "TelephoneNumber",
                column: "EmployeeUpdateId");
        }
    }
}
