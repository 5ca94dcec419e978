/*
 * Applies the same four conditions as EmployeeAEInfoGivenEntitySpecification, but over the
 * EmployeeAEInformationGiven projection instead of the stored entity. Each method adds its
 * condition through AndExpression and returns the same instance for chaining.
 */
using System;
using System.Linq.Expressions;

using Reporting.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Linq;

namespace Reporting.DomainServices.Specifications
{
    public class EmployeeAEInfoGivenSpecification : CompositeSpecification<EmployeeAEInformationGiven>
    {
        /// <summary>
        /// Copying the ID into targetID binds the condition to the value at this call, not to the
        /// identifier object.
        /// </summary>
        public EmployeeAEInfoGivenSpecification WithNoticeReference(EmployeeAEInformationGivenIdentifier noticeUid)
        {
            int targetID = noticeUid.ID;
            this.AndExpression((arg) => targetID == ((EmployeeAEInformationGivenIdentifier)arg.UID).ID, "WithNoticeReference", noticeUid);
            return this;
        }

        /// <summary>
        /// Enumerable.Contains over the captured array, tested against each notice identifier's ID;
        /// an empty array lets no notice through.
        /// </summary>
        public EmployeeAEInfoGivenSpecification WithNoticeReference(int[] notices)
        {
            this.AndExpression((arg) => notices.Contains(((EmployeeAEInformationGivenIdentifier)arg.UID).ID), "WithNoticeReference", notices);
            return this;
        }

        public EmployeeAEInfoGivenSpecification WithInformationType(AEInformationGiven informationType)
        {
            this.AndExpression((arg) => arg.InformationType == informationType, "WithInformationType", informationType);
            return this;
        }

        /// <summary>
        /// Matches on the identifier's Reference, so all of an employee's notices pass unless
        /// WithInformationType is chained as well.
        /// </summary>
        public EmployeeAEInfoGivenSpecification WithEmployeeReferences(int[] employees)
        {
            this.AndExpression((arg) => employees.Contains(((EmployeeAEInformationGivenIdentifier)arg.UID).Reference), "WithEmployeeReferences", employees);
            return this;
        }
    }
}
