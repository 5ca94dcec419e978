/*
 * Translates PensionContributionType to and from a string column, with reading and writing sent to
 * the MapIsEmployerDeductionPercentageOrAmount overloads of a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperIsEmployerDeductionPercentageOrAmount : SimpleMapper<PensionContributionType, string>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override PensionContributionType MapToDomain(string value)
        {
            // The column text is forwarded as read, so any value that does not match is dealt with
            // inside the called overload.
            return new CustomTypeMappingImplementation().MapIsEmployerDeductionPercentageOrAmount(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override string MapToDatabase(PensionContributionType value)
        {
            return new CustomTypeMappingImplementation().MapIsEmployerDeductionPercentageOrAmount(value);
        }

        /// <summary>
        /// Reports the string column type, built by SqlTypeMapper.String with argument 20.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.String(20); } }
    }
}
