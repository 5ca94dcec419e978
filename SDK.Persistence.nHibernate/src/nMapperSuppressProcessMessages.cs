/*
 * Keeps a bool flag in a nullable int column, with reads and writes resolved by the
 * MapSuppressProcessMessages overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperSuppressProcessMessages : SimpleMapper<bool, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override bool MapToDomain(int? value)
        {
            // Null from the column is forwarded as is, and MapSuppressProcessMessages returns the
            // bool used for it.
            return new CustomTypeMappingImplementation().MapSuppressProcessMessages(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(bool value)
        {
            return new CustomTypeMappingImplementation().MapSuppressProcessMessages(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
