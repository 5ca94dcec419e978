/*
 * Lets NHibernate keep a user name identifier in an Int32 column holding its Reference.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class UserNameForeignKeyMapper : SimpleMapper<SDK.DomainServices.UserNameIdentifier, System.Int32>
    {
        public override System.Int32 MapToDatabase(SDK.DomainServices.UserNameIdentifier domainValue)
		{
            // Only Reference is written, so any other state on the identifier is not stored in
            // this column.
            return domainValue.Reference;
		}

        public override SDK.DomainServices.UserNameIdentifier MapToDomain(System.Int32 domainValue)
		{
            SDK.DomainServices.UserNameIdentifier element = new SDK.DomainServices.UserNameIdentifier();
            // The column value is wrapped in a new identifier on each read.
            element.Reference = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int32; }
		}
    }
}
