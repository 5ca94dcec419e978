/*
 * Converts CreditorStatus values to and from a nullable short column for NHibernate; both
 * directions hand off to MapCreditorStatus on a newly created CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperCreditorStatus : SimpleMapper<CreditorStatus, short?>
    {
        /// <summary>
        /// The mapper has no fields, so each call builds its own mapping object and calls do not
        /// depend on one another.
        /// </summary>
        public override CreditorStatus MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapCreditorStatus(value);
        }

        public override short? MapToDatabase(CreditorStatus value)
        {
            return new CustomTypeMappingImplementation().MapCreditorStatus(value);
        }

        public override SqlType SqlType
        {
            get
            {
                return SqlTypeMapper.Map<short?>();
            }
        }
    }
}
