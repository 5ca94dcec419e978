using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Linq;
using System.Linq.Expressions;
using GARRADEX.DomainServices;
using SDK.DomainServices.Projections;

namespace GARRADEX.AppServices.DataProxies
{
    /// <summary>
    /// Data Proxy for EmployePensionNavigation
    /// </summary>
    public class EmployeePensionNavigationDataProxy : BaseDataProxy, IEmployeePensionNavigationDataProxy
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="EmployeePensionNavigationDataProxy"/> class
        /// </summary>
        /// <param name="context">The context supplied by the calling unit of work</param>
        public EmployeePensionNavigationDataProxy(ICommonContext context) : base(context)
        {

        }

        /// <summary>
        /// Gets the current pension year to date
        /// </summary>
        /// <param name="employeePensionUid">The employee pension UId</param>
        /// <returns>The current Pension year to date</returns>
        public EmployeePensionYTD GetCurrentPensionYTD(EmployeePensionIdentifier employeePensionUid)
        {
            var employeePensionsYTDEntitySpecification = new EmployeePensionYTDEntitySpecification()
                .WithEmployeePensionUid(employeePensionUid);

            // Ordering by end of tax year makes the latest year the current one. Last throws when
            // the pension has no YTD records.
            return this.Context.EmployeePensionsYTDs.Find<EmployeePensionYTD>(employeePensionsYTDEntitySpecification)
                .OrderBy(c => c.TypedUID.EndOfTaxYear)
                .Last();
        }
    }
}
