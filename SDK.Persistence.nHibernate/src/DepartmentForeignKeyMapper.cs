/*
 * Maps a department identifier to an Int32 column and back through its Reference, with no other
 * fields involved.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class DepartmentForeignKeyMapper : SimpleMapper<SDK.DomainServices.DepartmentIdentifier, System.Int32>
    {
        public override System.Int32 MapToDatabase(SDK.DomainServices.DepartmentIdentifier domainValue)
		{
            return domainValue.Reference;
		}

        public override SDK.DomainServices.DepartmentIdentifier MapToDomain(System.Int32 domainValue)
		{
            SDK.DomainServices.DepartmentIdentifier element = new SDK.DomainServices.DepartmentIdentifier();
            // An identifier with Reference 5 is written as 5 and read back as a new identifier
            // with Reference 5.
            element.Reference = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            // Int32 here matches the int type argument of the base mapper.
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int32; }
		}
    }
}
