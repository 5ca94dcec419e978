using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// A NHibernate IType can be strongly-typed (int, decimal, etc).
    /// This allows a nullable short database field to be mapped to an absence category enumeration.
    /// </summary>
    [Serializable]
    public class nMapperAbsCategory : SimpleMapper<AbsenceCategory, short?>
    {
        public override AbsenceCategory MapToDomain(short? value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAbsCategory(value);
        }

        public override short? MapToDatabase(AbsenceCategory value)
        {
            return ((EnumMapping)new CustomTypeMappingImplementation()).MapAbsCategory(value);
        }

        public override SqlType SqlType
        {
            get
            {
                // Declared nullable so NHibernate can read and write a null in the column.
                return SqlTypeMapper.Map<short?>();
            }
        }
    }
}
