/*
 * Maps an employee group identifier to an Int32 column; the integer stored is the identifier's ID
 * property.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class EmployeeGroupForeignKeyMapper : SimpleMapper<SDK.DomainServices.EmployeeGroupIdentifier, System.Int32>
    {
        public override System.Int32 MapToDatabase(SDK.DomainServices.EmployeeGroupIdentifier domainValue)
		{
            return domainValue.ID;
		}

        public override SDK.DomainServices.EmployeeGroupIdentifier MapToDomain(System.Int32 domainValue)
		{
            SDK.DomainServices.EmployeeGroupIdentifier element = new SDK.DomainServices.EmployeeGroupIdentifier();
            // A column value of 8 becomes a new identifier with ID 8; nothing beyond ID is read
            // from the database.
            element.ID = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int32; }
		}
    }
}
