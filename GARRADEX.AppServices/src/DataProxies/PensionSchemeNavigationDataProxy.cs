using LinqSpecs;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using GARRADEX.DomainServices;
using SDK.DomainServices.Projections;

namespace GARRADEX.AppServices.DataProxies
{
    /// <summary>
    /// Data Proxy for PensionSchemeNavigation
    /// </summary>
    public class PensionSchemeNavigationDataProxy : BaseDataProxy, IPensionSchemeNavigationDataProxy
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="PensionSchemeNavigationDataProxy"/> class
        /// </summary>
        /// <param name="context">The context supplied by the calling unit of work</param>
        public PensionSchemeNavigationDataProxy(ICommonContext context) : base(context)
        {

        }

        /// <summary>
        /// Get active employee pensions
        /// </summary>
        /// <param name="pensionSchemeUid">The pension scheme UId</param>
        /// <param name="processDate">The process date</param>
        /// <returns></returns>
        public ICollection<EmployeePension> GetActiveEmployeePensions(PensionSchemeIdentifier pensionSchemeUid, DateTime processDate)
        {
            // Annually paid employees are not excluded here, unlike the company-level queries.
            var employeePensionEntitySpecification = new EmployeePensionEntitySpecification()
                .WithPensionScheme(pensionSchemeUid)
                .WithActivePension(processDate);

            return this.Context.EmployeePension.Find<EmployeePension>(employeePensionEntitySpecification);
       }
    }
}
