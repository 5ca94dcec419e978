/*
 * Maps the report type attribute carried on a query to the formatter object that configures that
 * kind of report. GetFormatter reads the attribute, converts its value to an integer, casts it to
 * PayrollReportTypes and switches on it, creating a new formatter for each recognised type.
 * Thirty-one report types share QueryFormatterDefault, two P14 variants share QueryFormatterP14,
 * and the historical payslip formatter takes a flag that separates the online variant. A missing
 * attribute, an unconvertible value, None or an unlisted type all produce null, so a caller that
 * uses the result has to allow for null.
 */
using System;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.Rules;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterFactory
    {
        /// <summary>
        /// Nothing is cached, so two calls for the same query return two separate formatter
        /// instances.
        /// </summary>
        internal static QueryFormatterBase GetFormatter(IQuery query)
        {
            QueryFormatterBase newReportFormatter = null;
            IAttribute queryAttribute = null;
            PayrollReportTypes reportType = PayrollReportTypes.None;
            // Starts true and is cleared only in the catch below, so the switch runs exactly when
            // the conversion succeeded.
            bool gotReportType = true;
            // Checking Contains first means a query without the attribute never reaches the
            // indexer and falls straight through to return null.
            if (query.Attributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_TYPE))
            {
                queryAttribute = query.Attributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_TYPE];

                try
                {
                    // Convert.ToInt32 accepts numeric strings and boxed numbers. A boxed double
                    // 2.5 rounds to even and gives 2, "abc" throws FormatException, and a value
                    // beyond the int range throws OverflowException. A null value converts to 0
                    // rather than throwing. The enum cast itself cannot fail, so an integer that
                    // matches no case label reaches default.
                    reportType = (PayrollReportTypes)Convert.ToInt32(queryAttribute.Value);
                }
                catch (System.Exception)
                {
                    // Any conversion exception is swallowed here, and the method then returns null
                    // instead of propagating the error.
                    gotReportType = false;
                }

                if (gotReportType)
                {
                    switch (reportType)
                    {
                        case PayrollReportTypes.Employee:
                            newReportFormatter = new QueryFormatterEmployee();
                            break;
                        case PayrollReportTypes.Company:
                            newReportFormatter = new QueryFormatterCompany();
                            break;
                        case PayrollReportTypes.Absence:
                            newReportFormatter = new QueryFormatterAbsence();
                            break;
                        case PayrollReportTypes.CarsAndFuel:
                            newReportFormatter = new QueryFormatterCarsAndFuel();
                            break;
                        case PayrollReportTypes.YearEnd:
                            newReportFormatter = new QueryFormatterYearEnd();
                            break;
                        case PayrollReportTypes.PreUpdate:
                            newReportFormatter = new QueryFormatterPreUpdate();
                            break;
                        case PayrollReportTypes.History:
                            newReportFormatter = new QueryFormatterHistory();
                            break;
                        case PayrollReportTypes.Variance:
                            newReportFormatter = new QueryFormatterVariance();
                            break;
                        case PayrollReportTypes.Payslip:
                            newReportFormatter = new QueryFormatterPayslip();
                            break;
                        case PayrollReportTypes.Cheque:
                            newReportFormatter = new QueryFormatterCheque();
                            break;
                        case PayrollReportTypes.HistoricalPayslip:
                            // false marks the standard historical payslip. OnlineHistoricalPayslip
                            // below builds the same class with true, which is passed to its rules
                            // and leaves out FilterHistory.
                            newReportFormatter = new QueryFormatterHistoricalPayslip(false);
                            break;
                        case PayrollReportTypes.P32:
                            newReportFormatter = new QueryFormatterP32();
                            break;
                        case PayrollReportTypes.P35:
                            newReportFormatter = new QueryFormatterP35();
                            break;
                        // Both P14 report types get an identically configured QueryFormatterP14.
                        case PayrollReportTypes.P1460:
                        case PayrollReportTypes.P1460Form:
                            newReportFormatter = new QueryFormatterP14();
                            break;
                        case PayrollReportTypes.P11:
                            newReportFormatter = new QueryFormatterP11();
                            break;
                        case PayrollReportTypes.CashAnalysis:
                            newReportFormatter = new QueryFormatterCashAnalysis();
                            break;
                        case PayrollReportTypes.CompanyStats:
                            newReportFormatter = new QueryFormatterCompanyStats();
                            break;
                        case PayrollReportTypes.AdhocReport:
                            newReportFormatter = new QueryFormatterAdhocReport();
                            break;
                        case PayrollReportTypes.ScheduleOfPayments:
                            newReportFormatter = new QueryFormatterScheduleOfPayments();
                            break;
                        case PayrollReportTypes.TaxCodeHistory:
                            newReportFormatter = new QueryFormatterTaxCodeHistory();
                            break;
                        // A report type that should use QueryFormatterDefault must be listed among
                        // these labels. An unlisted type lands in default and yields null.
                        case PayrollReportTypes.Department:
                        case PayrollReportTypes.CostCentre:
                        case PayrollReportTypes.PensionScheme:
                        case PayrollReportTypes.HolidayScheme:
                        case PayrollReportTypes.AttachmentType:
                        case PayrollReportTypes.PaymentType:
                        case PayrollReportTypes.DeductionType:
                        case PayrollReportTypes.CompanyQDPattern:
                        case PayrollReportTypes.SSPBand:
                        case PayrollReportTypes.TaxBand:
                        case PayrollReportTypes.MinimumWage:
                        case PayrollReportTypes.NominalLink:
                        case PayrollReportTypes.NiInformation:
                        case PayrollReportTypes.CoinAnalysis:
                        case PayrollReportTypes.BusinessMileageBand:
                        case PayrollReportTypes.CarCCBand:
                        case PayrollReportTypes.ContactAddress:
                        case PayrollReportTypes.CompanyTables:
                        case PayrollReportTypes.NomLinkSettings:
                        case PayrollReportTypes.DefaultVariances:
                        case PayrollReportTypes.AuditRecords:
                        case PayrollReportTypes.Forecast:
                        case PayrollReportTypes.ForecastVar:
                        case PayrollReportTypes.AttachmentBand:
                        case PayrollReportTypes.P32Payments:
                        case PayrollReportTypes.NationalHolidays:
                        case PayrollReportTypes.LoanTypes:
                        case PayrollReportTypes.CO2Reductions:
                        case PayrollReportTypes.CO2NonApp:
                        case PayrollReportTypes.P38AEmployees:
                        case PayrollReportTypes.NiInformation_Directors:
                            newReportFormatter = new QueryFormatterDefault();
                            break;
                        case PayrollReportTypes.OnlineHistoricalPayslip:
                              newReportFormatter = new QueryFormatterHistoricalPayslip(true);
                            break;
                        // None is grouped with default, so an explicit None and any unmatched
                        // value both give null. The assignment only restates the initial value.
                        case PayrollReportTypes.None:
                        default:
                            newReportFormatter = null;
                            break;

                    }

                }

            }

            return newReportFormatter;
        }
    }
}
