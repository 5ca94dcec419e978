/*
 * Converts CreditorType values to and from a nullable short column for NHibernate, with
 * MapCreditorType on a new CustomTypeMappingImplementation doing each conversion.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperCreditorType : SimpleMapper<CreditorType, short?>
    {
        public override CreditorType MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapCreditorType(value);
        }

        public override short? MapToDatabase(CreditorType value)
        {
            return new CustomTypeMappingImplementation().MapCreditorType(value);
        }

        /// <summary>
        /// Reports a nullable short column to NHibernate, matching the short? that MapToDatabase
        /// returns.
        /// </summary>
        public override SqlType SqlType
        {
            get
            {
                return SqlTypeMapper.Map<short?>();
            }
        }
    }
}
