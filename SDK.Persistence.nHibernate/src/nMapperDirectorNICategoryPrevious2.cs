/*
 * Translates between NICategory and a string column by passing each direction to the
 * MapDirectorNICategoryPrevious2 overloads of a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperDirectorNICategoryPrevious2 : SimpleMapper<NICategory, string>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override NICategory MapToDomain(string value)
        {
            // The column text reaches MapDirectorNICategoryPrevious2 unaltered, and empty or null
            // values are left to that method.
            return new CustomTypeMappingImplementation().MapDirectorNICategoryPrevious2(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override string MapToDatabase(NICategory value)
        {
            return new CustomTypeMappingImplementation().MapDirectorNICategoryPrevious2(value);
        }

        /// <summary>
        /// Reports the string column type, built by SqlTypeMapper.String with argument 50.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.String(50); } }
    }
}
