/*
 * Stores a bool flag in a nullable int column, using the two MapAccessFort overloads of
 * CustomTypeMappingImplementation for reading and writing.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperAccessFort : SimpleMapper<bool, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override bool MapToDomain(int? value)
        {
            // A null column value reaches MapAccessFort unchanged, and that call alone decides the
            // resulting bool.
            return new CustomTypeMappingImplementation().MapAccessFort(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(bool value)
        {
            return new CustomTypeMappingImplementation().MapAccessFort(value);
        }

        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
