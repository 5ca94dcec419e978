/*
 * Presents the company as a payee of type CollectorOfTaxes, backed by the company entity, and also
 * serves as the company's payee association. Whether an association exists and which UUID it has
 * both come from the stored payee ID string. Loading bank accounts does nothing for this payee.
 */
using System;
using Payments.DomainServices.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Projections
{
    public class CompanyPayee : PayeeBase<CompanyIdentifier>, IPayeeAssociation
    {
        public static readonly string HMRCForename = "HMRC";
        public static readonly string HMRCSurname = "-";

        public CompanyPayee(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(CompanyEntity); }
        }

        public override CreditorType CreditorType { get { return CreditorType.CollectorOfTaxes; } }

        public bool HasAssociation()
        {
            return !string.IsNullOrEmpty(SagePaymentsPayeeID);
        }

        public override object Clone()
        {
            return new CompanyPayee(State)
                {
                    FirstName = FirstName,
                    LastName = LastName,
                    Address1 = Address1,
                    Address2 = Address2,
                    Address3 = Address3,
                    Address4 = Address4,
                    PostalCode = PostalCode,
                    City = City,
                    Country = Country
                };
        }

        public override void LoadBankAccounts()
        { }

        /// <summary>
        /// Returns null unless the payee ID is exactly 32 hex digits with no hyphens (format N).
        /// TryParseExact returns false for a null ID as well, so no exception escapes.
        /// </summary>
        public override Guid? GetUUID()
        {
            Guid parsedResult;
            return Guid.TryParseExact(SagePaymentsPayeeID, "N", out parsedResult) == false ? (Guid?)null : parsedResult;
        }

    }   
}
