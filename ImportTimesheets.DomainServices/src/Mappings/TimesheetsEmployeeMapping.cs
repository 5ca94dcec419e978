/*
 * Converts employee entities into TimesheetsEmployee projections and back. Reading flattens the
 * optional Contact and EPayslip child objects into PersonalEmail, UseOnlineReports and
 * EmailAddress. When a child object is missing, it substitutes null or false. Writing copies the
 * editable fields back and passes each child object through Initialise before use. UID and Parent
 * are never written back.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices.Projections;

namespace ImportTimesheets.DomainServices.Mappings
{
	#region TimesheetsEmployeeMapping
	public class TimesheetsEmployeeMapping : BaseProjectionMapping<EmployeeEntity, TimesheetsEmployee>
	{

		/// <summary>
		/// Converts a Domain Entity to a Projected Entity
		/// </summary>
		/// <param name="state"></param>
		/// <returns></returns>
		public override Expression<Func<EmployeeEntity, TimesheetsEmployee>> ToProjection(IState state)
		{
			// The conditionals keep the expression from dereferencing a null Contact or EPayslip.
			// For example, an employee with no EPayslip projects UseOnlineReports as false and
			// EmailAddress as null.
			return domainEntity => new TimesheetsEmployee(state)
			{
				UID = domainEntity.UID,
				Parent = domainEntity.Parent,
				Surname = domainEntity.Surname,
				Forename = domainEntity.Forename,
				Title = domainEntity.Title,
				Initials = domainEntity.Initials,
				WorksNumber = domainEntity.WorksNumber,
				PayrollId = domainEntity.PayrollID,
				PaymentPeriod = domainEntity.PaymentPeriod,
				Department = domainEntity.Department,
				CostCentre = domainEntity.CostCentre,
				LastProcessedDate = domainEntity.LastProcessedDate,
				WorkStartDate = domainEntity.WorkStartDate,
				WorkEndDate = domainEntity.WorkEndDate,
				PayStatus = domainEntity.PayStatus,

				PersonalEmail = domainEntity.Contact != null ? domainEntity.Contact.Email : null,


				// DocumentHosting settings
				UseOnlineReports = domainEntity.EPayslip != null ? domainEntity.EPayslip.UseElectronicPayslip : false,
				EmailAddress = domainEntity.EPayslip != null ? domainEntity.EPayslip.DeliveryEmailAddress : null,

				// Identification
				EmployeeUUID = domainEntity.EmployeeUUID

			};
		}

		/// <summary>
		/// Converts a Projected Entity populated by the user to a Domain Entity
		/// </summary>
		/// <param name="projectedEntity"></param>
		/// <param name="domainEntity"></param>
		public override void FromProjection(TimesheetsEmployee projectedEntity, ref EmployeeEntity domainEntity)
		{
			// Copies the scalar fields one to one. The projection's PayrollId lands on the
			// entity's PayrollID.
			domainEntity.Surname = projectedEntity.Surname;
			domainEntity.Forename = projectedEntity.Forename;
			domainEntity.Title = projectedEntity.Title;
			domainEntity.Initials = projectedEntity.Initials;
			domainEntity.WorksNumber = projectedEntity.WorksNumber;
			domainEntity.PayrollID = projectedEntity.PayrollId;
			domainEntity.PaymentPeriod = projectedEntity.PaymentPeriod;
			domainEntity.Department = projectedEntity.Department;
			domainEntity.CostCentre = projectedEntity.CostCentre;
			domainEntity.LastProcessedDate = projectedEntity.LastProcessedDate;
			domainEntity.WorkStartDate = projectedEntity.WorkStartDate;
			domainEntity.WorkEndDate = projectedEntity.WorkEndDate;
			domainEntity.PayStatus = projectedEntity.PayStatus;

			// Contact is replaced by the result of Initialise on the current Contact before Email
			// is set on it. The same order is kept for EPayslip below. Address and SalaryDetails
			// also go through Initialise, though no projected value is written into them.
			domainEntity.Contact = Initialise<ContactDetailsEntity>(domainEntity.Contact);
			domainEntity.Contact.Email = projectedEntity.PersonalEmail;

			// Populate the optional Address if not already populated
			domainEntity.Address = Initialise<AddressEntity>(domainEntity.Address);

			// DocumentHosting settings
			domainEntity.EPayslip = Initialise<ElectronicPayslipEntity>(domainEntity.EPayslip);
			// This reverses the read path. An employee read with no EPayslip comes back as false
			// and null, and those values are then assigned onto whatever Initialise returned.
			domainEntity.EPayslip.UseElectronicPayslip = projectedEntity.UseOnlineReports;
			domainEntity.EPayslip.DeliveryEmailAddress = projectedEntity.EmailAddress;

			// Salary Details
			domainEntity.SalaryDetails = Initialise<SalaryEntity>(domainEntity.SalaryDetails);

			// Identification
			domainEntity.EmployeeUUID = projectedEntity.EmployeeUUID;

		}
	}
	#endregion
}
