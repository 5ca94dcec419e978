/*
 * Maps AEInformationGiven to and from a non-nullable short column, with both directions handled by
 * the MapInformationType overloads of CustomTypeMappingImplementation.
 */
using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperInformationType: SimpleMapper<AEInformationGiven, short>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override AEInformationGiven MapToDomain(short value)
        {
            // A short cannot be null, so each read supplies MapInformationType with a number.
            return new CustomTypeMappingImplementation().MapInformationType(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override short MapToDatabase(AEInformationGiven value)
        {
            return new CustomTypeMappingImplementation().MapInformationType(value);
        }
        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for non-nullable short.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<short>(); } }
    }
}
