using System;
using Payments.DomainServices;
using Payments.DomainServices.Interfaces;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.AppServices
{
	public class PayeeCreationHelper: IPayeeCreationHelper
	{
		private Company _company;
		public PayeeCreationHelper(Company company)
		{
            _company = company;
		}

		/// <summary>
		/// Returns null, and creates nothing, for an employee who is not paid by BACS. Otherwise it
		/// creates the payee, then its bank accounts, then updates the association.
		/// </summary>
		public IPayee CreatePayee(IState state, IPayeeService service, IPayee payeeInfo, string newSagePaymentsPayeeID, string oldSagePaymentsPayeeID, string bankID, bool keepCreditorStatus = false)
		{
			var payee = new Payee(state, payeeInfo.CreditorType, newSagePaymentsPayeeID)
			{
				FirstName = payeeInfo.FirstName,
				LastName = payeeInfo.LastName,
				Address1 = payeeInfo.Address1,
                Address2 = payeeInfo.Address2,
                Address3 = payeeInfo.Address3,
                Address4 = payeeInfo.Address4,
				PostalCode = payeeInfo.PostalCode,
				City = payeeInfo.City,
				Country = payeeInfo.Country,
			};

			// keepCreditorStatus overrides the submitted-for-approval default. With neither set, the status is
			// left as the Payee constructor made it.
			if (keepCreditorStatus)
			{
				payee.CreditorStatus = payeeInfo.CreditorStatus;
			}
			else if (!String.IsNullOrEmpty (newSagePaymentsPayeeID))
			{
				payee.CreditorStatus = CreditorStatus.SubmittedForApproval;
			}

			payee.TagsObject.CompanyGuid = _company.GetCompanyIdentifier();

			var employee = payeeInfo as EmployeePayee;
			if (employee != null)
			{
                //if not a bacs user we don't create a sage payee
				if (employee.PaymentMethod != EmployeePaymentMethod.BACS)
				{
					return null;
				}

				//need this as it will also grab all the bank accts for the employee
				payeeInfo.BankAccounts.AddRange(employee.Navigation.BankAccounts());
			}

			service.CreatePayee(payee);

			foreach (var bankAccountInfo in payeeInfo.BankAccounts)
			{
				var bankAccount = new PayeeBankAccount(state, payee.TypedUID, bankAccountInfo, bankID);
				// bankID is applied only to the first account; the remaining accounts are created
				// with null.
				bankID = null; //only override the first account
				service.CreatePayeeBankAccount(bankAccount);
			}

			var association = payeeInfo as IPayeeAssociation;
			if (association != null)
			{
                // Must be set after service.CreatePayee, because the association takes the UID of
                // the newly created payee.
                association.SagePaymentsPayeeID = payee.TypedUID.UUID;
			}

            service.UpdatePayeeAssociation(payeeInfo, oldSagePaymentsPayeeID);

			return payee;

		}

		/// <summary>
		/// If City is empty, moves the last non-empty line of Address4, then Address3, then
		/// Address2 into City and blanks that line. Address1 is never used.
		/// </summary>
		private void CorrectCityDetails(IPayee payee)
		{
			if (string.IsNullOrEmpty(payee.City))
			{
				if (!string.IsNullOrEmpty (payee.Address4))
				{
					payee.City = payee.Address4;
					payee.Address4 = string.Empty;
					return;
				}
				if (!string.IsNullOrEmpty(payee.Address3))
				{
					payee.City = payee.Address3;
					payee.Address3 = string.Empty;
					return;
				}

				if (!string.IsNullOrEmpty(payee.Address2))
				{
					payee.City = payee.Address2;
					payee.Address2 = string.Empty;
				}

			}

		}

		/// <summary>
		/// Creates or updates sage payment payee.
		/// </summary>
		/// <param name="payee">Could be an employee or vendor.</param>
		/// <param name="newId">Newid to associate with payment payee.</param>
		/// <param name="bankID">bankid</param>
		/// <param name="forceCreate">Forces a create, useful during conversion of employee payee</param>
		/// <returns></returns>
		public void CreateOrUpdatePayee(IState state, IPayeeService service, IPayee payee, string newID, string bankID, bool forceCreate, bool keepCreditorStatus = false)
		{
            CorrectCityDetails(payee);

			string oldID = null;
			var association = payee as IPayeeAssociation;

			if (association != null)
			{
				if (association.HasAssociation())
				{

					oldID = association.SagePaymentsPayeeID;
					var existingPayee = service.GetPayee(new PaymentsCreditorIdentifier { UUID = association.SagePaymentsPayeeID });

					// Updates in place only when no new id is given, the linked payee still exists
					// and no create is forced; every other case falls through to creation.
					if (string.IsNullOrEmpty(newID) && existingPayee != null && !forceCreate)
					{
						service.UpdatePayee(existingPayee, payee);
						return;
					}									
				}
			}

			CreatePayee(state, service, payee, newID, oldID, bankID, keepCreditorStatus);

			// oldID is set only for an existing association. After the re-create, the previous
			// payee is deleted, and any failure there is ignored so it cannot undo the create.
			if (!string.IsNullOrEmpty(oldID))
			{
				// User ID has changed; delete previous sage payment payee.

                try
                {
                    var previousPayee = _company.GetPayee(oldID);
                    if (previousPayee != null)
                    {
                        service.DeletePayee(previousPayee);
                    }
                }
                catch (Exception)
                {
                }
			}

		}

	}
}
