/*
 * Converts a pension scheme identifier to and from an Int32 column through its PensionReference.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class PensionSchemeForeignKeyMapper : SimpleMapper<SDK.DomainServices.PensionSchemeIdentifier, System.Int32>
    {
        public override System.Int32 MapToDatabase(SDK.DomainServices.PensionSchemeIdentifier domainValue)
		{
            // domainValue is dereferenced without a check, so a null identifier raises
            // NullReferenceException.
            return domainValue.PensionReference;
		}

        public override SDK.DomainServices.PensionSchemeIdentifier MapToDomain(System.Int32 domainValue)
		{
            SDK.DomainServices.PensionSchemeIdentifier element = new SDK.DomainServices.PensionSchemeIdentifier();
            // Each read builds a fresh identifier; a column value of 4 yields PensionReference 4.
            element.PensionReference = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int32; }
		}
    }
}
