/*
 * Declares landing-screen parameters: whether the import cache is kept, and a payroll user
 * identifier.
 */
using QuaviTia.Payroll.UI.Common.Interfaces;
using System.Security;
using System.Security.Principal;

namespace QuaviTia.Payroll.UI.Landing
{
    public interface ILandingUIParameters : IUIParameters
    {
        bool PreserveCache { get; }
        string PayrollUserId { get; }
    }
}
