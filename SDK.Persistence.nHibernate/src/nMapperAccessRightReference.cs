using System;
using NHibernate.SqlTypes;
using SDK.CrossCutting;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// A NHibernate IType can be strongly-typed (int, decimal, etc).
    /// This allows a short type database field to be mapped to an Access right enumeration.
    /// </summary>
    [Serializable]
    public class nMapperAccessRightReference : SimpleMapper<AccessRights, Int16>
    {
        public override AccessRights MapToDomain(short value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAccessRightReference(value);
        }

        public override short MapToDatabase(AccessRights value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAccessRightReference(value);
        }

        public override SqlType SqlType
        {
            get
            {
                // The column is 16 bit, so the mapped values must fit in a short.
                return SqlTypeMapper.Map<short>();
            }
        }
    }
}
