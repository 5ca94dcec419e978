/*
 * Keeps, per user, which employees are picked for a report and the ad hoc rows that go with them.
 * All four methods take the user from the current state's token, never from an argument, so a
 * caller cannot name another user. New selections and rows are queued on the state's unit of work.
 * Clearing goes through the company's navigation to its data proxy.
 */
#region "Namespaces"
using System.Collections.Generic;

using Reporting.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
#endregion

namespace Reporting.DomainServices
{
    public class ReportingService : BaseDomainService
    {
        public void ClearSelectedEmployees(Company company)
        {
			var userId = this.State.Token.UserId;
            company.Navigation.ClearEmployeeReportSelections(userId);
        }

        /// <summary>
        /// Duplicates within one call are skipped by tracking the references already handled. For
        /// example, (5, 7, 5) queues two selections, keyed (5, user) and (7, user). References
        /// stored by earlier calls are not checked here, and an empty call queues nothing.
        /// </summary>
        public void SelectEmployees(params int[] employeeReferences)
        {
			ICollection<int> processedEmployees = new System.Collections.ObjectModel.Collection<int>();
			var userId = this.State.Token.UserId;
            foreach (var employeeReference in employeeReferences)
            {
				if (processedEmployees.Contains(employeeReference) == false)
				{
					processedEmployees.Add(employeeReference);
					var selection = new EmployeeSelection(this.State)
											{
												UID = new EmployeeReportSelectionIdentifier
														{
															Reference = employeeReference,
															UserID = userId
														}
											};
					this.State.UnitOfWork.Add(selection);
				}
			}
        }

        /// <summary>
        /// Any UserID already on a row is overwritten with the current user's id before the row is
        /// queued. This is the value AdhocReportEntitySpecification.WithUserReference later matches
        /// on.
        /// </summary>
        public void AddAdditionalInfo(ICollection<AdhocReport> reportData)
        {
			var userId = this.State.Token.UserId;
            foreach (var data in reportData)
            {
				data.UserID = userId;
                this.State.UnitOfWork.Add(data);
            }
        }

        public void ClearAdditionalInfo(Company company)
        {
			var userId = this.State.Token.UserId;
            company.Navigation.ClearAdhocReports(userId);
        }
    }
}
