/*
 * Gathers company registration details: name, payeReference, account number, payroll serial
 * number, telephone, employerId, an additionalParameters string and suppressEmails. Unlike most
 * DTOs here, its members are named in lower camel case.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
	public class RegisterCompanyDto : IDTO
	{
		#region Fields
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; } = null;
		public ICollection<IPropertyValidator> Validators { get; set; }

		public string companyName { get; set; }
		public string payeReference { get; set; }
		public string accountNumber { get; set; }
		public string payrollSerialNumber { get; set; }
		public string telephone { get; set; }
		public string employerId { get; set; }
		public string additionalParameters { get; set; }
		public bool suppressEmails { get; set; }
		#endregion
	}
}
