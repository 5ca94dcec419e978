/*
 * Converts Payments domain entities to API DTOs and back, and converts between the paired status
 * and type enumerations. For entity-to-DTO mapping, the injected generic mapper copies the
 * matching fields first, then the methods overwrite or add the fields it cannot derive: GUIDs
 * parsed from typed identifiers, bank accounts read through navigation, and NI number and
 * reference taken from payee associations. For DTO-to-entity mapping, new Payment objects are
 * built with the injected state and stamped with the company identifier.
 */
using System;

using System.Collections.Generic;
using System.Linq;

using Payments.AppServices.Interfaces;
using Payments.DomainServices;
using Payments.DomainServices.Interfaces;
using Payments.DomainServices.Projections;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.DomainServices;


namespace Payments.AppServices
{
    public class PaymentsServiceDTOMapper : IPaymentsServiceDTOMapper
    {
        private readonly IDTOMapper _dtoMapper;
        /// <summary>
        /// Used only when constructing Payment entities from DTOs.
        /// </summary>
        private readonly SDK.DomainServices.Interfaces.IState _state;
        /// <summary>
        /// Supplies the company identifier written into the tags of every Payment built here.
        /// </summary>
        private readonly Company _company;
        public PaymentsServiceDTOMapper(IDTOMapper dtoMapper, SDK.DomainServices.Interfaces.IState state, Company company)
        {
            _dtoMapper = dtoMapper;
            _state = state;

            _company = company;

        }

        /// <summary>
        /// Generic pass-through to EnumMapper; the MapStatus and MapType overloads go through these
        /// methods.
        /// </summary>
        public List<TY> MapEnum<TX,TY>(List<TX> values)
        {
            return EnumMapper.Map<TX, TY>(values);
        }
		public TY MapEnum<TX, TY>(TX value)
		{
            return EnumMapper.Map<TX, TY>(value);
		}

        /// <summary>
        /// Maps a domainservices employee to a matchable payee dto.
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        public MatchablePayeeDTO MapEmployee(EmployeePayee employee)
        {
            var dto = _dtoMapper.Map<EmployeePayee, MatchablePayeeDTO>(employee);

			// Each bank account found through the employee's navigation is mapped separately and
			// appended to the DTO's list.
			foreach (var account in employee.Navigation.BankAccounts())
			{
                var bankAccountDTO = _dtoMapper.Map<EmployeeBankAccount, BankAccountDTO>(account);
                dto.BankAccounts.Add(bankAccountDTO);
			}

			// handle association for employee
			var association = employee.Navigation.GetEmployeePayeeAssociation(employee.SagePaymentsPayeeID);
			// Reference and NI number are copied only when the association exists and is an
			// IEmployeePayeeAssociation; otherwise the values from the generic mapping remain.
			if (association != null)
			{
				var sap = association as IEmployeePayeeAssociation;
				if (sap != null)
				{
					dto.EmployeeReference = sap.Ref;
					dto.NiNumber = sap.NINumber;
				}
			}


			return dto;       

        }

        /// <summary>
        /// Maps a normal payee to a dto.
        /// </summary>
        /// <param name="payee"></param>
        /// <returns></returns>
        public PayeeDTO MapPayee(Payee payee)
        {
            var dto = _dtoMapper.Map<Payee, PayeeDTO>(payee);

            // The payee's UID must be a PaymentsCreditorIdentifier whose UUID is a string that
            // Guid.Parse accepts; otherwise this line throws.
            dto.UUID = Guid.Parse((payee.UID as PaymentsCreditorIdentifier).UUID);

            foreach (var account in payee.Navigation.BankAccounts())
            {
                var bankAccountDTO = _dtoMapper.Map<PayeeBankAccount, BankAccountDTO>(account);
                bankAccountDTO.UUID = Guid.Parse((account.UID as PaymentsBankAccountIdentifier).UUID);

                dto.BankAccounts.Add(bankAccountDTO);
            }

            // These assignments run after the generic mapping, so they replace whatever it set for
            // these fields.
            dto.Message = payee.Note;
            dto.Status = MapStatus(payee.CreditorStatus);
            dto.PayeeStatus.IsDismissed = payee.IsMessageSuppressed;
            dto.Country = payee.Country;
            dto.CreditorType = MapType(payee.CreditorType);
            dto.Tags = payee.Tags;

            var association = payee.PaymentsAssociation();
            if (association != null)
            {
                var employeeAssociation = association as IEmployeePayeeAssociation;
                if (employeeAssociation != null)
                {
                    dto.EmployeeReference = employeeAssociation.Ref;
                    dto.NiNumber = employeeAssociation.NINumber; 
                }
            }

            return dto;
        }

        public ICollection<Payment> MapPayments(ICollection<PaymentDTO> payments)
        {
            var list = new List<Payment>();

            if (payments != null)
            {
                // A null input gives an empty list. Each payee identifier is built from PayeeUUID
                // in "N" format, so a GUID like 0f8fad5b-d9cb-469f-a165-70867728950e becomes
                // "0f8fad5bd9cb469fa16570867728950e".
                list.AddRange(payments.Select(dto => MapPayment(dto, (PaymentsTransactionIdentifier)IdentificationMapper.IdToEntity((dto.UID)), new PaymentsCreditorIdentifier { UUID = dto.PayeeUUID.ToString("N") })).Cast<Payment>());
            }

            return list;
        }


        public PaymentDTO MapPayment(Payment payment)
        {
            var dto = _dtoMapper.Map<Payment, PaymentDTO>(payment);
            dto.UUID = Guid.Parse((payment.UID as PaymentsTransactionIdentifier).UUID);
            // Both nullable UUIDs must have values, because .Value throws
            // InvalidOperationException on null.
            dto.BankAccountId = payment.CreditorBankAccountUUID.Value;
            dto.PayeeUUID = payment.CreditorUUID.Value;
            var account = payment.GetPayeeBankAccount();
            // The account must not be null, since the account Map overload reads its fields
            // directly.
            Map(ref dto, account);

            // Admin office Payment Require NI Number
            var association = payment.GetAssociatedInfo();
            // Employee associations supply NI number and reference, company associations supply
            // "-" and null, and anything else leaves the DTO unchanged.
            Map(ref dto, association);
            
            dto.PaymentStatus.IsDismissed = payment.IsMessageSuppressed;
            dto.Message = payment.Message;            
            
            return dto;
        }


        /// <summary>
        /// Every payment built from a DTO starts not submitted in pounds with an empty message,
        /// whatever status or currency the DTO carried.
        /// </summary>
        public Payment MapPayment(PaymentDTO dto, PaymentsTransactionIdentifier paymentId, PaymentsCreditorIdentifier payeeId)
        {
            // The bank account GUID is passed in "N" format, which is 32 hex digits with no
            // hyphens.
            return new Payment(_state, paymentId, payeeId, dto.BankAccountId.ToString("N"))
            {
                Amount = dto.Amount,
                Currency = SDK.DomainServices.Interfaces.CurrencyCode.GBP,
                DateToBePaid = dto.DateToBePaid,
                SubmittedDate = dto.SubmittedDate,
                AuthorisedDate = dto.AuthorisedDate,
                CompletedDate = dto.CompletedDate,
                Status = SDK.DomainServices.Interfaces.TransactionStatus.NotSubmittedToSIPS,
                Message = string.Empty,
                TagsObject =
				{
					// Company GUID is necessary for Payments company migration
					CompanyGuid = _company.GetCompanyIdentifier()
				}
            };
        }

        /// <summary>
        /// Builds the same Payment as the overload above, except that the Payment constructor is
        /// called without a transaction identifier.
        /// </summary>
        public Payment MapPayment(PaymentDTO dto, PaymentsCreditorIdentifier payeeId)
        {
            return new Payment(_state, payeeId, dto.BankAccountId.ToString("N"))
            {
                Amount = dto.Amount,
                Currency = SDK.DomainServices.Interfaces.CurrencyCode.GBP,
                DateToBePaid = dto.DateToBePaid,
                SubmittedDate = dto.SubmittedDate,
                AuthorisedDate = dto.AuthorisedDate,
                CompletedDate = dto.CompletedDate,
                Status = SDK.DomainServices.Interfaces.TransactionStatus.NotSubmittedToSIPS,
                Message = string.Empty,
				TagsObject =
				{
					// Company GUID is necessary for Payments company migration
					CompanyGuid = _company.GetCompanyIdentifier()
				},
            };
        }

        public BatchPaymentDTO MapBatch(Batch batch, ICollection<Payment> payments)
        {
            // DateCreated must have a value, or .Value throws.
            var batchPayment = new BatchPaymentDTO
            {
                Reference = batch.BatchReference,
                Id = batch.BatchReferenceId,
                CreatedDate = batch.DateCreated.Value                
            };


            if (payments != null)
            {
                // The method group resolves to the one-argument MapPayment(Payment) overload. When
                // payments is null, Payments keeps whatever value BatchPaymentDTO gives it.
                batchPayment.Payments = payments.Select(this.MapPayment).ToList();
            }

            return batchPayment;
        }

        /// <summary>
        /// These four overloads convert creditor and transaction statuses in both directions
        /// between the SDK enumerations and the unqualified types, and the compiler picks one by
        /// the argument's type.
        /// </summary>
        public CreditorStatus MapStatus(SDK.DomainServices.Interfaces.CreditorStatus status)
        {
            return this.MapEnum<SDK.DomainServices.Interfaces.CreditorStatus, CreditorStatus>(status);
        }

        public SDK.DomainServices.Interfaces.CreditorStatus MapStatus(CreditorStatus status)
        {
            return this.MapEnum<CreditorStatus, SDK.DomainServices.Interfaces.CreditorStatus>(status);
        }

        public SDK.DomainServices.Interfaces.TransactionStatus MapStatus(TransactionStatus status)
        {
            return this.MapEnum<TransactionStatus,SDK.DomainServices.Interfaces.TransactionStatus>(status);
        }
        public TransactionStatus MapStatus(SDK.DomainServices.Interfaces.TransactionStatus status)
        {
            return this.MapEnum<SDK.DomainServices.Interfaces.TransactionStatus, TransactionStatus>(status);
        }


        private void Map(ref PaymentDTO dto, IPayeeAssociation association)
        {
            // The employee check runs first, so an association that is both kinds is mapped as an
            // employee.
            var empAssoc = association as IEmployeePayeeAssociation;
            if (empAssoc != null)
            {
                Map(ref dto, empAssoc);
                return;
            }

            var compAssoc = association as CompanyPayeeAssociation;

            if (compAssoc != null)
            {
                Map(ref dto, compAssoc);
                return;
            }
        }

        private void Map(ref PaymentDTO dto, CompanyPayeeAssociation association)
        {
            // The company case writes a literal "-" NI number and clears the reference, replacing
            // any values the generic mapper copied.
            dto.NINumber = "-";
            dto.EmployeeReference = null;
        }
        private void Map(ref PaymentDTO dto, IEmployeePayeeAssociation association)
        {
            dto.NINumber = association.NINumber;
            dto.EmployeeReference = association.Ref;
        }

        private void Map(ref PaymentDTO dto, PayeeBankAccount accountInfo)
        {
            dto.AccountNumber = accountInfo.AccountNumber;
            // The account priority is converted from the SDK domain enumeration to the API
            // enumeration through EnumMapper.
            dto.AccountPriority = EnumMapper.Map<SDK.DomainServices.Interfaces.BankAccountPriority, SDK.API.Interfaces.Enumerations.BankAccountPriority>(accountInfo.AccountPriority);
            dto.BIC = accountInfo.BIC;
            dto.IBAN = accountInfo.IBAN;
            dto.SortCode = accountInfo.SortCode;
        }


		/// <summary>
		/// Converts the SDK creditor type to the API enumeration; MapPayee uses it.
		/// </summary>
		public CreditorType MapType(SDK.DomainServices.Interfaces.CreditorType type)
		{
            return this.MapEnum<SDK.DomainServices.Interfaces.CreditorType, SDK.API.Interfaces.Enumerations.CreditorType>(type);
		}
	}
}
