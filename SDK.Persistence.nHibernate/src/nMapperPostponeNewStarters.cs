/*
 * Converts PostponementOption values to and from a nullable int column through the
 * MapPostponeNewStarters overloads of CustomTypeMappingImplementation, one per direction.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperPostponeNewStarters : SimpleMapper<PostponementOption, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override PostponementOption MapToDomain(int? value)
        {
            // The same domain type is also mapped by nMapperPostponePaySpike, but through its own
            // MapPostponePaySpike calls, so the two columns may convert differently.
            return new CustomTypeMappingImplementation().MapPostponeNewStarters(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(PostponementOption value)
        {
            return new CustomTypeMappingImplementation().MapPostponeNewStarters(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
