using System;
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.API
{
    /// <summary>
    /// Builds a payroll API: CreateBuilder().Configure(parameters).Build().
    /// </summary>
    public class PayrollApiBuilder
    {
        private IApiParameters _apiParameters;

        private PayrollApiBuilder()
        {
        }

        public static PayrollApiBuilder CreateBuilder()
        {
            return new PayrollApiBuilder();
        }

        public PayrollApiBuilder Configure(IApiParameters apiParameters)
        {
            _apiParameters = apiParameters;
            return this;
        }

        /// <summary>
        /// Opens the company database as the configured payroll user. Throws a SecurityException
        /// when the user name and password are not those of a payroll user of the company.
        /// </summary>
        public IPayrollApi Build()
        {
            if (_apiParameters == null)
            {
                throw new InvalidOperationException("The payroll API has not been configured.");
            }

            return new PayrollApi(_apiParameters);
        }

        public IPayrollApi Build(string accountNumber, string companyId, string payrollMdbPath, string payrollUsername,
            string payrollUserPassword, string secureMdwPath, string serialNumber)
        {
            return Configure(new ApiParameters(accountNumber, companyId, payrollMdbPath, payrollUsername,
                payrollUserPassword, secureMdwPath, serialNumber)).Build();
        }
    }
}
