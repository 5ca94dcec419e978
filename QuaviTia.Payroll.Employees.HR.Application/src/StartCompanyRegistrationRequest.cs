/*
 * Request to start a company's registration, with account info, an authentication token, the
 * company id, contact name and email, the payroll version, an email-suppression flag and a
 * progress reporter.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class StartCompanyRegistrationRequest : IRequest<StartCompanyRegistrationResponse>
	{
		public StartCompanyRegistrationRequest(bool suppressEmails, IAccountInfo accountInfo, string authenticationToken, string companyId, string email, string firstName, string lastName, string payrollVersion, IProgress<(double progress, double total, string description)> progress)
		{
			SuppressEmails = suppressEmails;
			AuthenticationToken = authenticationToken;
			CompanyId = companyId;
			AccountInfo = accountInfo;
			Email = email;
			FirstName = firstName;
			LastName = lastName;
			PayrollVersion = payrollVersion;
			Progress = progress;
		}

		public bool SuppressEmails { get; }

		public string AuthenticationToken { get; }
		
		public string CompanyId { get; }

		public IAccountInfo AccountInfo { get; }

		public string Email { get; }

		public string FirstName { get; }

		public string LastName { get; }

		public string PayrollVersion { get; }

		/// <summary>
		/// Each progress report is a tuple of progress, total and description, so a caller can show
		/// how far along a step is next to its label; the reporter is stored as given.
		/// </summary>
		public IProgress<(double progress, double total, string description)> Progress { get; }
	}
}
