/*
 * Describes the second tiered pensions report: its name, its CSV header line, and how each
 * EmployeeWrapper row maps onto the numbered Text and Value slots of AdditionalReportDataDTO. The
 * mapping matches the first tiered report except that Value3 is not set and Text4 records the
 * contribution basis. This fits its header list, which has no WTE column and ends with
 * Contribution Basis.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common.UI.Reporting;
using Druid.MVVM.WPF.Helpers;
using GARRADEX.UI.Wrappers;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace GARRADEX.UI.Helpers.Reporting
{
    public class TieredPensionsReport2Strategy : IReportStrategy
    {
        public const string REPORT_NAME = "pensiontiers2.report";
        public const string EXPORT_HEADERS = "Reference, Name, SD number, Role, Capacity, Employment Type, Contracted Hours, Hourly rate, Part time salary, Annual salary, Adjustment, After adjustment, Current tier, Contribution Basis" + "\r\n";    

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return EXPORT_HEADERS;
        }

        public int[] GetReferences<T>(IEnumerable<T> reportItems)
        {
            var returnVal = new int[] { };
            // T is matched exactly, so other element types give an empty array.
            if (typeof(T) == typeof(EmployeeWrapper))
            {
                returnVal = reportItems.OfType<EmployeeWrapper>().Select(r => r.Reference).ToArray();
            }

            return returnVal;
        }

        public ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(IEnumerable<T> reportItems)
        {
            var retVal = new Collection<AdditionalReportDataDTO>();
            foreach (var item in reportItems)
            {
                EmployeeWrapper employee = item as EmployeeWrapper;
                if (employee != null)
                {
                    AdditionalReportDataDTO o = new AdditionalReportDataDTO();
                    o.EmployeeReference = employee.Reference;
                    o.Text1 = employee.SDNumber;
                    // JobFamily and EmploymentType are exported as text through
                    // EnumHelper.GetEnumDescription, while CapacityCode is exported as its integer
                    // value.
                    o.Text2 = EnumHelper.GetEnumDescription(employee.JobFamily);
                    o.Value1 = (int)employee.CapacityCode;
                    o.Text3 = EnumHelper.GetEnumDescription(employee.EmploymentType);
                    o.Value2 = employee.ContractedHours;
                    o.Value4 = employee.HourlyRate;
                    o.Value5 = employee.OfficerSalary;
                    o.Value6 = employee.GARRADEXAnnualisedSalary;
                    o.Value7 = employee.OfficerSalaryAdjustment;
                    // A positive stored tier wins; otherwise the calculated tier is used. For
                    // example, CurrentTier 0 with GARRADEXCalculatedTier 2 gives 2.
                    o.Value8 = employee.CurrentTier > 0 ? employee.CurrentTier : employee.GARRADEXCalculatedTier;
                    // Only PensionablePayPreviousYear gives Previous Year; every other basis value
                    // is labelled Current Year.
                    o.Text4 = employee.ContributionBasedOn == ContributionBasedOn.PensionablePayPreviousYear ? "Previous Year" : "Current Year";
                    retVal.Add(o);
                }
            }
            return retVal;
        }
    }
}
