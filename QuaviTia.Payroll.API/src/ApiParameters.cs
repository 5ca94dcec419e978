/*
 * Holds the seven strings the API is opened with, set once in the constructor and only read
 * afterwards. Copy builds a new instance from the same values, and the equality members compare
 * those values so that two parameter sets can be matched.
 */
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.API
{
    /// <summary>
    /// The parameters the payroll program opens the API with.
    /// </summary>
    public class ApiParameters : IApiParameters
    {
        public ApiParameters(string accountNumber, string companyId, string payrollMdbPath, string payrollUsername,
            string payrollUserPassword, string secureMdwPath, string serialNumber)
        {
            AccountNumber = accountNumber;
            CompanyId = companyId;
            PayrollMdbPath = payrollMdbPath;
            PayrollUsername = payrollUsername;
            PayrollUserPassword = payrollUserPassword;
            SecureMdwPath = secureMdwPath;
            SerialNumber = serialNumber;
        }

        public string AccountNumber { get; }

        public string CompanyId { get; }

        public string PayrollMdbPath { get; }

        public string PayrollUsername { get; }

        public string PayrollUserPassword { get; }

        public string SecureMdwPath { get; }

        public string SerialNumber { get; }

        public IApiParameters Copy()
        {
            return new ApiParameters(AccountNumber, CompanyId, PayrollMdbPath, PayrollUsername, PayrollUserPassword, SecureMdwPath, SerialNumber);
        }

        /// <summary>
        /// Compares all seven values with string ==, which is case-sensitive and treats two nulls
        /// as equal. A null other gives false.
        /// </summary>
        public bool Equals(IApiParameters other)
        {
            return other != null
                   && AccountNumber == other.AccountNumber
                   && CompanyId == other.CompanyId
                   && PayrollMdbPath == other.PayrollMdbPath
                   && PayrollUsername == other.PayrollUsername
                   && PayrollUserPassword == other.PayrollUserPassword
                   && SecureMdwPath == other.SecureMdwPath
                   && SerialNumber == other.SerialNumber;
        }

        public override bool Equals(object obj)
        {
            // Anything that is not an IApiParameters becomes null through as, so it compares
            // unequal.
            return Equals(obj as IApiParameters);
        }

        public override int GetHashCode()
        {
            // The tuple leaves out the password, but objects that are equal under Equals still
            // match on the six hashed values, so they always hash alike.
            return (AccountNumber, CompanyId, PayrollMdbPath, PayrollUsername, SecureMdwPath, SerialNumber).GetHashCode();
        }
    }
}
