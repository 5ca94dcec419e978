using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// A NHibernate IType can be strongly-typed (int, decimal, etc).
    /// This allows a string database field to be mapped to an Absence Type enumeration.
    /// </summary>
    [Serializable]
    public class nMapperAbsenceType : SimpleMapper<AbsenceType, String>
    {
        public override AbsenceType MapToDomain(string value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAbsenceType(value);
        }

        public override string MapToDatabase(AbsenceType value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAbsenceType(value);
        }

        public override SqlType SqlType
        {
            get
            {
                // Mapped values longer than 30 characters do not fit this declared column width.
                return SqlTypeMapper.String(30);
            }
        }
    }
}
