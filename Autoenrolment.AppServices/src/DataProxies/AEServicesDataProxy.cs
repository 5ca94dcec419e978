/*
 * Reads company, legislation, user and access-right data for the auto-enrolment services from the
 * context passed to the constructor, which the base class exposes as Context. Each method either
 * reads a whole set with Read or builds a specification and passes it to Find, so the filtering
 * rules live in the specification classes and not here. No other state is kept, so the methods can
 * be called in any order.
 */
namespace Autoenrolment.AppServices.DataProxies
{
    using Autoenrolment.DomainServices;
    using Autoenrolment.DomainServices.Calculation;
    using Autoenrolment.DomainServices.Interfaces.DataProxies;
    using Autoenrolment.DomainServices.Projections;
    using Autoenrolment.DomainServices.Specifications;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using SDK.CrossCutting;
    using SDK.DomainServices;

    using SDK.DomainServices.Security;
    using UserName = Autoenrolment.DomainServices.Projections.UserName;

    public class AEServicesDataProxy : BaseDataProxy, IAEServicesDataProxy
    {
        public AEServicesDataProxy(ICommonContext context) :
            base(context)
        {
        }

        /// <summary>
        /// Takes the first company in the set, or default when the set is empty, so callers must
        /// allow for a missing company.
        /// </summary>
        public Company GetCompany()
        {
            return this.Context.Company.Read<Company>().FirstOrDefault();
        }

        public Legislation GetLegislation(DateTime dateLegislationValidFor)
        {
            // Legislation is matched on the value AEDateCalculator returns for the date, not on
            // the date itself, so any dates that map to the same value get the same record.
            DateTime taxYear = AEDateCalculator.GetEndOfTaxYear(dateLegislationValidFor);

            Legislation legislation =
                this.Context.Legislations.Find<Legislation>(
                    new LegislationEntitySpecification().ForTaxYear(taxYear)).FirstOrDefault();
            return legislation;
        }

        public ICollection<UserName> GetUsers()
        {
            return this.Context.UserNames.Read<UserName>();
        }

        public ICollection<UserName> GetUsers(int[] userIds)
        {
            return this.Context.UserNames.Find<UserName>(new UserNameEntitySpecification().WithUserIds(userIds));
        }

        public ICollection<UserName> GetValidUsers(int[] invalidUsers)
        {
            // The opposite of the id-filtered GetUsers overload: it keeps the users whose ids are
            // not in the given array.
            return this.Context.UserNames.Find<UserName>(new UserNameEntitySpecification().WithoutUserIds(invalidUsers));
        }

        public ICollection<AccessRight> GetAccessRights(int[] userIds, AccessRights[] accessRightTypes)
        {
            // The user-id filter and the access-right filter are chained onto one specification
            // before the single Find call.
            return this.Context.AccessRights.Find<AccessRight>(new AccessRightsSpecification().WithUserIds(userIds).WithAccessRights(accessRightTypes));
        }

        /// <summary>
        /// Gets all users who work on the payroll, they do not include Bureau Managers
        /// </summary>
        public ICollection<UserName> GetPayrollUsersOnly()
        {
            return this.Context.UserNames.Find<UserName>(new UserNameEntitySpecification().ExcludeBureauManagerUsers());
        }

        /// <summary>
        /// Gets all users who work on the payroll, they do not include Bureau Managers nor the given Ids
        /// </summary>
        public ICollection<UserName> GetValidPayrollUsers(int[] invalidUsers)
        {
            // Applies the same bureau-manager exclusion as GetPayrollUsersOnly and chains the id
            // exclusion onto the same specification.
            return
                this.Context.UserNames.Find<UserName>(
                    new UserNameEntitySpecification().ExcludeBureauManagerUsers().WithoutUserIds(invalidUsers));
        }
    }
}
