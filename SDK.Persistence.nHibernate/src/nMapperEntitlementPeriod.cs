/*
 * Converts EntitlementPeriod values to and from a nullable int column via the MapEntitlementPeriod
 * overloads, one per direction, on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperEntitlementPeriod : SimpleMapper<EntitlementPeriod, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override EntitlementPeriod MapToDomain(int? value)
        {
            // The int? argument type picks the read overload, and null is forwarded rather than
            // rejected here.
            return new CustomTypeMappingImplementation().MapEntitlementPeriod(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(EntitlementPeriod value)
        {
            return new CustomTypeMappingImplementation().MapEntitlementPeriod(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
