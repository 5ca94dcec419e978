/*
 * A serializable snapshot of an employee from the online service: identity, department, cost
 * centre, employment dates, contact details and a nullable wage-verification opt-in.
 */
using System;

namespace QuaviTia.Payroll.WageVerification.Domain
{
	[Serializable]
	public class ServiceEmployeeDetails
	{
		public string Id { get; set; }

		public string Firstname { get; set; }

		public string Surname { get; set; }

		public string RtiPayrollId { get; set; }

		public string Reference { get; set; }

		public string NiNumber { get; set; }
		/// <summary>
		/// Always reads as null and discards any value set, so it never carries an address through
		/// serialization or mapping.
		/// </summary>
		public string Email { get { return null; } set { } }

		public bool? Director { get; set; }

		public string DeptRef { get; set; }

		public string DeptName { get; set; }

		public string CostCentreRef { get; set; }

		public string CostCentreName { get; set; }

		public DateTime? EmploymentStartDate { get; set; }

		public DateTime? EmploymentEndDate { get; set; }

		public string WorksNumber { get; set; }
		public DateTime? DateOfBirth { get; set; }
		public string Telephone { get; set; }
		public string Country { get; set; }
		public bool? WvOptIn { get; set; }
		public string Postcode { get; set; }
		public string PayFrequency { get; set; }
	}
}
