/*
 * Chooses the required-tables lister for a report by reading the report-type runtime attribute,
 * converting its value to an int and mapping that to a PayrollReportTypes value. Several report
 * types share one lister; for example, Employee and ScheduleOfPayments both get the employee
 * lister. The result is null when the attribute set is null, lacks the attribute, holds a value
 * that won't convert, or names a type with no case here, so callers must handle a null lister.
 */
using System;
using System.Linq;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.RequiredTables
{
    internal class RequiredTablesFactory
    {
        #region Methods

        /// <summary>
        /// Builds an instance of RequiredTablesBase based upon the QueryAttributes
        /// </summary>
        /// <param name="queryAttributes"></param>
        /// <returns></returns>
        internal static RequiredTablesBase GetTableLister(IAttributes queryAttributes)
        {
            // Default to non else will have to repeat code later if not found
            RequiredTablesBase requiredTables = null;

            // The null check comes first so Contains is never called on a missing attribute set.
            if ((queryAttributes != null) && queryAttributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_TYPE))
            {
                IAttribute aReportType = queryAttributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_TYPE];

                PayrollReportTypes eReportType = PayrollReportTypes.None;

                bool bParseOk = true;
                try
                {
                    // Attribute value is converted to type based on the int, not direct cast
                    eReportType = (PayrollReportTypes)Convert.ToInt32(aReportType.Value);
                }
                catch (Exception)
                {
                    // Any conversion failure, such as a non-numeric string, only clears the flag,
                    // so the method falls through to returning null.
                    bParseOk = false;
                    // Swallow nothing we can do if not an int
                }

                if (bParseOk)
                {
                    // Values with no case below, including None or a number that matches no
                    // member, reach default and leave the result null.
                    switch (eReportType)
                    {
                        case PayrollReportTypes.Employee:
                        case PayrollReportTypes.ScheduleOfPayments:
                            {
                                requiredTables = new RequiredTablesEmployee();
                            }
                            break;
                        case PayrollReportTypes.PreUpdate:
                        case PayrollReportTypes.Company:
                            {
                                requiredTables = new RequiredTablesDateParameters();
                            }
                            break;
                        case PayrollReportTypes.CarsAndFuel:
                            {
                                requiredTables = new RequiredTablesCarsAndFuel();
                            }
                            break;
                        case PayrollReportTypes.History:
                        case PayrollReportTypes.HistoricalPayslip:
                            {
                                requiredTables = new RequiredTablesHistory();
                            }
                            break;
                        case PayrollReportTypes.Cheque:
                            {
                                requiredTables = new RequiredTablesCheque();
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // Null here means no lister was chosen, not that the report needs no tables.
            return requiredTables;
        }

        #endregion Methods
    }
}
