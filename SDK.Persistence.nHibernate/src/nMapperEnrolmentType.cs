/*
 * Maps EmployeeAutoEnrolmentType to and from a non-nullable short column through the
 * MapEnrolmentType overloads of CustomTypeMappingImplementation, one for each direction.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperEnrolmentType : SimpleMapper<EmployeeAutoEnrolmentType, short>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override EmployeeAutoEnrolmentType MapToDomain(short value)
        {
            // Because short cannot be null, every read hands MapEnrolmentType an actual number.
            return new CustomTypeMappingImplementation().MapEnrolmentType(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override short MapToDatabase(EmployeeAutoEnrolmentType value)
        {
            return new CustomTypeMappingImplementation().MapEnrolmentType(value);
        }
        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for non-nullable short.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<short>(); } }
    }
}
