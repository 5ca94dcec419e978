/*
 * Converts payroll projections into the models sent to the employee self-service client:
 * employments, current and historical payslips, P60 year-end records, and a few employee summary
 * DTOs. Each payslip Map takes the rows of one payslip and reads its header figures from the first
 * row. It passes the whole row list to the payment, deduction, attachment and loan helpers, which
 * collapse repeated rows into single lines. Payslip and P60 ids come from ToGuid, a SHA-1 hash of
 * a source string, so the same input always yields the same id. All members are static; the only
 * shared state is a cutoff date and one DateCalculator used by the historical payslip mapping.
 */
using ESSClient.Model;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.DomainServices.Projections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static ESSClient.Model.Employment;
using System.Security.Cryptography;
using ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects;
using EnumMapper = SDK.AppServices.Mappers.EnumMapper;
using Payslip = ExportDocuments.AppServices.Interfaces.DTOs.Payslip;
using P60 = ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects.P60;
using ExportDocuments.AppServices.Mappers;
using SDK.DomainServices;
using SDK.DomainServices.Projections;

namespace ExportDocuments.AppServices
{
    /// <summary>
    /// Holds no per-instance state. Callers use the static Map overloads, picked by argument types,
    /// and P60s, without creating an instance.
    /// </summary>
    internal class ProjectionMapper
    {
        /// <summary>
        /// Builds one Employment. It looks up the employee's cost centre, department, online-report
        /// settings and bank details in the supplied collections, then passes the employee fields
        /// and the looked-up values to the Employment constructor.
        /// </summary>
        public static Employment Map(EssEmployee employee,
                                     ICollection<CostCentre> allCostCentres,
                                     ICollection<Department> allDepartments,
                                     ICollection<EmployeeOnlineReportsSettings> allHosting,
                                     ICollection<EssEmployeeBankDetails> allEmployeeBankDetails)
        {

            // Local functions
            CostCentre GetCostCentre(EssEmployee essEmployee, ICollection<CostCentre> costCentres) =>
                essEmployee == null || costCentres == null ? null : costCentres.FirstOrDefault(x => essEmployee.CostCentre is SDK.DomainServices.CostCentreIdentifier && x.TypedUID.Reference == (essEmployee.CostCentre as SDK.DomainServices.CostCentreIdentifier).Reference);

            // Each lookup helper returns null when the employee is null, the collection is null,
            // or no item matches, and takes the first match when several share a reference. The
            // department is matched only when the employee's Department value is a
            // DepartmentIdentifier; any other kind of value gives null, as with cost centres.
            Department GetDepartment(EssEmployee essEmployee, ICollection<Department> departments) =>
                essEmployee == null || departments == null ? null : departments.FirstOrDefault(x => essEmployee.Department is SDK.DomainServices.DepartmentIdentifier && x.TypedUID.Reference == (essEmployee.Department as SDK.DomainServices.DepartmentIdentifier).Reference);

            // Online-report settings are matched on the employee's own reference. Without a
            // settings row, the email address and wage-verification opt-out passed to Employment
            // are null.
            EmployeeOnlineReportsSettings GetHosting(EssEmployee essEmployee, ICollection<EmployeeOnlineReportsSettings> hostings) =>
                essEmployee == null || hostings == null ? null : hostings.FirstOrDefault(x => x.TypedUID.Reference == essEmployee.TypedUID.Reference);

            // Bank details are also matched on the employee reference. The result still goes
            // through AreBankDetailsValid before any of its fields is used.
            EssEmployeeBankDetails GetEmployeeBankDetails(EssEmployee essEmployee, ICollection<EssEmployeeBankDetails> employeeBankDetails) =>
                essEmployee == null || employeeBankDetails == null ? null : employeeBankDetails.FirstOrDefault(ebd => ebd.TypedUID.Reference == essEmployee.TypedUID.Reference);

            // Translates the payroll pay period into the client enum. Unknown, and any value
            // without a case, give null, so the Employment then carries no pay frequency.
            ESSClient.Model.Employment.PayFrequencyEnum? MapPayFrequency(SDK.DomainServices.Interfaces.EmployeePaymentPeriod period)
            {
                switch (period)
                {
                    case SDK.DomainServices.Interfaces.EmployeePaymentPeriod.Annually:
                        return ESSClient.Model.Employment.PayFrequencyEnum.Annually;
                    case SDK.DomainServices.Interfaces.EmployeePaymentPeriod.Fortnightly:
                        return ESSClient.Model.Employment.PayFrequencyEnum.Fortnightly;
                    case SDK.DomainServices.Interfaces.EmployeePaymentPeriod.FourWeekly:
                        return ESSClient.Model.Employment.PayFrequencyEnum.FourWeekly;
                    case SDK.DomainServices.Interfaces.EmployeePaymentPeriod.Monthly:
                        return ESSClient.Model.Employment.PayFrequencyEnum.Monthly;
                    case SDK.DomainServices.Interfaces.EmployeePaymentPeriod.Unknown:
                        return null;
                    case SDK.DomainServices.Interfaces.EmployeePaymentPeriod.Weekly:
                        return ESSClient.Model.Employment.PayFrequencyEnum.Weekly;
                    default:
                        return null;
                }
            }

            // Every named status maps to its counterpart. Widowed shares its branch with default,
            // so an unexpected status value is sent as Widowed rather than failing.
            ESSClient.Model.Employment.MaritalStatusEnum MapMaritalStatus(SDK.DomainServices.Interfaces.MaritalStatus status)
            {
                switch (status)
                {
                    case SDK.DomainServices.Interfaces.MaritalStatus.Divorced: return ESSClient.Model.Employment.MaritalStatusEnum.Divorced;
                    case SDK.DomainServices.Interfaces.MaritalStatus.Married: return ESSClient.Model.Employment.MaritalStatusEnum.Married;
                    case SDK.DomainServices.Interfaces.MaritalStatus.Other: return ESSClient.Model.Employment.MaritalStatusEnum.Other;
                    case SDK.DomainServices.Interfaces.MaritalStatus.Separated: return ESSClient.Model.Employment.MaritalStatusEnum.Separated;
                    case SDK.DomainServices.Interfaces.MaritalStatus.Single: return ESSClient.Model.Employment.MaritalStatusEnum.Single;
                    case SDK.DomainServices.Interfaces.MaritalStatus.Widowed:
                    default: return ESSClient.Model.Employment.MaritalStatusEnum.Widowed;
                }
            }

            // Main
            CostCentre costCentreDTO = GetCostCentre(employee, allCostCentres);
            Department departmentDTO = GetDepartment(employee, allDepartments);
            EmployeeOnlineReportsSettings hostingDTO = GetHosting(employee, allHosting);
            EssEmployeeBankDetails employeeBankDTO = GetEmployeeBankDetails(employee, allEmployeeBankDetails);

            // Computed once so that all four bank arguments below agree: either every bank field
            // comes from employeeBankDTO or all four are null. For example, an account number with
            // sort code "00-00-00" also suppresses the bank name and account name.
            var areBankDetailsValid = AreBankDetailsValid(employeeBankDTO);

            // The constructor takes its arguments by position, so inserting, removing or
            // reordering one shifts every later value into the wrong field. Department and
            // cost-centre references go out as strings from DepartmentReference and
            // ShortReference. The director flag is true for every director status other than
            // NonDirector.
            Employment result = new Employment(employee.EmployeeUUIDForService,
                                               employee.Forename,
                                               employee.Surname,
                                               employee.PayrollID,
                                               employee.TypedUID.Reference.ToString(),
                                               employee.NINumber,
                                               hostingDTO?.OnlinePayslipsEmailAddress,
                                               null,
                                               MapPayFrequency(employee.PaymentPeriod),
                                               employee.DirectorStatus != SDK.DomainServices.Interfaces.DirectorStatus.NonDirector,
                                               departmentDTO?.DepartmentReference.ToString(),
                                               departmentDTO?.DepartmentName,
                                               costCentreDTO?.ShortReference.ToString(),
                                               costCentreDTO?.Name,
                                               employee.WorkStartDate,
                                               employee.WorkEndDate,
                                               employee.WorksNumber,
                                               employee.DateOfBirth,
                                               employee.Telephone,
                                               employee.Country.GetCountryCodeFromCountry(),
                                               hostingDTO?.WageVerificationOptOut,
                                               employee.Postcode,
                                               employee.AddressLine1,
                                               employee.AddressLine2,
                                               employee.AddressLine3,
                                               employee.AddressLine4,
                                               employee.AddressLine5,
                                               areBankDetailsValid ? employeeBankDTO?.BankName : null,
                                               areBankDetailsValid ? employeeBankDTO?.BankAccountName : null,
                                               areBankDetailsValid ? employeeBankDTO?.BankAccountNumber : null,
                                               areBankDetailsValid ? employeeBankDTO?.BankSortCode : null,
                                               employee.MobilePhone,
                                               MapMaritalStatus(employee.MaritalStatus)
                                               );

            return result;
        }

        /// <summary>
        /// Maps a current-period payslip. values is expected to hold the rows of one payslip:
        /// header figures come only from the first row, while every row feeds the line-item
        /// helpers, so rows from a second payslip would add their lines to this one. payslipStatus
        /// and publishDate pass straight through, defaulting to PENDING and no publish date.
        /// </summary>
        public static Payslip Map(List<ViewOnlinepayslipsProjection> values,
                                  List<EssEmployee> employees,
                                  List<EmployeePayByNet> payByNets,
                                  ESSClient.Model.Payslip.StatusEnum payslipStatus = ESSClient.Model.Payslip.StatusEnum.PENDING,
                                  DateTime? publishDate = null)
        {
            var currentValues = values.FirstOrDefault();
            // The pay-by-net record is found by the payslip's employee reference. When none
            // exists, payByNet?.PayByNet is null and MapPayments uses the rows unchanged.
            var payByNet = payByNets.FirstOrDefault(x => x.TypedUID.Reference == currentValues.Reference);

            Payslip result = new Payslip()
            {
                Id = ToGuid(currentValues.PayslipUUID).ToString("D").ToLowerInvariant(),
                EmploymentId = GetEmploymentId(currentValues.Reference, employees),
                Status = payslipStatus,
                PublishedDate = publishDate,
                Forename = currentValues.Forename,
                Surname = currentValues.Surname,
                AddressLine1 = currentValues.Line1,
                AddressLine2 = currentValues.Line2,
                AddressLine3 = currentValues.Line3,
                AddressLine4 = currentValues.Line4,
                AddressLine5 = currentValues.Line5,
                Postcode = currentValues.Postcode,
                Comment = currentValues.PayslipComment,
                PaymentMethod = MapPaymentMethod(currentValues.PaymentMethod),
                PaymentPeriod = MapPaymentPeriod(currentValues.PaymentPeriod),
                NITD = DataConditioning.RoundDecimal(currentValues.Nitd),
                AdminFee = DataConditioning.RoundDecimal(currentValues.TotalAttachmentCosts),
                Apc = DataConditioning.RoundDecimal(currentValues.Apc),
                Avc = DataConditioning.RoundDecimal(currentValues.Avc),
            };
            // Each helper returns an IEnumerable. ToList forces it here, so the lazy MapPayments
            // and MapDeductions iterators run exactly once, while the payslip is being built.
            result.Payments = MapPayments(values, payByNet?.PayByNet).ToList();
            result.Deductions = MapDeductions(values).ToList();
            result.Attachments = MapAttachments(values).ToList();
            result.Loans = MapLoans(values).ToList();
            result.Department = currentValues.Department;
            result.EarningsForNI = DataConditioning.RoundDecimal(currentValues.EarningsForNI);
            result.EarningsForNITD = DataConditioning.RoundDecimal(currentValues.EarningsForNITD);
            result.EmployeeAPCTD = DataConditioning.RoundDecimal(currentValues.EmployeePensionAPCTD);
            result.EmployerAPCTD = DataConditioning.RoundDecimal(currentValues.EmployerPensionAPCTD);
            result.EmployerNI = DataConditioning.RoundDecimal(currentValues.EmployerNI);
            result.EmployerNITD = DataConditioning.RoundDecimal(currentValues.EmployerNITD);
            result.EmployerPensionInc = DataConditioning.RoundDecimal(currentValues.EmployerPensionInc);
            result.EmployerPensionTD = DataConditioning.RoundDecimal(currentValues.EmployerPensionTD);
            result.GrossForTax = DataConditioning.RoundDecimal(currentValues.GrossForTax);
            result.GrossForTaxTD = DataConditioning.RoundDecimal(currentValues.GrossForTaxTD);
            result.HolidayFundAccrued = DataConditioning.RoundDecimal(currentValues.HolidayFundAccrued);
            result.HolidayFundCF = DataConditioning.RoundDecimal(currentValues.HolidayFundCF);
            result.HolidayFundPaid = DataConditioning.RoundDecimal(currentValues.HolidayFundPaid);
            result.HolidayPay = DataConditioning.RoundDecimal(currentValues.HolidayPay);
            result.HolidayRemainingTD = DataConditioning.RoundDecimal(currentValues.HolidayRemainingTD);
            result.HolidayTakenTD = DataConditioning.RoundDecimal(currentValues.HolidayTakenTD);
            result.NationalInsurance = DataConditioning.RoundDecimal(currentValues.NationalInsurance);
            result.NiNumber = currentValues.Ni;
            result.Pension = DataConditioning.RoundDecimal(currentValues.Pension);
            result.PensionInc = DataConditioning.RoundDecimal(currentValues.PensionsInc);
            result.PensionIncTD = DataConditioning.RoundDecimal(currentValues.PensionIncTD);
            result.Pp = DataConditioning.RoundDecimal(currentValues.Pp);
            result.ProcessDate = currentValues.ProcessDate;
            result.ProcessPeriod = currentValues.TypedUID.ProcessPeriod;
            // Ref is the employee reference as text, the same number that GetEmploymentId used
            // above to find EmploymentId.
            result.Ref = currentValues.Reference.ToString();
            result.RndNetPay = DataConditioning.RoundDecimal(currentValues.RndNetPay);
            // RoundingCF, Sap, Smp, Spbp and Spp are set to zero here rather than read from the
            // row. Among these neighbours, only Ssp is taken from the projection.
            result.RoundingCF = 0M;
            result.SalarySacrificeAmount = DataConditioning.RoundDecimal(currentValues.SalarySacrificeAmount);
            result.Sap = 0M;
            result.Smp = 0M;
            result.Spbp = 0M;
            result.Spp = 0M;
            result.Ssp = DataConditioning.RoundDecimal(currentValues.Ssp);
            result.StudentLoan = DataConditioning.RoundDecimal(currentValues.Studentloan);
            result.PostGraduateLoan = DataConditioning.RoundDecimal(currentValues.Postgraduateloan);
            result.TaxCode = currentValues.TaxCode;
            result.TaxPaid = DataConditioning.RoundDecimal(currentValues.Taxpaid);
            result.TaxPaidTD = DataConditioning.RoundDecimal(currentValues.TaxPaidTD);
            result.TotalAttachmentCosts = DataConditioning.RoundDecimal(currentValues.TotalAttachmentCosts);
            result.TotalGross = DataConditioning.RoundDecimal(currentValues.TotalGross);
            result.TotalGrossTD = DataConditioning.RoundDecimal(currentValues.TotalGrossTD);
            return result;
        }

        /// <summary>
        /// Cutoff for the historical mapping: payslips processed on or before this date have their
        /// employer and employee APC to-date totals rebuilt from per-period pension rows. The value
        /// has a midnight time, so a ProcessDate on that day qualifies only if it carries no later
        /// time part.
        /// </summary>
        private static readonly DateTime _apcIncludedInEmployeeCumulativeDate = new DateTime(2019, 4, 5);
        /// <summary>
        /// One DateCalculator shared by every call of the historical Map. It is used only to find
        /// the tax-year start of a process date.
        /// </summary>
        private static DateCalculator _dateCalc = new DateCalculator();

        /// <summary>
        /// Maps a historical payslip by combining its rows with the pension row whose process date
        /// and reference match the first payslip row. Returns null when no such pension row exists,
        /// so callers must handle a missing result. Pension to-date figures come from that pension
        /// row rather than the payslip rows, and for early process dates they are recomputed at the
        /// end.
        /// </summary>
        public static Payslip Map(List<ViewOnlinepayslipsHistoricalProjection> values,
                                  List<ViewOnlinepayslipsHistoricalPensionDataProjection> pensionValues,
                                  List<EssEmployee> employees)
        {
            var currentValues = values.FirstOrDefault();
            // Both keys must match. A pension row for the right employee on another date, or for
            // another employee on the same date, is not used.
            var pension = pensionValues.FirstOrDefault(epd => epd.TypedUID.ProcessDate == currentValues.TypedUID.ProcessDate && currentValues.TypedUID.Reference == epd.TypedUID.Reference);
            if (currentValues == null || pension == null) return null;

            Payslip result = new Payslip()
            {
                Id = ToGuid(currentValues.TypedUID.PayslipUUID).ToString("D").ToLowerInvariant(),
                EmploymentId = GetEmploymentId(currentValues.TypedUID.Reference, employees),
                Status = ESSClient.Model.Payslip.StatusEnum.PENDING,
                PublishedDate = null,
                Forename = currentValues.Forename,
                Surname = currentValues.Surname,
                AddressLine1 = currentValues.Line1,
                AddressLine2 = currentValues.Line2,
                AddressLine3 = currentValues.Line3,
                AddressLine4 = currentValues.Line4,
                AddressLine5 = currentValues.Line5,
                Postcode = currentValues.Postcode,
                Comment = currentValues.PayslipComment,
                PaymentMethod = MapPaymentMethod(currentValues.PaymentMethod),
                PaymentPeriod = MapPaymentPeriod(currentValues.PaymentPeriod),
                NITD = DataConditioning.RoundDecimal(currentValues.Nitd),
                AdminFee = DataConditioning.RoundDecimal(currentValues.TotalAttachmentCosts),
                Apc = DataConditioning.RoundDecimal(currentValues.Apc),
                Avc = DataConditioning.RoundDecimal(currentValues.Avc),
            };
            // The historical helper overloads group on PaymentReference and DeductionReference.
            // They have no pay-by-net step, since this path passes no pay-by-net flag.
            result.Payments = MapPayments(values).ToList();
            result.Deductions = MapDeductions(values).ToList();
            result.Attachments = MapAttachments(values).ToList();
            result.Loans = MapLoans(values).ToList();
            result.Department = currentValues.Department;
            result.EarningsForNI = DataConditioning.RoundDecimal(currentValues.EarningsForNI);
            result.EarningsForNITD = DataConditioning.RoundDecimal(currentValues.EarningsForNITD);
            result.EmployeeAPCTD = DataConditioning.RoundDecimal(pension.EmployeeAPCTD);
            result.EmployerAPCTD = DataConditioning.RoundDecimal(pension.EmployerAPCTD);
            result.EmployerNI = DataConditioning.RoundDecimal(currentValues.EmployerNI);
            result.EmployerNITD = DataConditioning.RoundDecimal(currentValues.EmployerNITD);
            result.EmployerPensionInc = DataConditioning.RoundDecimal(currentValues.EmployerPensionInc);
            result.EmployerPensionTD = DataConditioning.RoundDecimal(pension.EmployerPensionTD);
            result.GrossForTax = DataConditioning.RoundDecimal(currentValues.GrossForTax);
            result.GrossForTaxTD = DataConditioning.RoundDecimal(currentValues.GrossForTaxTD);
            result.HolidayFundAccrued = DataConditioning.RoundDecimal(currentValues.HolidayFundAccrued);
            // Unlike the current mapping, the carried-forward holiday fund here is the stored CF
            // plus this period's accrual. For example, a CF of 100.00 and an accrual of 12.50 give
            // 112.50. If either value is null, the sum is null before rounding.
            result.HolidayFundCF = DataConditioning.RoundDecimal(currentValues?.HolidayFundCF + currentValues?.HolidayFundAccrued);
            result.HolidayFundPaid = DataConditioning.RoundDecimal(currentValues.HolidayFundPaid);
            result.HolidayPay = DataConditioning.RoundDecimal(currentValues.HolidayPay);
            result.HolidayRemainingTD = DataConditioning.RoundDecimal(currentValues.HolidayRemainingTD);
            result.HolidayTakenTD = DataConditioning.RoundDecimal(currentValues.HolidayTakenTD);
            result.NationalInsurance = DataConditioning.RoundDecimal(currentValues.NationalInsurance);
            result.NiNumber = currentValues.Ni;
            result.Pension = DataConditioning.RoundDecimal(currentValues.Pension);
            result.PensionInc = DataConditioning.RoundDecimal(currentValues.PensionsInc);
            // PensionIncTD takes the employee pension to-date from the pension row, not from a
            // payslip-row figure.
            result.PensionIncTD = DataConditioning.RoundDecimal(pension.EmployeePensionTD);
            result.Pp = DataConditioning.RoundDecimal(currentValues.Pp);
            result.ProcessDate = currentValues.TypedUID.ProcessDate;
            result.ProcessPeriod = currentValues.TypedUID.ProcessPeriod;
            result.Ref = currentValues.TypedUID.Reference.ToString();
            result.RndNetPay = DataConditioning.RoundDecimal(currentValues.RndNetPay);
            result.RoundingCF = 0M;
            result.SalarySacrificeAmount = DataConditioning.RoundDecimal(currentValues.SalarySacrificeAmount);
            result.Sap = 0M;
            result.Smp = 0M;
            result.Spbp = 0M;
            result.Spp = 0M;
            result.Ssp = DataConditioning.RoundDecimal(currentValues.Ssp);
            result.StudentLoan = DataConditioning.RoundDecimal(currentValues.Studentloan);
            result.PostGraduateLoan = DataConditioning.RoundDecimal(currentValues.Postgraduateloan);
            result.TaxCode = currentValues.TaxCode;
            result.TaxPaid = DataConditioning.RoundDecimal(currentValues.TaxPaid);
            result.TaxPaidTD = DataConditioning.RoundDecimal(currentValues.TaxPaidTD);
            result.TotalAttachmentCosts = DataConditioning.RoundDecimal(currentValues.TotalAttachmentCosts);
            result.TotalGross = DataConditioning.RoundDecimal(currentValues.TotalGross);
            result.TotalGrossTD = DataConditioning.RoundDecimal(currentValues.TotalGrossTD);

            // For process dates up to the cutoff, the APC to-date values set from the pension row
            // are replaced by sums of per-period APC over the tax year so far. Later dates keep
            // the pension row's own to-date figures.
            if (currentValues.TypedUID.ProcessDate <= _apcIncludedInEmployeeCumulativeDate)
            {
                // Finds the start of the tax year containing the process date; its Date part is
                // the lower bound of the window below.
                var taxYearStart = _dateCalc.YearStartDateForDate(currentValues.TypedUID.ProcessDate);
                // Selects this employee's pension rows from the tax-year start through the
                // payslip's process date, both ends inclusive. For example, three rows in that
                // window with employer per-period APC of 10, 12 and 8 give an EmployerAPCTD of 30.
                // Rows dated after the payslip are ignored.
                var yearToDatePensions  = pensionValues.Where(pd => pd.TypedUID.Reference == currentValues.TypedUID.Reference &&
                    pd.TypedUID.ProcessDate >= taxYearStart.Date &&
                    pd.TypedUID.ProcessDate <= currentValues.TypedUID.ProcessDate).ToList();

                // An empty window sums to zero, not null, so early payslips with no pension rows
                // in range report zero APC to date.
                result.EmployerAPCTD = (decimal?)yearToDatePensions.Sum(p => p.EmployerPensionAPCPerPeriod);
                result.EmployeeAPCTD = (decimal?)yearToDatePensions.Sum(p => p.EmployeePensionAPCPerPeriod);
            }
            return result;
        }

        /// <summary>
        /// Produces one P60 per employee reference found in p60s. Rows are grouped by reference and
        /// only the first row of each group is mapped, so further rows for the same reference are
        /// ignored. An employee is skipped when no last payslip has the same reference; a missing
        /// pay-by-net record or ESS employee is allowed. As an iterator, this reads nothing until
        /// enumerated, and a null or empty p60s yields an empty sequence.
        /// </summary>
        internal static IEnumerable<P60> P60s(Company company, List<P60Data> p60s, List<ViewOnlinepayslipsProjection> lastPayslips, List<EmployeePayByNet> employeePayByNet, List<EssEmployee> essEmployees)
        {
            if (p60s != null && p60s.Any())
            {
                // GroupBy keeps the order in which each reference first appears, so P60s are
                // produced in that order.
                var p60yearsGroup = p60s.GroupBy(
                    v => v.TypedUID.Reference,
                    (uuid, projection) => new { uuid, projections = projection.ToList() });
                foreach (var p60projection in p60yearsGroup)
                {
                    var p60 = p60projection.projections.FirstOrDefault();
                    ViewOnlinepayslipsProjection currentPayslip = null;
                    EmployeePayByNet payByNet = null;
                    EssEmployee essEmployee = null;
                    if (p60 != null)
                    {
                        // Each lookup takes the first item whose reference equals the P60 row's
                        // reference; items for other employees are never used.
                        currentPayslip = lastPayslips.FirstOrDefault(p => p.Reference == p60.TypedUID.Reference);
                        payByNet = employeePayByNet.FirstOrDefault(p => p.TypedUID.Reference == p60.TypedUID.Reference);
                        // The employee is matched by the P60 reference, whether or not a
                        // pay-by-net row exists for it.
                        essEmployee = essEmployees.FirstOrDefault(x => x.TypedUID.Reference == p60.TypedUID.Reference);
                    }

                    // The last payslip supplies the P60's id and employment address, so a P60
                    // without one cannot be built and is dropped without any error.
                    if (p60 != null && currentPayslip != null)
                    {
                        // EmploymentId in the result is null when no ESS employee matched the
                        // reference.
                        yield return MapP60Entry(company, p60, currentPayslip, payByNet, essEmployee);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one P60 from the year's P60 row, the company and the employee's last payslip. Pay
        /// and tax for this employment are the year totals minus the P45 figures from previous
        /// employment: TaxGrossTD 30000 and P45Gross 12000 give CurrentEmploymentPay 18000.
        /// Forenames use trimmed Forename1, or trimmed Forename2 when the first is blank. The NI
        /// number joins its five parts only when the first part is not null, and a blank works
        /// number gives a null PayrollNumber.
        /// </summary>
        private static P60 MapP60Entry(Company company, P60Data p60, ViewOnlinepayslipsProjection currentPayslip, EmployeePayByNet employee, EssEmployee essEmployee)
        {
            // The last payslip's Uuid, with any braces removed, is the root of both ids. It needs
            // at least four characters, or Remove below throws ArgumentOutOfRangeException.
            var p60Id = currentPayslip.TypedUID.Uuid.Replace("{", "").Replace("}", "");
            // PreviousId drops the last four characters of the root, appends the text of YearEnd
            // and lowercases the result: a root "ABCDEF1234" gives "abcdef" followed by YearEnd.
            // Id instead hashes the full root plus the YearStart text through ToGuid, so the same
            // Uuid and YearStart always give the same id. Bereavement and Neonatal fall back to 0
            // when missing; the other statutory amounts may stay null.
            var result = new P60
            {
                PreviousId = string.Format("{0}{1}", p60Id.Remove(p60Id.Length - 4, 4), p60.YearEnd).ToLowerInvariant(),
                Id = ToGuid($"{p60Id}{p60.YearStart}").ToString("D").ToLowerInvariant(),
                EmploymentId = essEmployee?.EmployeeUUIDForService,
                Adoption = DataConditioning.RoundDecimal(p60.SAPPaidTD),
                Bereavement = DataConditioning.RoundDecimal(p60.SPBPPaidTD) ?? 0M,
                Neonatal = DataConditioning.RoundDecimal(p60.SNCPPaidTD) ?? 0M,
                CompanyCountry = null,
                CompanyLine1 = company.Line1,
                CompanyLine2 = company.Line2,
                CompanyLine3 = company.Line3,
                CompanyLine4 = company.Line4,
                CompanyLine5 = company.Line5,
                CompanyName = company.Name,
                CompanyPAYE = company.TaxDistRef,
                CompanyPostcode = company.Postcode,
                CurrentEmploymentPay = DataConditioning.RoundDecimal(p60.TaxGrossTD - p60.P45Gross),
                CurrentEmploymentTaxDeducted = DataConditioning.RoundDecimal(p60.TotalTaxTD - p60.P45Tax),
                EmployeeForenames = String.IsNullOrWhiteSpace(p60.Forename1?.Trim()) ? p60.Forename2?.Trim() : p60.Forename1?.Trim(),
                EmployeeSurname = p60.Surname,
                EmploymentCountry = currentPayslip.Country,
                EmploymentLine1 = currentPayslip.Line1,
                EmploymentLine2 = currentPayslip.Line2,
                EmploymentLine3 = currentPayslip.Line3,
                EmploymentLine4 = currentPayslip.Line4,
                EmploymentLine5 = currentPayslip.Line5,
                EmploymentPAYE = currentPayslip.TypedUID.Paye,
                EmploymentPostcode = currentPayslip.Postcode,
                FinalTaxCode = p60.TaxCode,
                Maternity = DataConditioning.RoundDecimal(p60.SMPPaidTD),
                NiContributions = MapNiContributionsNew(p60),
                NiNumber = p60.NINumber1 != null ? string.Format("{0}{1}{2}{3}{4}", p60.NINumber1, p60.NINumber2, p60.NINumber3, p60.NINumber4, p60.NINumber5) : null,
                Paternity = DataConditioning.RoundDecimal(p60.SPPPaidTD),
                PayrollNumber = string.IsNullOrWhiteSpace(p60.WorksNumber?.Trim()) ? null : p60.WorksNumber.Trim(),
                PostgradLoanDeductions = DataConditioning.RoundDecimal(p60.PGLRPaidTD),
                PreviousEmploymentPay = DataConditioning.RoundDecimal(p60.P45Gross),
                PreviousEmploymentTaxDeducted = DataConditioning.RoundDecimal(p60.P45Tax),
                PublishedOn = null,
                SharedParental = DataConditioning.RoundDecimal(p60.ShPPPaidTD),
                StudentLoanDeductions = DataConditioning.RoundDecimal(p60.SLRPaidTD),
                TotalForYearEmploymentPay = DataConditioning.RoundDecimal(p60.TaxGrossTD),
                TotalForYearEmploymentTaxDeducted = DataConditioning.RoundDecimal(p60.TotalTaxTD),
                YearEnd = p60.YearEnd,
                YearStart = p60.YearStart,
            };

            return result;
        }

        /// <summary>
        /// Builds up to four NI contribution entries, one for each category slot whose letter is
        /// not blank, keeping slots 1 to 4 in order. A blank slot is skipped, so a category in slot
        /// 2 after a blank slot 1 becomes the first entry. A null p60 gives an empty list, never
        /// null.
        /// </summary>
        private static List<NIContributions> MapNiContributionsNew(P60Data p60)
        {
            var niContributions = new List<NIContributions>();
            if (p60 != null)
            {
                // Earnings figures become whole numbers through Convert.ToInt32, which rounds
                // halves to the nearest even number (100.5 becomes 100, 101.5 becomes 102) and
                // throws OverflowException outside the int range. The contribution amount stays a
                // decimal.
                if (!String.IsNullOrWhiteSpace(p60.NICat1))
                {
                    niContributions.Add(new NIContributions
                    {
                        NiTableLetter = p60.NICat1,
                        EarningsAtLel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToLEL1)),
                        EarningsAboveLel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToET1)),
                        EarningsAbovePtIncUel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToUEL1)),
                        ContributionsDueAbovePt = DataConditioning.RoundDecimal(p60.EmpContrib1)
                    });
                }
                // Same mapping as slot 1, reading the category-2 fields; slots 3 and 4 below
                // follow the same pattern.
                if (!String.IsNullOrWhiteSpace(p60.NICat2))
                {
                    niContributions.Add(new NIContributions
                    {
                        NiTableLetter = p60.NICat2,
                        EarningsAtLel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToLEL2)),
                        EarningsAboveLel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToET2)),
                        EarningsAbovePtIncUel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToUEL2)),
                        ContributionsDueAbovePt = DataConditioning.RoundDecimal(p60.EmpContrib2)
                    });
                }
                if (!String.IsNullOrWhiteSpace(p60.NICat3))
                {
                    niContributions.Add(new NIContributions
                    {
                        NiTableLetter = p60.NICat3,
                        EarningsAtLel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToLEL3)),
                        EarningsAboveLel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToET3)),
                        EarningsAbovePtIncUel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToUEL3)),
                        ContributionsDueAbovePt = DataConditioning.RoundDecimal(p60.EmpContrib3)
                    });
                }
                if (!String.IsNullOrWhiteSpace(p60.NICat4))
                {
                    niContributions.Add(new NIContributions
                    {
                        NiTableLetter = p60.NICat4,
                        EarningsAtLel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToLEL4)),
                        EarningsAboveLel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToET4)),
                        EarningsAbovePtIncUel = Convert.ToInt32(DataConditioning.RoundDecimal(p60.EmpEarnsToUEL4)),
                        ContributionsDueAbovePt = DataConditioning.RoundDecimal(p60.EmpContrib4)
                    });
                }
            }
            return niContributions;
        }

        /// <summary>
        /// Looks up the service UUID of the employee with the given reference; if references
        /// repeat, the first match in list order wins.
        /// </summary>
        private static string GetEmploymentId(int reference, List<EssEmployee> allemployees)
        {
            if (allemployees == null) return null;
            // A null list gives a null Id. If no employee has this reference, FirstOrDefault
            // returns null and the Id is null.
            return allemployees.FirstOrDefault(x => reference == x.TypedUID.Reference)?.EmployeeUUIDForService;
        }

        /// <summary>
        /// Maps a historical employee and flags leavers relative to the tax year containing
        /// processDate. An end date before that year's start marks a historical leaver. An end date
        /// from the start through the end marks a current-year leaver. A later end date, a null end
        /// date or a missing processDate leaves both flags false.
        /// </summary>
        public static HistoricalPayslipsEmployeeDTO Map(HistoricalEmployee value, DateTime? processDate)
        {
            var workEndDateIsWithinYear = false;
            var workEndDateIsInTheLeaverSection = false;
            if (value.WorkEndDate != null && value.WorkEndDate >= DateTime.MinValue && processDate.HasValue)
            {
                var datecalc = new DateCalculator();
                var startOfTaxYear = datecalc.YearStartDateForDate(processDate.Value);
                var endOfTaxYear = datecalc.YearEndDateForDate(processDate.Value);

                // Example: if the tax year of processDate starts on date S, an end date the day
                // before S sets only the historical flag, and an end date on S sets only the
                // current-year flag.
                if(value.WorkEndDate < startOfTaxYear)
                {
                    workEndDateIsWithinYear = true;
                }

                // This range and the check above cannot both hold, so at most one of the two flags
                // is set.
                if (value.WorkEndDate >= startOfTaxYear)
                {
                    if (value.WorkEndDate <= endOfTaxYear)
                    {
                        workEndDateIsInTheLeaverSection = true;
                    }
                }
            }
            // IsOnHold is true for both the Hold and HeldRTI pay statuses. The payment period is
            // converted between the two enum types by EnumMapper.
            return new HistoricalPayslipsEmployeeDTO
            {
                Reference = value.TypedUID.Reference,
                WorkNumber = value.WorksNumber,
                PayrollId = value.PayrollId,
                Title = value.Title,
                Surname = value.Surname,
                Forename = value.Forename,
                PaymentPeriod = SDK.AppServices.Mappers.EnumMapper.Map<SDK.DomainServices.Interfaces.EmployeePaymentPeriod, SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod>(value.PaymentPeriod),
                PersonalEmail = value.PersonalEmail,
                UseOnlineReports = value.UseOnlineReports,
                OnlineReportsEmail = value.OnlineReportsEmail,
                IsOnHold = value.PayStatus == SDK.DomainServices.Interfaces.PayStatus.Hold || value.PayStatus == SDK.DomainServices.Interfaces.PayStatus.HeldRTI,
                IsCurrentYearLeaver = workEndDateIsInTheLeaverSection,
                IsHistoricalLeaver = workEndDateIsWithinYear
            };
        }

        /// <summary>
        /// Maps an employee's setup and online-report settings into a summary row; payslipSettings
        /// is read in every case. When usePersonalEmailIfNoOnlinePayslipEmail is set and the online
        /// payslip address is null or empty, the personal address is used; otherwise the online
        /// address is sent even if empty. HasDuplicateEmailAddress always starts false here.
        /// Department and cost-centre names are filled only when the employee's identifier has the
        /// expected type and matches an item in the list.
        /// </summary>
        public static OnlineReportsEmployeeDTO Map(EmployeeSetup employee, EmployeeOnlineReportsSettings payslipSettings, ICollection<Department> departments, ICollection<CostCentre> costCentres, bool usePersonalEmailIfNoOnlinePayslipEmail = false)
        {
            OnlineReportsEmployeeDTO result = new OnlineReportsEmployeeDTO
            {
                Forename = employee.Forename,
                Surname = employee.Surname,
                IsDirector = employee.DirectorStatus != SDK.DomainServices.Interfaces.DirectorStatus.NonDirector,
                ReceiveOnlineReports = payslipSettings.UseOnlineReports,
                Reference = employee.TypedUID.Reference,
                HasDuplicateEmailAddress = false,
                EmailAddress = usePersonalEmailIfNoOnlinePayslipEmail && string.IsNullOrEmpty(payslipSettings.OnlinePayslipsEmailAddress) ? employee.PersonalEmailAddress : payslipSettings.OnlinePayslipsEmailAddress,
                WorksNumber = employee.WorksNumber,
                PayFrequency = SDK.AppServices.Mappers.EnumMapper.Map<SDK.DomainServices.Interfaces.EmployeePaymentPeriod, SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod>(employee.PaymentPeriod),
                WorkEndDate = employee.WorkEndDate
            };

            if(employee.Department != null)
            {
                // The departments list is searched only when the employee has a department, so a
                // null list makes FirstOrDefault throw only in that case. The cost-centre lookup
                // below works the same way.
                var department = departments.FirstOrDefault(x => employee.Department is SDK.DomainServices.DepartmentIdentifier && x.TypedUID.Reference == (employee.Department as SDK.DomainServices.DepartmentIdentifier).Reference);
                if (department != null)
                {
                    result.Department = department.DepartmentName;
                }
            }
            
            if(employee.CostCentre != null)
            {
                var costCentre = costCentres.FirstOrDefault(x => employee.CostCentre is SDK.DomainServices.CostCentreIdentifier && x.TypedUID.Reference == (employee.CostCentre as SDK.DomainServices.CostCentreIdentifier).Reference);
                if (costCentre != null)
                {
                    result.CostCentre = costCentre.Name;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a summary with reference, names, gross and net pay, and period. When either
        /// input is null it returns a default PayslipSummaryDTO, never null, so callers must check
        /// its fields rather than test for null.
        /// </summary>
        public static PayslipSummaryDTO Map(EmployeeSetup employee, CurrentPayslipSummaryFigures summary)
        {
            if (employee != null && summary != null)
            {
                return new PayslipSummaryDTO
                {
                    Reference = employee.TypedUID.Reference,
                    Forename = employee.Forename,
                    Surname = employee.Surname,
                    GrossPay = summary.GrossPay,
                    NetPay = summary.NetPay,
                    PaymentPeriod = employee.PaymentPeriod
                };
            }
            else
            {
                return new PayslipSummaryDTO();
            }
        }

        #region PAYMENTS / DEDUCTIONS / ATTACHMENTS / LOANS
        /// <summary>
        /// Yields one Payment per distinct PaymentRef, taken from the first row of each group.
        /// Several rows can carry the same PaymentRef, and grouping stops them becoming duplicate
        /// lines. Hours and rate are rounded to four places, and the total uses RoundDecimal's
        /// default. Payments appear in the order each ref first occurs. As an iterator, this runs
        /// only when the result is enumerated.
        /// </summary>
        internal static IEnumerable<ESSClient.Model.Payment> MapPayments(List<ViewOnlinepayslipsProjection> payslipRows, bool? bPayByNet = null)
        {
            if (payslipRows != null && payslipRows.Any())
            {
                // Only true triggers the pay-by-net handling; null and false both leave the rows
                // as given. Rows with PaymentRef -2 are removed, and a remaining row described
                // "Cost of Net Payments" is relabelled "Gross Pay".
                if (bPayByNet != null && bPayByNet == true)
                {
                    // Clean payslipRows payload for Pay By Net, in a local copy, so the list that
                    // MapDeductions, MapAttachments and MapLoans read keeps the salary rows
                    payslipRows = payslipRows.Where(x => x.PaymentRef != -2).ToList();
                    payslipRows.ForEach(x =>
                    {
                        if (x.PaymentDescription == "Cost of Net Payments")
                        {
                            x.PaymentDescription = "Gross Pay";
                        }
                    });
                }

                var paymentGroup = payslipRows.GroupBy(
                    v => v.PaymentRef);
                foreach (var pp in paymentGroup)
                {
                    // Only the first row's hours, rate and total are used. A group whose first row
                    // lacks a description yields nothing, even if a later row in that group has
                    // one.
                    var payment = pp.FirstOrDefault();
                    if (payment != null && !String.IsNullOrEmpty(payment.PaymentDescription)) // We need at least one result returned
                    {
                        yield return new ESSClient.Model.Payment(payment.PaymentDescription, DataConditioning.RoundDecimal(payment.PaymentHours, 4), DataConditioning.RoundDecimal(payment.PaymentRate, 4), DataConditioning.RoundDecimal(payment.PaymentTotal));
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same grouping and first-row rules as MapPayments to deductions keyed by
        /// DeductionRef. It has no pay-by-net step, so rows with PaymentRef -2 still contribute
        /// their deductions.
        /// </summary>
        internal static IEnumerable<ESSClient.Model.Deduction> MapDeductions(List<ViewOnlinepayslipsProjection> payslipRows)
        {
            if (payslipRows != null && payslipRows.Any())
            {
                var deductionsGroup = payslipRows.GroupBy(
                    v => v.DeductionRef);
                foreach (var dd in deductionsGroup)
                {
                    var deduction = dd.FirstOrDefault();
                    if (deduction != null && !String.IsNullOrEmpty(deduction.DeductionDescription)) // We need at least one result returned
                    {
                        yield return new ESSClient.Model.Deduction(deduction.DeductionDescription, DataConditioning.RoundDecimal(deduction.DeductionHours, 4), DataConditioning.RoundDecimal(deduction.DeductionRate, 4), DataConditioning.RoundDecimal(deduction.DeductionTotal));
                    }
                }
            }
        }

        /// <summary>
        /// Collapses repeated rows by value: Distinct on the anonymous type compares instance,
        /// total and description together, so identical triples appear once. Rows missing any of
        /// the three are then dropped. Instance is not copied to the output, so two instances with
        /// the same description and total, such as two orders of 50.00 each, still give two
        /// entries. Returns an empty list, not null, for null or empty input.
        /// </summary>
        internal static IEnumerable<ESSClient.Model.Attachment> MapAttachments(List<ViewOnlinepayslipsProjection> payslipRows)
        {
            List<ESSClient.Model.Attachment> result = new List<ESSClient.Model.Attachment>();
            if (payslipRows != null && payslipRows.Any())
            {
                result = payslipRows.Select(i => new
                {
                    Instance = i.AttachInstance,
                    Total = i.AttachmentTotal,
                    Description = i.AttachmentDescription
                })
                .Distinct()
                .Where(i => i.Instance != null && i.Total != null && i.Description != null)
                .Select(i => new ESSClient.Model.Attachment
                {
                    Total = DataConditioning.RoundDecimal(i.Total),
                    Description = i.Description
                })
                .ToList();
            }
            return result;
        }

        /// <summary>
        /// Loans follow the same distinct-then-filter rules as MapAttachments, applied to the loan
        /// instance, description and total.
        /// </summary>
        internal static IEnumerable<ESSClient.Model.Loan> MapLoans(List<ViewOnlinepayslipsProjection> payslipRows)
        {
            List<ESSClient.Model.Loan> result = new List<ESSClient.Model.Loan>();
            if (payslipRows != null && payslipRows.Any())
            {
                result = payslipRows.Select(i => new
                {
                    Instance = i.LoanInstance,
                    Description = i.LoanDescription,
                    Total = i.LoanTotal
                })
                .Distinct()
                .Where(i => i.Instance != null && i.Total != null && i.Description != null)
                .Select(i => new ESSClient.Model.Loan
                {
                    Description = i.Description,
                    Total = DataConditioning.RoundDecimal(i.Total)
                })
                .ToList();
            }
            return result;
        }

        /// <summary>
        /// Historical-row version of MapPayments. It groups on PaymentReference, has no pay-by-net
        /// step, and otherwise applies the same first-row and description rules.
        /// </summary>
        internal static IEnumerable<ESSClient.Model.Payment> MapPayments(List<ViewOnlinepayslipsHistoricalProjection> payslipRows)
        {
            if (payslipRows != null && payslipRows.Any())
            {
                var paymentGroup = payslipRows.GroupBy(v => v.PaymentReference);
                foreach (var pp in paymentGroup)
                {
                    var payment = pp.FirstOrDefault();
                    if (payment != null && !String.IsNullOrEmpty(payment.PaymentDescription)) // We need at least one result returned
                    {
                        yield return new ESSClient.Model.Payment(payment.PaymentDescription, DataConditioning.RoundDecimal(payment.PaymentHours, 4), DataConditioning.RoundDecimal(payment.PaymentRate, 4), DataConditioning.RoundDecimal(payment.PaymentTotal));
                    }
                }
            }
        }

        /// <summary>
        /// Deduction counterpart for historical rows, grouped on DeductionReference, with the same
        /// first-row and description rules.
        /// </summary>
        internal static IEnumerable<ESSClient.Model.Deduction> MapDeductions(List<ViewOnlinepayslipsHistoricalProjection> payslipRows)
        {
            if (payslipRows != null && payslipRows.Any())
            {
                var deductionsGroup = payslipRows.GroupBy(v => v.DeductionReference);
                foreach (var dd in deductionsGroup)
                {
                    var deduction = dd.FirstOrDefault();
                    if (deduction != null && !String.IsNullOrEmpty(deduction.DeductionDescription)) // We need at least one result returned
                    {
                        yield return new ESSClient.Model.Deduction(deduction.DeductionDescription, DataConditioning.RoundDecimal(deduction.DeductionHours, 4), DataConditioning.RoundDecimal(deduction.DeductionRate, 4), DataConditioning.RoundDecimal(deduction.DeductionTotal));
                    }
                }
            }
        }

        /// <summary>
        /// Same distinct-and-filter logic as the current-row MapAttachments, reading the historical
        /// projection's attachment columns.
        /// </summary>
        internal static IEnumerable<ESSClient.Model.Attachment> MapAttachments(List<ViewOnlinepayslipsHistoricalProjection> payslipRows)
        {
            List<ESSClient.Model.Attachment> result = new List<ESSClient.Model.Attachment>();
            if (payslipRows != null && payslipRows.Any())
            {
                result = payslipRows.Select(i => new
                {
                    Instance = i.AttachInstance,
                    Total = i.AttachmentTotal,
                    Description = i.AttachmentDescription
                })
                .Distinct()
                .Where(i => i.Instance != null && i.Total != null && i.Description != null)
                .Select(i => new ESSClient.Model.Attachment
                {
                    Total = DataConditioning.RoundDecimal(i.Total),
                    Description = i.Description
                })
                .ToList();
            }
            return result;
        }

        /// <summary>
        /// Loan counterpart for historical rows, following the same rules as the current-row
        /// MapLoans.
        /// </summary>
        internal static IEnumerable<ESSClient.Model.Loan> MapLoans(List<ViewOnlinepayslipsHistoricalProjection> payslipRows)
        {
            List<ESSClient.Model.Loan> result = new List<ESSClient.Model.Loan>();
            if (payslipRows != null && payslipRows.Any())
            {
                result = payslipRows.Select(i => new
                {
                    Instance = i.LoanInstance,
                    Description = i.LoanDescription,
                    Total = i.LoanTotal
                })
                .Distinct()
                .Where(i => i.Instance != null && i.Total != null && i.Description != null)
                .Select(i => new ESSClient.Model.Loan
                {
                    Description = i.Description,
                    Total = DataConditioning.RoundDecimal(i.Total)
                })
                .ToList();
            }
            return result;
        }
        #endregion Payments / Deductions / Attachments / Loans

        #region Mappers

        /// <summary>
        /// Converts the payslip's payment-period text by exact, case-sensitive match; "Four Weekly"
        /// needs its space. Any other text, including null, becomes WEEKLY, so an unrecognised
        /// period is sent as weekly without any error.
        /// </summary>
        private static ESSClient.Model.Payslip.PaymentPeriodEnum MapPaymentPeriod(string value)
        {
            switch (value)
            {
                case "Annually":
                    return ESSClient.Model.Payslip.PaymentPeriodEnum.ANNUALLY;
                case "Fortnightly":
                    return ESSClient.Model.Payslip.PaymentPeriodEnum.FORTNIGHTLY;
                case "Four Weekly":
                    return ESSClient.Model.Payslip.PaymentPeriodEnum.FOURWEEKLY;
                case "Monthly":
                    return ESSClient.Model.Payslip.PaymentPeriodEnum.MONTHLY;
                default:
                    return ESSClient.Model.Payslip.PaymentPeriodEnum.WEEKLY;
            }
        }

        /// <summary>
        /// Converts the payment-method text by exact, case-sensitive match. Unmatched text and null
        /// both fall through to CASH.
        /// </summary>
        private static ESSClient.Model.Payslip.PaymentMethodEnum MapPaymentMethod(string value)
        {
            switch (value)
            {
                case "BACS":
                    return ESSClient.Model.Payslip.PaymentMethodEnum.BACS;
                case "Cheque":
                    return ESSClient.Model.Payslip.PaymentMethodEnum.CHEQUE;
                case "Credit Transfer":
                    return ESSClient.Model.Payslip.PaymentMethodEnum.CREDITTRANSFER;
                case "Direct BACS":
                    return ESSClient.Model.Payslip.PaymentMethodEnum.DIRECTBACS;
                case "Sage Payments":
                    return ESSClient.Model.Payslip.PaymentMethodEnum.SAGEPAYMENTS;
                case "Salary Payments":
                    return ESSClient.Model.Payslip.PaymentMethodEnum.SALARYPAYMENTS;
                default:
                    return ESSClient.Model.Payslip.PaymentMethodEnum.CASH;
            }
        }

        private static ESSClient.Model.Payslip.StatusEnum MapStatus(string value)
        {
            // Only the exact text "Pending" is PENDING; anything else, including null, is PUBLISHED.
            if ((value) == "Pending")
            {
                return ESSClient.Model.Payslip.StatusEnum.PENDING;
            }
            else
            {
                return ESSClient.Model.Payslip.StatusEnum.PUBLISHED;
            }
        }

        /// <summary>
        /// Bank details count as usable only when the account number and sort code both have
        /// non-blank text and the sort code is neither of the two literal strings tested below. A
        /// null bankDetails fails the first check, so the method returns false rather than
        /// throwing.
        /// </summary>
        internal static Boolean AreBankDetailsValid(ExportDocuments.DomainServices.Projections.EssEmployeeBankDetails bankDetails)
        {
            return
                !string.IsNullOrWhiteSpace(bankDetails?.BankAccountNumber) &&
                !string.IsNullOrWhiteSpace(bankDetails?.BankSortCode) &&
                (bankDetails?.BankSortCode != "00-00-00") &&
                (bankDetails?.BankSortCode != "  -  -  ");
        }
        #endregion

        #region Utils

        /// <summary>
        /// Turns any string into a Guid deterministically: its UTF-8 bytes are hashed with SHA-1,
        /// and the 20-byte digest is cut to 16 bytes for the Guid constructor. No version or
        /// variant bits are set, so the result is just truncated hash bytes. Changing the input
        /// text, its encoding or the hash would change every id derived for the same payslip or
        /// P60. A null src makes GetBytes throw ArgumentNullException.
        /// </summary>
        private static Guid ToGuid(string src)
        {
            byte[] stringbytes = Encoding.UTF8.GetBytes(src);
            byte[] hashedBytes = new SHA1CryptoServiceProvider()
                .ComputeHash(stringbytes);

            // Array.Resize keeps the first 16 bytes and drops the last 4, giving the exact length
            // that the Guid(byte[]) constructor requires.
            Array.Resize(ref hashedBytes, 16);
            // The constructor reads the first three groups in little-endian order, so the "D" text
            // lists those bytes in a different order from a plain hex dump of the hash.
            return new Guid(hashedBytes);
        }

        #endregion Utils
    }
}
