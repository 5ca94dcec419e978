/*
 * Builds a LINQ expression tree that turns each IEmployee into an EmployeeAssessment tied to a
 * given state. Identity, personal, pay, work-date and address details are copied straight from the
 * employee. Group, the auto-enrolment type and status, the pension scheme and all pension amounts
 * start at fixed defaults: an empty string, Unknown, null, zero, false or NoChange. Because the
 * result is an Expression rather than a compiled delegate, a LINQ query can use it as a Select
 * projection, and the tree can also be compiled and run in memory.
 */
using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
	public class EmployeeAssessmentMapping
	{
		/// <summary>
		/// The same state instance is captured in the tree and passed to every EmployeeAssessment
		/// it creates. PayFrequency() and TypedUID.Reference are evaluated per employee only when
		/// the projection runs, not when this method is called.
		/// </summary>
		public static Expression<Func<IEmployee, EmployeeAssessment>> ToProjection(IState state)
			=>
				// domain objects used in the query must be specified in a single line one by one
				employee => new EmployeeAssessment(state)
				{
					Navigation = employee.Navigation,
					UID = employee.UID,
					Surname = employee.Surname,
					Forename = employee.Forename,
					Title = employee.Title,
					Initials = employee.Initials,
					Gender = employee.Gender,
					NICategory = employee.NICategory,
					TaxCode = employee.TaxCode,
					NINumber = employee.NINumber,
					Group = string.Empty,
					WorksNumber = employee.WorksNumber,
					PayrollId = employee.PayrollId,
					PaymentPeriod = employee.PaymentPeriod,
					PayFrequency = employee.PayFrequency(),
					DateOfBirth = employee.DateOfBirth,
					Reference = employee.TypedUID.Reference,
					Department = employee.Department,
					CostCentre = employee.CostCentre,
					AEType = JobHolderStatus.Unknown,
					AEStatus = AutoEnrolmentStatus.Unknown,
					PensionScheme = null,
					PensionEmployeeContribution = 0.0,
					PensionEmployerContribution = 0.0,
					PensionEmployeeContributionType = PensionContributionType.Unknown,
					PensionEmployerContributionType = PensionContributionType.Unknown,
					PensionEmployeeAmount = 0.0,
					PensionEmployerAmount = 0.0,
					MaximumRefund = 0.0,
					Refund = 0.0,
					Deferred = 0.0,
					PensionTotal = 0.0,
					ChangedThisPeriod = ChangeReason.NoChange,
					Alerts = false,
					NonUKWorker = employee.NonUKWorker,
					EmployeeDisable = EmployeeDisableReason.DisabledNotByMember,
					LastProcessedDate = employee.LastProcessedDate,
					WorkStartDate = employee.WorkStartDate,
					WorkEndDate = employee.WorkEndDate,
					PayStatus = employee.PayStatus,
					PersonalEmail = employee.PersonalEmail,
					AddressLine1 = employee.AddressLine1,
					AddressLine2 = employee.AddressLine2,
					AddressLine3 = employee.AddressLine3,
					AddressLine4 = employee.AddressLine4,
					AddressLine5 = employee.AddressLine5,
					PostCode = employee.PostCode,
					EmailSetup = employee.EmailSetup,
					WorkEmail = employee.WorkEmail,
					EnrolmentExclusionReason = employee.EnrolmentExclusionReason,
				};
	}
}
