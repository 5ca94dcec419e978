/*
 * Maps SchemeFundedBy values to and from a bool column, with both directions delegated to the
 * MapSchemeFundedBy overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperSchemeFundedBy : SimpleMapper<SchemeFundedBy, bool>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override SchemeFundedBy MapToDomain(bool value)
        {
            // The two overloads are told apart only by parameter type, bool here and
            // SchemeFundedBy on writes.
            return new CustomTypeMappingImplementation().MapSchemeFundedBy(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override bool MapToDatabase(SchemeFundedBy value)
        {
            return new CustomTypeMappingImplementation().MapSchemeFundedBy(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for non-nullable bool.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<bool>(); } }
    }
}
