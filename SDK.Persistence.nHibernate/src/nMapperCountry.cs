/*
 * Converts ISOCountryCodes values to and from a string column for NHibernate, using the MapCountry
 * overloads of a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperCountry : SimpleMapper<ISOCountryCodes, string>
    {
        public override ISOCountryCodes MapToDomain(string value)
        {
            return new CustomTypeMappingImplementation().MapCountry(value);
        }

        public override string MapToDatabase(ISOCountryCodes value)
        {
            return new CustomTypeMappingImplementation().MapCountry(value);
        }

        public override SqlType SqlType
        {
            get
            {
                // Declared as a string of length 255, this is the only text column among these
                // mappers.
                return SqlTypeMapper.String(255);
            }
        }
    }
}
