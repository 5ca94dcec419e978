/*
 * Stores a deduction type identifier in an Int32 column, the integer being its DednReference.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class DeductionTypeForeignKeyMapper : SimpleMapper<SDK.DomainServices.DeductionTypeIdentifier, System.Int32>
    {
        public override System.Int32 MapToDatabase(SDK.DomainServices.DeductionTypeIdentifier domainValue)
		{
            // domainValue is dereferenced without a null check, so a null identifier raises
            // NullReferenceException.
            return domainValue.DednReference;
		}

        public override SDK.DomainServices.DeductionTypeIdentifier MapToDomain(System.Int32 domainValue)
		{
            SDK.DomainServices.DeductionTypeIdentifier element = new SDK.DomainServices.DeductionTypeIdentifier();
            // A new identifier is built for every value read, with only DednReference set from the
            // column.
            element.DednReference = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int32; }
		}
    }
}
