/*
 * Keeps a bool flag in a nullable int column, with reads and writes resolved by the
 * MapSuppressEmployeeMessages overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperSuppressEmployeeMessages : SimpleMapper<bool, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override bool MapToDomain(int? value)
        {
            // A null column value goes to MapSuppressEmployeeMessages unchanged, and that call
            // picks the bool.
            return new CustomTypeMappingImplementation().MapSuppressEmployeeMessages(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(bool value)
        {
            return new CustomTypeMappingImplementation().MapSuppressEmployeeMessages(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
