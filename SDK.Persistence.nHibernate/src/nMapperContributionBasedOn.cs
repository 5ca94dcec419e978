/*
 * Converts ContributionBasedOn values to and from a non-nullable Int16 column for NHibernate,
 * using MapContributionBasedOn on a new CustomTypeMappingImplementation in both directions.
 */
using System;
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperContributionBasedOn : SimpleMapper<ContributionBasedOn, Int16>
    {
        /// <summary>
        /// The column type is a plain Int16 rather than short?, so this parameter cannot hold null.
        /// </summary>
        public override ContributionBasedOn MapToDomain(Int16 value)
        {
            return new CustomTypeMappingImplementation().MapContributionBasedOn(value);
        }

        public override Int16 MapToDatabase(ContributionBasedOn value)
        {
            return new CustomTypeMappingImplementation().MapContributionBasedOn(value);
        }

        public override SqlType SqlType
        {
            get
            {
                return SqlTypeMapper.Map<Int16>();
            }
        }
    }
}
