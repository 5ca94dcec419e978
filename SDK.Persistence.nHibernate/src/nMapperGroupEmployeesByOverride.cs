/*
 * Converts GroupEmployeeOption values to and from a non-nullable short column for NHibernate,
 * handing both directions to MapGroupEmployeesByOverride on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperGroupEmployeesByOverride : SimpleMapper<GroupEmployeeOption, short>
    {
        public override GroupEmployeeOption MapToDomain(short value)
        {
            return new CustomTypeMappingImplementation().MapGroupEmployeesByOverride(value);
        }

        public override short MapToDatabase(GroupEmployeeOption value)
        {
            return new CustomTypeMappingImplementation().MapGroupEmployeesByOverride(value);
        }

        /// <summary>
        /// Declared as a plain short, consistent with the non-nullable short that both map methods
        /// use.
        /// </summary>
        public override SqlType SqlType
        {
            get
            {
                return SqlTypeMapper.Map<short>();
            }
        }
    }
}
