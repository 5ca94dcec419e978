/*
 * Converts PensionBandType values to and from a nullable short column, delegating both directions
 * to the MapEmployerBandOption overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperEmployerBandOption : SimpleMapper<PensionBandType, short?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override PensionBandType MapToDomain(short? value)
        {
            // Nothing is checked here; a null or unknown number is left to MapEmployerBandOption
            // to interpret.
            return new CustomTypeMappingImplementation().MapEmployerBandOption(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override short? MapToDatabase(PensionBandType value)
        {
            return new CustomTypeMappingImplementation().MapEmployerBandOption(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for short?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<short?>(); } }
    }
}
