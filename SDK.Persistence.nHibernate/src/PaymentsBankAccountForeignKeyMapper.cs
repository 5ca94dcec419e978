/*
 * Maps a payments bank account identifier to a string column, writing its UUID unchanged and
 * wrapping the string read back in a new identifier.
 */
using System;
using System.Text;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class PaymentsBankAccountForeignKeyMapper : SimpleMapper<SDK.DomainServices.PaymentsBankAccountIdentifier, System.String>
    {
        public override System.String MapToDatabase(SDK.DomainServices.PaymentsBankAccountIdentifier domainValue)
		{
            return domainValue.UUID;
		}

        public override SDK.DomainServices.PaymentsBankAccountIdentifier MapToDomain(System.String domainValue)
		{
            SDK.DomainServices.PaymentsBankAccountIdentifier element = new SDK.DomainServices.PaymentsBankAccountIdentifier();
            // The string is assigned as read, with no trimming, parsing or length check.
            element.UUID = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            // Declares a string column of length 32 for the UUID.
            get { return NHibernate.SqlTypes.SqlTypeFactory.GetString(32); }
		}
    }
}
