/*
 * Filters EmployerAENoticeReceivedEntity rows on their own Reference and NoticeType fields. Rows
 * can be selected by a single employee, a list of employees or a notice type, and each method adds
 * one predicate and returns the same instance so calls can chain.
 */
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;


namespace Autoenrolment.DomainServices.Specifications
{
    public class EmployerAENoticeEntitySpecification : CompositeSpecification<EmployerAENoticeReceivedEntity>
    {
        public EmployerAENoticeEntitySpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
        {
            AndExpression(m => m.Reference == employeeUid.Reference, nameof(WithEmployeeReference), employeeUid);
            return this;
        }
        public EmployerAENoticeEntitySpecification WithEmployeeReferences(List<int> employeeReferences)
        {
            // An empty list matches nothing.
            AndExpression(arg => employeeReferences.Contains(arg.Reference), nameof(WithEmployeeReferences), employeeReferences);
            return this;
        }

        public EmployerAENoticeEntitySpecification WithNoticeType(AENoticeType noticeType)
        {
            // Notice types are compared by their numeric enum value.
            AndExpression(m => (int)m.NoticeType == (int)noticeType, nameof(WithNoticeType), noticeType);
            return this;
        }
    }
}
