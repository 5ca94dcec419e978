using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices.Interfaces;


namespace Autoenrolment.DomainServices
{
    public abstract class PreConditionBase : IPreCondition
    {
        /// <summary>
        /// Per instance, so the cached employee list and staging date belong to this instance's
        /// company until Reset clears them.
        /// </summary>
        private ICollection<HillValleyEmployee> _employees;
        private DateTime? _stagingDate;

        protected ICollection<IRule> _rules;

        protected PreConditionBase(Company company, IEmployeeService service)
        {
            Company = company;
            Service = service;
        }

        protected Company Company { get; private set; }

        protected IEmployeeService Service { get; private set; }

        public bool PreConditionSatisfied
        {
            // All() over an empty rule set gives true, so a precondition with no rules is always
            // satisfied.
            get { return Rules.All(r => r.SatisfiesRule()); }
        }

        public abstract ICollection<IRule> Rules { get; }

        protected DateTime? ProcessDate
        {
            get { return Company.CurrentProcessDate; }
        }

        protected DateTime? StagingDate
        {
            get
            {
                var postStagingDetail = Company.GetPostStagingDateDetails();

                if (postStagingDetail != null)
                {
                    // A change of staging date drops the caches so employees are reloaded
                    // for the new date.
                    if (_stagingDate != postStagingDetail.TPRStagingDate)
                        Reset();

                    _stagingDate = postStagingDetail.TPRStagingDate;
                }

                return _stagingDate;
            }
        }

        protected ICollection<HillValleyEmployee> Employees
        {
            get
            {
                // Loaded once and cached; with no service the result stays null, and a null from
                // the service becomes an empty list.
                if (_employees == null && Service != null)
                {
                    var values = Service.GetAllEmployeesForHillValley(Company);

                    _employees = values ?? new List<HillValleyEmployee>();
                }

                return _employees;
            }
        }

        /// <summary>
        /// Clears this instance's cached rules and employees.
        /// </summary>
        protected void Reset()
        {
            _rules = null;
            _employees = null;
        }
    }
}
