#region

using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    ///     The interface defining the payee to be matched against an existing employee. This is not a Payee but a thin
    ///     versions of one containing just the required details for matching a payee to an employee.
    /// </summary>
    public class MatchablePayeeDTO : IDTO
    {
        /// <summary>
        /// Backing field for NiNumber; it keeps the stored value even while the getter masks it for
        /// non-employee creditors.
        /// </summary>
        private string _niNumber;

        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        public IClientIdentifier UID { get; set; }

        public MatchablePayeeDTO()
        {
            // Starts with an empty list so callers can add accounts without a null check; a setter
            // can still replace it with null.
            BankAccounts = new List<BankAccountDTO>();
        }

        /// <summary>
        ///     The type of creditor
        /// </summary>
        public CreditorType CreditorType { get; set; }

        /// <summary>
        ///     The full name of the payee
        /// </summary>
        public string Name => FirstName + " " + LastName;

        /// <summary>
        ///     The first name of the payee
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        ///     The last name of the payee
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        ///     The employee reference number
        /// </summary>
        public int? EmployeeReference { get; set; }

        /// <summary>
        ///     The National Insurance number
        /// </summary>
        public string NiNumber
        {
            // Any creditor that is not an Employee reports "-" whatever was stored, so matching on
            // NI number only distinguishes employees. Changing CreditorType back to Employee shows
            // the stored value again.
            get => CreditorType != CreditorType.Employee ? "-" : _niNumber;
            set => _niNumber = value;
        }

        /// <summary>
        ///     The collection of bank accounts associated to a payee.
        /// </summary>
        public ICollection<BankAccountDTO> BankAccounts { get; set; }

        /// <summary>
        /// Score produced by employee matching; only entries with a score above zero are meant to
        /// be returned as suggestions.
        /// </summary>
        public decimal MatchPercentage { get; set; }
    }
}
