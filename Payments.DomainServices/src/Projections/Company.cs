/*
 * Wraps a company entity as a view object whose only own data is CurrentProcessDate. Each query
 * method passes its call straight to the ICompanyNavigation behind the base Navigation. Batches,
 * payees, payments, employees and settings are therefore fetched on every call, not held here.
 * Clone and GetHashCode look only at CurrentProcessDate, apart from the State handed on to the
 * copy.
 */
using Payments.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;
using System.Collections.Generic;

namespace Payments.DomainServices.Projections
{
	[Serializable]
	public class Company : BaseProjectedDomainEntity<CompanyIdentifier>
	{
		public Company(IState state)
			: base(state)
		{}

		public ICompanyNavigation Navigation
		{
			get
			{
				// The `as` cast yields null when the base navigation is not an ICompanyNavigation;
				// every delegating method below would then throw NullReferenceException.
				return base.Navigation as ICompanyNavigation;
			}
		}

		public DateTime? CurrentProcessDate { get; set; }

		public override object Clone()
		{
			// The copy shares the same State object and carries over only CurrentProcessDate.
			return new Company(State)
			{
				CurrentProcessDate = CurrentProcessDate
			};
		}

		public override int GetHashCode()
		{
			// Only CurrentProcessDate feeds the hash, so two companies with the same process date,
			// or both with none, hash alike.
			int hash = 37;
			Hash(ref hash, CurrentProcessDate);
			return hash;
		}

		public override Type EntityType
		{
			get
			{
				return typeof(CompanyEntity);
			}
		}

		public ICollection<Batch> Batches()
		{
			return Navigation.Batches();
		}

		public Batch Batch(int id)
		{
			return Navigation.Batch(id);
		}

		public Payee GetPayee(string uuid)
		{
			return Navigation.GetPayee(uuid);
		}

		public ICollection<Payee> GetPayees(List<string> uuids)
		{
			return Navigation.GetPayees(uuids);
		}

		public ICollection<Payee> GetPayees()
		{
			return Navigation.GetPayees();
		}

		public ICollection<Payee> GetPayeesByStatus(List<CreditorStatus> statuses)
		{
			return Navigation.GetPayeesByStatus(statuses);
		}

		public ICollection<Payment> GetPayments()
		{
			return Navigation.GetPayments();
		}

		public ICollection<Payment> GetPayments(List<SDK.DomainServices.Interfaces.TransactionStatus> states)
		{
			return Navigation.GetPayments(states);
		}

		public ICollection<Payment> GetPaymentsWithIssuesToResolve()
		{
			return Navigation.GetPaymentsWithIssuesToResolve();
		}

		public ICollection<Payment> GetPayments(List<string> uuids)
		{
			return Navigation.GetPayments(uuids);
		}

		public Guid? GetAssociatedSipsDatasetId()
		{
			// The dataset id comes from the navigation's AssociatedDatasetIdentifier and may be
			// null.
			return Navigation.AssociatedDatasetIdentifier();
		}

		public ICollection<EmployeePayee> GetEmployees(DateTime updatedOnOrAfter)
		{
			return Navigation.GetEmployees(updatedOnOrAfter);
		}

		public ICollection<EmployeePayee> GetEmployees(int[] references)
		{
			return Navigation.GetEmployees(references);
		}

		public ICollection<EmployeePayee> GetEmployees(string[] ids)
		{
			return Navigation.GetEmployees(ids);
		}

		public ICollection<EmployeePayee> GetEmployees()
		{
			return Navigation.GetEmployees();
		}

		public ICollection<Payee> GetAllPayeesForReconcile()
		{
			return Navigation.GetAllPayeesForReconcile();
		}

		public ICollection<Payee> GetSuggestedPayeesForReconciliation(string firstName, string lastName, List<Tuple<string, string>> bankDetails)
		{
			return Navigation.GetSuggestedPayeesForReconciliation(firstName, lastName, bankDetails);
		}

		public bool GetSynchronisationProblemsDetected()
		{
			// Settings are fetched anew through the navigation on each call; nothing is cached
			// here.
			var settings = Navigation.PaymentsSettings();
			return settings.ResyncSuggested;
		}

		public string GetCompanyIdentifier()
		{
			// This is a separate settings fetch from the one in
			// GetSynchronisationProblemsDetected, so calling both reads the settings twice.
			var settings = Navigation.PaymentsSettings();
			return settings.CompanyIdentifier;
		}

		/// <summary>
		/// Get the payments after the payment due date
		/// </summary>
		/// <returns></returns>
		public ICollection<Payment> GetOverduePayments()
		{
			return Navigation.GetOverduePayments();
		}
	}
}
