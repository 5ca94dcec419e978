/*
 * Converts SchemeStartDateType values to and from a nullable int column, using the
 * MapSchemeStartDateType overloads of a new CustomTypeMappingImplementation for each direction.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperSchemeStartDateType : SimpleMapper<SchemeStartDateType, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override SchemeStartDateType MapToDomain(int? value)
        {
            // The int? argument picks the read overload, and null is forwarded for that overload
            // to interpret.
            return new CustomTypeMappingImplementation().MapSchemeStartDateType(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(SchemeStartDateType value)
        {
            return new CustomTypeMappingImplementation().MapSchemeStartDateType(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
