/*
 * Converts SchemeType values to and from a nullable int column, delegating both directions to the
 * MapSchemeType overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperSchemeType : SimpleMapper<SchemeType, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override SchemeType MapToDomain(int? value)
        {
            // No null check happens here; a null column value reaches MapSchemeType unchanged.
            return new CustomTypeMappingImplementation().MapSchemeType(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(SchemeType value)
        {
            return new CustomTypeMappingImplementation().MapSchemeType(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
