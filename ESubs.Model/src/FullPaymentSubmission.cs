/*
 * Turns one pay day's payments into the XML of a Full Payment Submission. Build reads the
 * employer's references, ECON and sender type from the payroll's providers, works out the tax year
 * from the payment date and names the RTI namespace after it, then adds one Employee element per
 * FpsEmployee through Employee. Small helpers write dates as yyyy-MM-dd and amounts with two
 * decimals, both in the invariant culture, and drop optional elements whose text is blank. This
 * works because LINQ to XML skips null content when it builds an element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace ESubs.Model
{
    /// <summary>
    /// One employee's payment on a pay day as a Full Payment Submission reports it: who the
    /// employee is, the payment of the period and the figures of the tax year to date.
    /// </summary>
    public class FpsEmployee
    {
        /// <summary>
        /// Left out of the submission when blank, as are Title, Forename, Gender, PayId and
        /// TaxCode; Surname is always written, and is empty when null.
        /// </summary>
        public string NiNumber { get; set; }
        public string Title { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        /// <summary>
        /// Blank lines are dropped, and the Address element with its postcode is written only when
        /// at least one line has text, so a postcode with no lines is not sent.
        /// </summary>
        public IList<string> AddressLines { get; set; } = new List<string>();
        public string Postcode { get; set; }
        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// M or F.
        /// </summary>
        public string Gender { get; set; }

        public string PayId { get; set; }

        /// <summary>
        /// The RTI pay frequency code: W1, W2, W4, M1 or MA.
        /// </summary>
        public string PayFrequency { get; set; }

        /// <summary>
        /// Each of WeekNumber and MonthNumber is written only when it has a value, and both may be
        /// written together.
        /// </summary>
        public int? WeekNumber { get; set; }
        public int? MonthNumber { get; set; }
        public int PeriodsCovered { get; set; } = 1;
        /// <summary>
        /// Trimmed before it is written; Week1Month1 adds BasisNonCumulative="yes" to it, but only
        /// when a tax code is present.
        /// </summary>
        public string TaxCode { get; set; }
        public bool Week1Month1 { get; set; }
        /// <summary>
        /// Amounts of this period, written with two decimals; the ToDate amounts go into
        /// FiguresToDate instead.
        /// </summary>
        public double TaxablePay { get; set; }
        public double TaxDeducted { get; set; }
        public double TaxablePayToDate { get; set; }
        public double TaxToDate { get; set; }
        /// <summary>
        /// An empty letter leaves out the whole NI block, so NiableEarnings and EmployeeNic are
        /// then not sent.
        /// </summary>
        public string NiLetter { get; set; }
        public double NiableEarnings { get; set; }
        public double EmployeeNic { get; set; }
        public DateTime? LeavingDate { get; set; }
    }

    /// <summary>
    /// Builds the Full Payment Submission of a pay day: the employer's PAYE and accounts office
    /// references from the payroll's employer provider, and one Employee element for each payment.
    /// </summary>
    public static class FullPaymentSubmission
    {
        /// <summary>
        /// employees must not be null, because Select runs on it; a provider the payroll lacks only
        /// leaves its values empty.
        /// </summary>
        public static XElement Build(IOutgoingFormData formData, DateTime paymentDate, IEnumerable<FpsEmployee> employees)
        {
            // Missing providers come back null, and their references are then written as empty
            // Key, OfficeNo, PayeRef and AORef elements; a missing credentials provider makes the
            // sender Employer.
            var employer = formData.Get<IEmployerDataProvider1>();
            var accountsOffice = formData.Get<IEmployerDataProvider3>();
            var econ = formData.Get<IEmployerDataProvider4>()?.ECON;
            var senderType = formData.Get<ISubmissionCredentialsDataProvider2>()?.SenderType ?? SubmissionSenderType1.Employer;

            // The tax year comes from the payment date, not from today, so a late submission still
            // reports the year of the payment.
            var startOfTaxYear = StartOfTaxYear(paymentDate);
            // The two-digit years of the start and the end, so a year starting in ...24 gives
            // "24-25"; this string is also written as RelatedTaxYear.
            var taxYear = $"{startOfTaxYear:yy}-{startOfTaxYear.AddYears(1):yy}";
            // The namespace holds the tax year, so documents for different years differ in their
            // namespace as well as in their content.
            XNamespace ns = $"http://www.govtalk.gov.uk/taxation/PAYE/RTI/FullPaymentSubmission/{taxYear}/1";

            // PeriodEnd is 5 April, the day before the next tax year starts; ECON is added to
            // EmpRefs only when the payroll gives one.
            return new XElement(ns + "IRenvelope",
                new XElement(ns + "IRheader",
                    new XElement(ns + "Keys",
                        new XElement(ns + "Key", new XAttribute("Type", "TaxOfficeNumber"), employer?.TaxDistrict),
                        new XElement(ns + "Key", new XAttribute("Type", "TaxOfficeReference"), employer?.TaxReference)),
                    new XElement(ns + "PeriodEnd", Date(startOfTaxYear.AddYears(1).AddDays(-1))),
                    new XElement(ns + "DefaultCurrency", "GBP"),
                    new XElement(ns + "Sender", senderType == SubmissionSenderType1.Agent ? "Agent" : "Employer")),
                new XElement(ns + "FullPaymentSubmission",
                    new XElement(ns + "EmpRefs",
                        new XElement(ns + "OfficeNo", employer?.TaxDistrict),
                        new XElement(ns + "PayeRef", employer?.TaxReference),
                        new XElement(ns + "AORef", accountsOffice?.AccountsOfficeReference),
                        string.IsNullOrEmpty(econ) ? null : new XElement(ns + "ECON", econ)),
                    new XElement(ns + "RelatedTaxYear", taxYear),
                    employees.Select(e => Employee(ns, e, paymentDate))));
        }

        /// <summary>
        /// Required elements (Sur, PayFreq, PmtDate, PeriodsCovered and the amounts) are always
        /// written, and optional ones only when they have a value, in the order the schema expects.
        /// </summary>
        private static XElement Employee(XNamespace ns, FpsEmployee employee, DateTime paymentDate)
        {
            return new XElement(ns + "Employee",
                new XElement(ns + "EmployeeDetails",
                    Optional(ns + "NINO", employee.NiNumber),
                    new XElement(ns + "Name",
                        Optional(ns + "Ttl", employee.Title),
                        Optional(ns + "Fore", employee.Forename),
                        new XElement(ns + "Sur", employee.Surname)),
                    employee.AddressLines.Any(l => !string.IsNullOrWhiteSpace(l))
                        ? new XElement(ns + "Address",
                            employee.AddressLines.Where(l => !string.IsNullOrWhiteSpace(l)).Select(l => new XElement(ns + "Line", l)),
                            Optional(ns + "UKPostcode", employee.Postcode))
                        : null,
                    employee.BirthDate.HasValue ? new XElement(ns + "BirthDate", Date(employee.BirthDate.Value)) : null,
                    Optional(ns + "Gender", employee.Gender)),
                new XElement(ns + "Employment",
                    Optional(ns + "PayId", employee.PayId),
                    employee.LeavingDate.HasValue ? new XElement(ns + "LeavingDate", Date(employee.LeavingDate.Value)) : null,
                    new XElement(ns + "FiguresToDate",
                        new XElement(ns + "TaxablePay", Amount(employee.TaxablePayToDate)),
                        new XElement(ns + "TotalTax", Amount(employee.TaxToDate))),
                    new XElement(ns + "Payment",
                        new XElement(ns + "PayFreq", employee.PayFrequency),
                        new XElement(ns + "PmtDate", Date(paymentDate)),
                        employee.MonthNumber.HasValue ? new XElement(ns + "MonthNo", employee.MonthNumber) : null,
                        employee.WeekNumber.HasValue ? new XElement(ns + "WeekNo", employee.WeekNumber) : null,
                        new XElement(ns + "PeriodsCovered", employee.PeriodsCovered),
                        Optional(ns + "TaxCode", employee.TaxCode, employee.Week1Month1 ? new XAttribute("BasisNonCumulative", "yes") : null),
                        new XElement(ns + "TaxablePay", Amount(employee.TaxablePay)),
                        new XElement(ns + "TaxDeductedOrRefunded", Amount(employee.TaxDeducted))),
                    string.IsNullOrEmpty(employee.NiLetter)
                        ? null
                        : new XElement(ns + "NIlettersAndValues",
                            new XElement(ns + "NIletter", employee.NiLetter),
                            new XElement(ns + "GrossEarningsForNICsInPd", Amount(employee.NiableEarnings)),
                            new XElement(ns + "EmpeeContribnsInPd", Amount(employee.EmployeeNic)))));
        }

        /// <summary>
        /// The attributes go on only when the element is written; a null in the params array is
        /// skipped by XElement, which is how the tax code's basis attribute is left off.
        /// </summary>
        private static XElement Optional(XName name, string value, params object[] attributes)
        {
            return string.IsNullOrWhiteSpace(value) ? null : new XElement(name, attributes, value.Trim());
        }

        /// <summary>
        /// A fixed format and the invariant culture keep the date independent of the machine's
        /// regional settings.
        /// </summary>
        private static string Date(DateTime date) => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        /// <summary>
        /// For example 1234.5 gives "1234.50", and a refund of -1.2 gives "-1.20".
        /// </summary>
        private static string Amount(double amount) => amount.ToString("F2", CultureInfo.InvariantCulture);

        /// <summary>
        /// 6 April of the tax year the date falls in.
        /// </summary>
        internal static DateTime StartOfTaxYear(DateTime date)
        {
            // A date before 6 April belongs to the tax year that started in the previous calendar
            // year: 5 April and any day in January to March give the year before, while 6 April
            // and later give the same year.
            var year = date.Month < 4 || (date.Month == 4 && date.Day < 6) ? date.Year - 1 : date.Year;
            return new DateTime(year, 4, 6);
        }
    }
}
