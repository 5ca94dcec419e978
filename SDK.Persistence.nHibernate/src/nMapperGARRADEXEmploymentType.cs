using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Maps GARRADEXEmploymentType to a nullable short column. Both directions delegate to
    /// CustomTypeMappingImplementation, so changing codes there affects data already stored in this
    /// column.
    /// </summary>
    [System.Serializable]
    public class nMapperGARRADEXEmploymentType : SimpleMapper<GARRADEXEmploymentType, short?>
    {
        public override GARRADEXEmploymentType MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapGARRADEXEmploymentType(value);
        }

        public override short? MapToDatabase(GARRADEXEmploymentType value)
        {
            return new CustomTypeMappingImplementation().MapGARRADEXEmploymentType(value);
        }

        public override SqlType SqlType
        {
            get
            {
                // Must stay short? to match MapToDatabase.
                return SqlTypeMapper.Map<short?>();
            }
        }
    }
}
