using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// A NHibernate IType can be strongly-typed (int, decimal, etc).
    /// This allows a single character database field to be mapped to an absence reason enumeration.
    /// </summary>
    [Serializable]
    public class nMapperAbsenceReason : SimpleMapper<AbsenceReason, String>
    {
        public override AbsenceReason MapToDomain(string value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAbsenceReason(value);
        }

        public override string MapToDatabase(AbsenceReason value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAbsenceReason(value);
        }

        public override SqlType SqlType
        {
            get
            {
                // The length of 1 means every mapped reason must be a single character.
                return SqlTypeMapper.String(1);
            }
        }
    }
}
