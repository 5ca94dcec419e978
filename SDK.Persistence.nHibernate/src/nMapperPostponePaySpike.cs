/*
 * Converts PostponementOption values to and from a nullable int column through the
 * MapPostponePaySpike overloads of CustomTypeMappingImplementation, one per direction.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperPostponePaySpike : SimpleMapper<PostponementOption, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override PostponementOption MapToDomain(int? value)
        {
            // A null column value is passed as is, so what it becomes depends only on
            // MapPostponePaySpike.
            return new CustomTypeMappingImplementation().MapPostponePaySpike(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(PostponementOption value)
        {
            return new CustomTypeMappingImplementation().MapPostponePaySpike(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
