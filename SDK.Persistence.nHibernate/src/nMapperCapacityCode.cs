/*
 * Converts CapacityCode values to and from a nullable short column for NHibernate; each conversion
 * builds a fresh CustomTypeMappingImplementation and calls its MapCapacityCode overload.
 */
using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperCapacityCode : SimpleMapper<CapacityCode, short?>
    {
        public override CapacityCode MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapCapacityCode(value);
        }

        /// <summary>
        /// The stored codes come only from MapCapacityCode, so editing its table changes how
        /// existing rows read back.
        /// </summary>
        public override short? MapToDatabase(CapacityCode value)
        {
            return new CustomTypeMappingImplementation().MapCapacityCode(value);
        }

        public override SqlType SqlType
        {
            get
            {
                return SqlTypeMapper.Map<short?>();
            }
        }
    }
}
