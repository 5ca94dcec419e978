/*
 * Builds entitlement pieces from an SLS software record: an int limit from a named constraint, a
 * PayrollType from a software ID, and a service list whose members depend on that PayrollType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.SSDP.SLS.Core;

namespace QuaviTiaI.Licensing.Model.Helpers
{
    public static class PayrollEntitlementHelper
    {
        /// <summary>
        /// Parses the value of the first constraint whose Name equals constraint. A null software
        /// or list, no match, or text like "five" all give 0, because TryParse sets limit to 0 on
        /// failure, while "5" gives 5.
        /// </summary>
        public static int GetLimitFromSoftwareConstraint(ISLSSoftware software, string constraint)
        {
            try
            {
                int.TryParse(software?.SoftwareConstraints?.FirstOrDefault(c => c.Name == constraint)?.Value, out int limit);

                return limit;
            }
            catch (Exception)
            {
                return 0; //something went wrong so return no companies (probably an unknown customer type)
            }
        }

        /// <summary>
        /// Both bureau IDs map to the bureau type, and any other string, including null and the
        /// Instant Payroll ID, falls to eUnknownProgram.
        /// </summary>
        public static PayrollType GetPayrollType(string softwareID)
        {
            switch (softwareID)
            {
                case ProductIdentifiers.SLS_Payroll_SoftwareID:
                    return PayrollType.ePayroll;
                case ProductIdentifiers.SLS_PayPro_SoftwareID:
                    return PayrollType.ePayrollPro;
                case ProductIdentifiers.SLS_PayAccBur_SoftwareID:
                case ProductIdentifiers.SLS_BureauManager_SoftwareID:
                    return PayrollType.ePayrollAccBureau;
                default:
                    return PayrollType.eUnknownProgram;
            }
        }

        public static List<IService> GetServices(ISLSSoftware software, PayrollType payrollType)
        {
            var services = new List<IService>();
            if (software != null)//only add services if it's a payroll product
            {
                // Every added service shares this one state: eActive while ValidTo is at or after
                // the start of today, otherwise eExpired.
                ModuleState status = software.ValidTo >= DateTime.Today ? ModuleState.eActive : ModuleState.eExpired;

                // Any other type, such as eUnknownProgram, matches neither branch and returns an
                // empty list.
                if (payrollType == PayrollType.ePayrollAccBureau)
                {//it's a Payroll Accountants Bureau
                    services.Add(new Service(ServiceTypes.Payslips, status));
                    services.Add(new Service(ServiceTypes.Employees, status));
                    services.Add(new Service(ServiceTypes.Documents, status));
                    services.Add(new Service(ServiceTypes.Timesheets, status));
                }
                else if (payrollType == PayrollType.ePayroll || payrollType == PayrollType.ePayrollPro)
                {//it's a Payroll or Payroll Pro
                    services.Add(new Service(ServiceTypes.Payslips, status));
                    services.Add(new Service(ServiceTypes.Employees, status));
                    services.Add(new Service(ServiceTypes.Hr, status));
                }
            }

            return services;
        }
    }
}
