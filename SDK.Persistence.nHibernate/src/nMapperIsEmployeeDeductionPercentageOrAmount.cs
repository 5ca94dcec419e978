/*
 * Translates PensionContributionType to and from a string column, with reading and writing sent to
 * the MapIsEmployeeDeductionPercentageOrAmount overloads of a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperIsEmployeeDeductionPercentageOrAmount : SimpleMapper<PensionContributionType, string>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override PensionContributionType MapToDomain(string value)
        {
            // The string is handed over unchanged, and case, trimming and null handling are left
            // to the called overload.
            return new CustomTypeMappingImplementation().MapIsEmployeeDeductionPercentageOrAmount(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override string MapToDatabase(PensionContributionType value)
        {
            return new CustomTypeMappingImplementation().MapIsEmployeeDeductionPercentageOrAmount(value);
        }

        /// <summary>
        /// Reports the string column type, built by SqlTypeMapper.String with argument 20.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.String(20); } }
    }
}
