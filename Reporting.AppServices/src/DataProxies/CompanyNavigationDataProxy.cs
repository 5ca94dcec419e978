/*
 * Reads and deletes one user's employee report selections and ad hoc report entries, reads
 * EmployeeAEInformationGiven rows for a set of notice ids, and finds pension records for one
 * notice. Each method builds a new entity specification and hands it to the matching set on the
 * Context held by BaseDataProxy. Find returns the matching rows as the named type, and Delete
 * removes them.
 */
namespace Reporting.AppServices.DataProxies
{
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    using System.Collections.Generic;
    using Reporting.DomainServices.DataProxies;
    using SDK.DomainServices.Projections;
    using Reporting.DomainServices.Projections;
    using Reporting.DomainServices.Specifications;

    public class CompanyNavigationDataProxy : BaseDataProxy, ICompanyNavigationDataProxy
    {
        public CompanyNavigationDataProxy( ICommonContext context ) : base( context )
        {
        }

        public ICollection<EmployeeSelection> EmployeeReportSelections( int userId )
        {
            var specification = new EmployeeReportSelectionEntitySpecification().WithUserReference( userId );
            return Context.EmployeeReportSelections.Find<EmployeeSelection>( specification );
        }

        public void ClearEmployeeReportSelections( int userId )
        {
            var specification = new EmployeeReportSelectionEntitySpecification().WithUserReference( userId );
            // Removes every selection row for the user and returns no count, so a caller can't
            // tell whether anything was deleted.
            Context.EmployeeReportSelections.Delete( specification );
        }

        public void ClearAdhocReports( int userId )
        {
            var specification = new AdhocReportEntitySpecification().WithUserReference( userId );
            Context.AdhocEntries.Delete( specification );
        }

        public ICollection<AdhocReport> AdhocReports( int userId )
        {
            var specification = new AdhocReportEntitySpecification().WithUserReference( userId );
            return Context.AdhocEntries.Find<AdhocReport>( specification );
        }

        public ICollection<EmployeeAEInformationGiven> EmployeeAEInformationGiven( int[] noticeIds )
        {
            // All ids go into one specification, so a single Find covers every notice in the
            // array.
            var specification = new EmployeeAEInfoGivenEntitySpecification().WithNoticeReference( noticeIds );
            return Context.EmployeeNoticeGiven.Find<EmployeeAEInformationGiven>( specification );
        }

        public ICollection<EmployeePension> EmployeePension( EmployeeAEInformationGiven notice )
        {
            // The employee reference and the scheme both come from the notice passed in, and the
            // left-scheme filter is given null.
            var specification = new EmployeePensionEntitySpecification()
                .WithEmployeeReference( notice.TypedUID.Reference )
                .WithPensionScheme( notice.SchemeUsed.Value )
                .WithLeftScheme( null );
            return Context.EmployeePension.Find<EmployeePension>( specification );
        }
    }
}
