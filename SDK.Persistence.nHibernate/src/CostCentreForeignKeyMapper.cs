/*
 * Lets NHibernate store a cost centre identifier as an Int32 column by copying its Reference out
 * on write and into a new identifier on read.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class CostCentreForeignKeyMapper : SimpleMapper<SDK.DomainServices.CostCentreIdentifier, System.Int32>
    {
        public override System.Int32 MapToDatabase(SDK.DomainServices.CostCentreIdentifier domainValue)
		{
            return domainValue.Reference;
		}

        public override SDK.DomainServices.CostCentreIdentifier MapToDomain(System.Int32 domainValue)
		{
            SDK.DomainServices.CostCentreIdentifier element = new SDK.DomainServices.CostCentreIdentifier();
            // Each value read yields a new identifier instance; 17 in the column becomes an
            // identifier whose Reference is 17.
            element.Reference = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int32; }
		}
    }
}
