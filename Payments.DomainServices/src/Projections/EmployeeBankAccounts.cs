/*
 * Holds a list of an employee's bank accounts as a projection of the employee entity. Cloning
 * gives a new holder whose list is filled with a clone of each account.
 */
using Payments.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Payments.DomainServices.Projections
{
	/// <summary>
	/// View model of an employee's bank accounts
	/// </summary>
	[Serializable]
	public class EmployeeBankAccounts : BaseProjectedDomainEntity<EmployeeBankAccountIdentifier>
	{
		public EmployeeBankAccounts(IState state)
			: base(state)
		{
			// The list starts empty so Clone can AddRange into it without a null check.
			BankAccounts = new List<EmployeeBankAccount>();
		}

		public override Type EntityType
		{
			get
			{
				return typeof(EmployeeEntity);
			}
		}

		public override object Clone()
		{
			EmployeeBankAccounts bankAccounts = new EmployeeBankAccounts(State);
			// Each account is cloned and cast back, so the copy shares no account objects with the
			// original. A null BankAccounts, which the public setter allows, makes this throw.
			bankAccounts.BankAccounts.AddRange(BankAccounts.Select(b => (EmployeeBankAccount)b.Clone()));
			return bankAccounts;
		}

		public List<EmployeeBankAccount> BankAccounts { get; set; }
	}
}
