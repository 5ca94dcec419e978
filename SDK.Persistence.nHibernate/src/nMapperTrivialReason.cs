/*
 * Converts TrivialReason values to and from a nullable short column, handing both directions to
 * the MapTrivialReason overloads of a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperTrivialReason : SimpleMapper<TrivialReason, short?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override TrivialReason MapToDomain(short? value)
        {
            // The short? argument type chooses the read overload, and a null column value is
            // passed through unchanged.
            return new CustomTypeMappingImplementation().MapTrivialReason(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override short? MapToDatabase(TrivialReason value)
        {
            return new CustomTypeMappingImplementation().MapTrivialReason(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for short?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<short?>(); } }
    }
}
