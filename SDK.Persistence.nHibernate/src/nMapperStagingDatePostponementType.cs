/*
 * Converts StagingDatePostponementOption values to and from a nullable int column for NHibernate,
 * with MapStagingDatePostponementType on a new CustomTypeMappingImplementation doing each
 * conversion.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperStagingDatePostponementType : SimpleMapper<StagingDatePostponementOption, int?>
    {
        /// <summary>
        /// Receives the raw int? column value, which its type allows to be null, and returns
        /// whatever option MapStagingDatePostponementType picks for it.
        /// </summary>
        public override StagingDatePostponementOption MapToDomain(int? value)
        {
            return new CustomTypeMappingImplementation().MapStagingDatePostponementType(value);
        }

        public override int? MapToDatabase(StagingDatePostponementOption value)
        {
            return new CustomTypeMappingImplementation().MapStagingDatePostponementType(value);
        }

        public override SqlType SqlType
        {
            get
            {
                return SqlTypeMapper.Map<int?>();
            }
        }
    }
}
