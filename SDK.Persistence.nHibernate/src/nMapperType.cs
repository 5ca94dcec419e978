using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// A NHibernate IType can be strongly-typed (int, decimal, etc).
    /// This allows a 32 bit database field to be mapped to an attachment type enumeration.
    /// </summary>
    [Serializable]
    public class nMapperType : SimpleMapper<AttachmentTypes, Int32>
    {
        public override AttachmentTypes MapToDomain(int value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapType(value);
        }

        public override int MapToDatabase(AttachmentTypes value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapType(value);
        }

        public override SqlType SqlType
        {
            get
            {
                // The column is 32 bit, so the mapped values must fit in an int.
                return SqlTypeMapper.Map<int>();
            }
        }
    }
}
