/*
 * Base for rules comparing a process date with each employee's pay reference period around the
 * staging date; callers set the three properties before evaluating.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
    abstract class ProcessDateToStagingPRPRelationshipBase : IRule
    {
        /// <summary>
        /// Returns true; subclasses call it first and then apply their own test.
        /// </summary>
        public virtual bool SatisfiesRule()
        {
            return true;
        }

        public IEnumerable<HillValleyEmployee> Employees { get; set; }
        public DateTime? StagingDate { get; set; }
        public DateTime? ProcessDate { get; set; }
    }
}
