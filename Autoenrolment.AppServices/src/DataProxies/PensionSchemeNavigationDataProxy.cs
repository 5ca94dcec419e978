using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.Specifications;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace Autoenrolment.AppServices.DataProxies
{
    /// <summary>
    ///     Data proxy for navigation properties of the PensionScheme entity
    /// </summary>
    public class PensionSchemeNavigationDataProxy : BaseDataProxy, IPensionSchemeNavigationDataProxy
    {
        /// <summary>
        ///     Create an instance of <see cref="PensionSchemeNavigationDataProxy"/>
        /// </summary>
        public PensionSchemeNavigationDataProxy(ICommonContext context) : base(context){ }

        /// <summary>
        ///     Get the current collection of active employee auto-enrolments for the specified pensions scheme
        /// </summary>
        public ICollection<EmployeeAE> GetEmployeeAutoEnrolments(PensionSchemeIdentifier schemeUid)
        {
            // Filters on scheme only; any narrowing to active enrolments has to come from the
            // specification, since this call adds nothing.
            return Context.EmployeeAutoEnrolments.Find<EmployeeAE>(new EmployeeAutoEnrolmentEntitySpecification().WithPensionScheme(schemeUid));
        }
        
        /// <summary>
        ///     Get the pension histories for the specified scheme and period
        /// </summary>
        public ICollection<PensionHistory> GetPensionHistories(PensionSchemeIdentifier schemeUid, DateTime periodStart, DateTime periodEnd)
        {
            // AfterProcessDate and BeforeProcessDate set the period bounds; whether the start and
            // end dates themselves are included depends on those specification methods.
            return Context.PensionHistories.Find<PensionHistory>(new PensionHistoryEntitySpecification()
                .WithSchemeReference(schemeUid)
                .AfterProcessDate(periodStart)
                .BeforeProcessDate(periodEnd)
                );
        }

        /// <summary>
        ///  Get the pension histories for the specified scheme and employee and period
        /// </summary>
        public ICollection<PensionHistory> GetPensionHistories(PensionSchemeIdentifier schemeUid, int employeeRef, DateTime periodStart, DateTime periodEnd)
        {
            // Same period filter as the scheme-wide overload, further narrowed to one employee, so
            // both overloads must keep their date bounds in step.
            return Context.PensionHistories.Find<PensionHistory>(new PensionHistoryEntitySpecification()
                .WithSchemeReference(schemeUid)
                .WithEmployeeReference(employeeRef)
                .AfterProcessDate(periodStart)
                .BeforeProcessDate(periodEnd)
                );
        }

        /// <summary>
        ///     Get all active auto-enrolment overrides
        /// </summary>
        public ICollection<AutoEnrolmentSettingsOverride> GetAeOverrides()
        {
            // Read takes no specification, so every override row is returned, not only those for a
            // given scheme.
            return Context.AutoEnrolmentSettingOverride.Read<AutoEnrolmentSettingsOverride>();
        }


        /// <summary>
        ///     Gets the collection of employee pensions for the specified scheme
        /// </summary>
        public ICollection<EmployeePension> GetEmployeePensions(PensionSchemeIdentifier schemeUid)
        {
            // Returns pensions for every employee on the scheme, with no date or status filter
            // applied.
            return Context.EmployeePensions.Find<EmployeePension>(new EmployeePensionEntitySpecification().WithPensionScheme(schemeUid));
        }
    }
}
