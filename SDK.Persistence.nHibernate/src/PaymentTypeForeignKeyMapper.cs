/*
 * Stores a payment type identifier as an Int32 column holding its PaymentReference, and rebuilds
 * the identifier from that integer on read.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class PaymentTypeForeignKeyMapper : SimpleMapper<SDK.DomainServices.PaymentTypeIdentifier, System.Int32>
    {
        public override System.Int32 MapToDatabase(SDK.DomainServices.PaymentTypeIdentifier domainValue)
		{
            // Only PaymentReference is written, so the column carries nothing else from the
            // identifier.
            return domainValue.PaymentReference;
		}

        public override SDK.DomainServices.PaymentTypeIdentifier MapToDomain(System.Int32 domainValue)
		{
            SDK.DomainServices.PaymentTypeIdentifier element = new SDK.DomainServices.PaymentTypeIdentifier();
            // A column value of 12 gives a new identifier whose PaymentReference is 12.
            element.PaymentReference = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int32; }
		}
    }
}
