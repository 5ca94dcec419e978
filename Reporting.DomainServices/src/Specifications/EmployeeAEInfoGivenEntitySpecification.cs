/*
 * Builds a filter over stored notice entities by one notice id, a set of ids, an information type
 * or a set of employee references. Each method adds its condition through AndExpression with a
 * name and the argument, and returns the same instance, so chained calls build one combined
 * condition.
 */
using System;
using System.Linq.Expressions;

using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Linq;

namespace Reporting.DomainServices.Specifications
{
    public class EmployeeAEInfoGivenEntitySpecification : CompositeSpecification<EmployeeAEInformationGivenEntity>
    {
        /// <summary>
        /// The id is read into a local first, so the condition captures a plain int fixed at this
        /// call. A null identifier fails here rather than when the filter runs.
        /// </summary>
        public EmployeeAEInfoGivenEntitySpecification WithNoticeReference(EmployeeAEInformationGivenIdentifier noticeUid)
        {
            int targetID = noticeUid.ID;
            this.AndExpression((arg) => targetID == ((EmployeeAEInformationGivenIdentifier)arg.UID).ID, "WithNoticeReference", noticeUid);
            return this;
        }

        /// <summary>
        /// The array is captured, not copied, so changing it before the filter runs changes which
        /// ids match. An empty array matches nothing.
        /// </summary>
        public EmployeeAEInfoGivenEntitySpecification WithNoticeReference(int[] notices)
        {
            this.AndExpression((arg) => notices.Contains(((EmployeeAEInformationGivenIdentifier)arg.UID).ID), "WithNoticeReference", notices);
            return this;
        }

        public EmployeeAEInfoGivenEntitySpecification WithInformationType(AEInformationGiven informationType)
        {
            this.AndExpression((arg) => arg.InformationType == informationType, "WithInformationType", informationType);
            return this;
        }

        /// <summary>
        /// Compares against the identifier's Reference rather than its ID, so this selects notices
        /// by employee instead of by notice.
        /// </summary>
        public EmployeeAEInfoGivenEntitySpecification WithEmployeeReferences(int[] employees)
        {
            this.AndExpression((arg) => employees.Contains(((EmployeeAEInformationGivenIdentifier)arg.UID).Reference), "WithEmployeeReferences", employees);
            return this;
        }
    }
}
