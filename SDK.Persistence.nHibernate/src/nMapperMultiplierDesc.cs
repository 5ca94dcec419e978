/*
 * Converts FactorType values to and from a string column, passing both directions to the
 * MapMultiplierDesc overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperMultiplierDesc : SimpleMapper<FactorType, string>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override FactorType MapToDomain(string value)
        {
            // The column string is passed through with no null or empty check in this class.
            return new CustomTypeMappingImplementation().MapMultiplierDesc(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override string MapToDatabase(FactorType value)
        {
            return new CustomTypeMappingImplementation().MapMultiplierDesc(value);
        }

        /// <summary>
        /// Reports the string column type, built by SqlTypeMapper.String with argument 50.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.String(50); } }
    }
}
