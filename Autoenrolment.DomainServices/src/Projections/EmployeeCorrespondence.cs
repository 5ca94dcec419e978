using System;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
	/// <summary>
	/// This dual entity/calculated projection is available as "EmployeeCorrespondence" in the Domain Layer. It is used by the "AEAdminOrAdvisor" role to receive info about which correspondences needs to be sent for all employees (due date, employee name, Correspondence format)and then to update records after this correspondence has occured so that this is not repeated or alerted again.
	/// </summary>
	public class EmployeeCorrespondence : BaseProjectedDomainEntity<EmployeeAEInformationGivenIdentifier>
	{
		/// <summary>
		/// This projection is filled partly from the stored record and partly by GetAdditionalInfo.
		/// </summary>
		public EmployeeCorrespondence(IState state) : base(state) { }

		public override Type EntityType => typeof(EmployeeAEInformationGivenEntity);

		//From Employee
		public String EmployeeName { get; set; }
		public String NINumber { get; set; }

		//Calculated based on employee
		public String GroupName { get; set; }

		//Calculated or from AI
		public CorrespondenceFormat? Format { get; set; }
		public AEInformationGiven InformationType { get; set; }
		public DateTime DateDue { get; set; }
		public DateTime? DateGiven { get; set; }
		public DateTime? SchemeStartDate { get; set; }
		/// <summary>
		/// Identifier of the sender; SentByEmployeeName holds the display name separately.
		/// </summary>
		public IIdentifier SentBy { get; set; }
		public String SentByEmployeeName { get; set; }
		public Int32 EmpReference { get; set; }

		public override Object Clone()
		{
			return null;
		}

		public override Int32 GetHashCode()
		{
			return 37;
		}

		/// <summary>
		/// Fills the name, NI number, a default format and a group label from the employee.
		/// Navigation is only read here, never written.
		/// </summary>
		public void GetAdditionalInfo(IEmployee employee, GroupEmployeeOption groupEmployeesBy)
		{
			EmployeeName = $"{employee.Forename} {employee.Surname}";

			// An existing format is kept. Otherwise email is chosen only when email is set up and
			// a work address exists; anything else falls back to letter.
			Format = Format ?? (employee.EmailSetup && employee.WorkEmail != null ? CorrespondenceFormat.Email : CorrespondenceFormat.Letter);
			NINumber = employee.NINumber;

			// For other grouping options, or when the link is missing, GroupName keeps its
			// previous value.
			switch (groupEmployeesBy)
			{
				case GroupEmployeeOption.CostCentre:
					CostCentre costCentre = employee.Navigation.CostCentre();
					if (costCentre != null)
						GroupName = costCentre.Name;
					break;
				case GroupEmployeeOption.Department:
					Department department = employee.Navigation.Department();
					if (department != null)
					    GroupName = department.DepartmentName;
					break;
			}

		}
	}
}
