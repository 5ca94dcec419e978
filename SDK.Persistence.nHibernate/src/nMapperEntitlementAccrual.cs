/*
 * Translates AccrualMethod values to and from a string column, handing reading and writing to the
 * MapEntitlementAccrual overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperEntitlementAccrual : SimpleMapper<AccrualMethod, string>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override AccrualMethod MapToDomain(string value)
        {
            // The column text is passed as read, and any null or unmatched value is handled by
            // MapEntitlementAccrual.
            return new CustomTypeMappingImplementation().MapEntitlementAccrual(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override string MapToDatabase(AccrualMethod value)
        {
            return new CustomTypeMappingImplementation().MapEntitlementAccrual(value);
        }

        /// <summary>
        /// Reports the string column type, built by SqlTypeMapper.String with argument 20.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.String(20); } }
    }
}
