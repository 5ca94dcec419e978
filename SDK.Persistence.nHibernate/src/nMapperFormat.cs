/*
 * Maps a nullable CorrespondenceFormat to a nullable int column, with both directions delegated to
 * the MapFormat overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperFormat : SimpleMapper<CorrespondenceFormat?, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override CorrespondenceFormat? MapToDomain(int? value)
        {
            // Both sides are nullable, so a null can arrive from either direction, and MapFormat
            // decides what it becomes.
            return new CustomTypeMappingImplementation().MapFormat(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(CorrespondenceFormat? value)
        {
            return new CustomTypeMappingImplementation().MapFormat(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
