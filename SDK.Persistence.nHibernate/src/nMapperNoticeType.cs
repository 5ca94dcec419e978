/*
 * Maps AENoticeType to and from a non-nullable short column using the MapNoticeType overloads of
 * CustomTypeMappingImplementation, one for each direction.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperNoticeType : SimpleMapper<AENoticeType, short>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override AENoticeType MapToDomain(short value)
        {
            // With a non-nullable short column, each read passes MapNoticeType an actual number.
            return new CustomTypeMappingImplementation().MapNoticeType(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override short MapToDatabase(AENoticeType value)
        {
            return new CustomTypeMappingImplementation().MapNoticeType(value);
        }
        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for non-nullable short.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<short>(); } }
    }
}
