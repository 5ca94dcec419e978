using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// A NHibernate IType can be strongly-typed (int, decimal, etc).
    /// This allows a 16 bit database field to be mapped to an Half day enumeration.
    /// </summary>
    [Serializable]
    public class nMapperHalfDayType : SimpleMapper<AbsenceHalfDayType, Int16>
    {
        public override AbsenceHalfDayType MapToDomain(short value)
        {
            // A new mapping implementation is created on each call, so no state is kept between
            // conversions.
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapHalfDayType(value);
        }

        public override short MapToDatabase(AbsenceHalfDayType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapHalfDayType(value);
        }

        public override SqlType SqlType
        {
            get
            {
                return SqlTypeMapper.Map<short>();
            }
        }
    }
}
