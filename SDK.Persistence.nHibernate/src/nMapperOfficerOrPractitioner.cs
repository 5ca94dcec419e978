/*
 * Converts JobFamily values to and from a nullable short column for NHibernate; both directions
 * call MapOfficerOrPractitioner on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperOfficerOrPractitioner : SimpleMapper<JobFamily, short?>
    {
        /// <summary>
        /// The domain type is JobFamily, although the mapping method is named
        /// MapOfficerOrPractitioner; the argument type decides which of its two overloads runs.
        /// </summary>
        public override JobFamily MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapOfficerOrPractitioner(value);
        }

        public override short? MapToDatabase(JobFamily value)
        {
            return new CustomTypeMappingImplementation().MapOfficerOrPractitioner(value);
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
