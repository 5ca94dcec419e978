using System;
using NHibernate.SqlTypes;
using SDK.CrossCutting;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// A NHibernate IType can be strongly-typed (int, decimal, etc).
    /// This allows a 32 bit database field to be mapped to an activity type enumeration.
    /// </summary>
    [Serializable]
    public class nMapperActivityType : SimpleMapper<LockType, Int32>
    {
        public override LockType MapToDomain(int value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapActivityType(value);
        }

        public override int MapToDatabase(LockType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapActivityType(value);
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
