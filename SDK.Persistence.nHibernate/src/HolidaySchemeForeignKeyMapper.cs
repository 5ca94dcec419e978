/*
 * Stores a holiday scheme identifier as a 16-bit integer column via its HolReference, and reads it
 * back into a new identifier.
 */
using System;
using NHibernate.Mapping.ByCode;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    // this class is a custom user type implementing NHibernate User Types          (specifically - IUserType)
    [Serializable()]
	public class HolidaySchemeForeignKeyMapper : SimpleMapper<SDK.DomainServices.HolidaySchemeIdentifier, System.Int16>
    {
        public override System.Int16 MapToDatabase(SDK.DomainServices.HolidaySchemeIdentifier domainValue)
		{
            // The column is Int16, so stored values lie within -32768 to 32767.
            return domainValue.HolReference;
		}

        public override SDK.DomainServices.HolidaySchemeIdentifier MapToDomain(System.Int16 domainValue)
		{
            SDK.DomainServices.HolidaySchemeIdentifier element = new SDK.DomainServices.HolidaySchemeIdentifier();
            element.HolReference = domainValue;
			return element;
		}

        public override SqlType SqlType
		{
            // Int16 keeps the SQL type in line with the short type argument of the base mapper.
            get { return NHibernate.SqlTypes.SqlTypeFactory.Int16; }
		}
    }
}
