/*
 * Translates between NICategory and a string column by passing each direction to the
 * MapDirectorNICategoryPrevious1 overloads of a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperDirectorNICategoryPrevious1 : SimpleMapper<NICategory, string>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override NICategory MapToDomain(string value)
        {
            // The raw string goes through with no trimming or null check here.
            return new CustomTypeMappingImplementation().MapDirectorNICategoryPrevious1(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override string MapToDatabase(NICategory value)
        {
            return new CustomTypeMappingImplementation().MapDirectorNICategoryPrevious1(value);
        }

        /// <summary>
        /// Reports the string column type, built by SqlTypeMapper.String with argument 50.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.String(50); } }
    }
}
