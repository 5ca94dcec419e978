using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Maps GARRADEXEmployerType to a nullable short column, although the file is named after the
    /// pension employee type. Both directions delegate to CustomTypeMappingImplementation.
    /// </summary>
    [Serializable]
    public class nMapperGARRADEXEmployerType : SimpleMapper<GARRADEXEmployerType, short?>
    {
        public override GARRADEXEmployerType MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapGARRADEXEmployerType(value);
        }

        public override short? MapToDatabase(GARRADEXEmployerType value)
        {
            return new CustomTypeMappingImplementation().MapGARRADEXEmployerType(value);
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
