/*
 * Converts AEProvider values to and from a nullable int column. Both directions go to the
 * MapAEProvider overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperAEProvider : SimpleMapper<AEProvider, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override AEProvider MapToDomain(int? value)
        {
            // The int? argument selects the read overload of MapAEProvider, and a null column
            // value is passed through for that overload to resolve.
            return new CustomTypeMappingImplementation().MapAEProvider(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(AEProvider value)
        {
            return new CustomTypeMappingImplementation().MapAEProvider(value);
        }

        /// <summary>
        /// Reports the column type for this mapping, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
