/*
 * Maps a loan type identifier to an Int32 column through its Reference, building a new identifier
 * on every read.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class LoanTypeForeignKeyMapper : SimpleMapper<SDK.DomainServices.LoanTypeIdentifier, System.Int32>
    {
        public override System.Int32 MapToDatabase(SDK.DomainServices.LoanTypeIdentifier domainValue)
		{
            // With no null check, a null identifier raises NullReferenceException.
            return domainValue.Reference;
		}

        public override SDK.DomainServices.LoanTypeIdentifier MapToDomain(System.Int32 domainValue)
		{
            SDK.DomainServices.LoanTypeIdentifier element = new SDK.DomainServices.LoanTypeIdentifier();
            // A value of 3 from the column gives an identifier with Reference 3.
            element.Reference = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int32; }
		}
    }
}
