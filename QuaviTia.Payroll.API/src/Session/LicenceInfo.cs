using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.API.Session
{
    /// <summary>
    /// What the licence of the session's account allows, as the licence service answered.
    /// </summary>
    public class LicenceInfo : ILicenceInfo
    {
        public CustomerType CustomerType { get; set; }

        public int MaxNumberOfEmployees { get; set; }

        public int MaxNumberOfCompanies { get; set; }

        public int MaxNumberOfUsers { get; set; }

        public PayrollProductTypes PayrollType { get; set; }

        public bool IsSubscriptionLicence { get; set; }

        public bool HasAnnualAccess { get; set; }
    }
}
