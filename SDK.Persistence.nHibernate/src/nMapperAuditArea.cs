using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// A NHibernate IType can be strongly-typed (int, decimal, etc).
    /// This allows a short type database field to be mapped to an AuditAreas enumeration.
    /// </summary>
    [Serializable]
    public class nMapperAuditArea : SimpleMapper<AuditAreas, Int16>
    {
        public override AuditAreas MapToDomain(short value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAuditArea(value);
        }

        public override short MapToDatabase(AuditAreas value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAuditArea(value);
        }

        public override SqlType SqlType
        {
            get
            {
                // The column is 16 bit, so the mapped audit area values must fit in a short.
                return SqlTypeMapper.Map<short>();
            }
        }
    }
}
