/*
 * Converts PensionBandType values to and from a nullable short column, with both directions
 * resolved by the MapEmployeeBandOption overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperEmployeeBandOption : SimpleMapper<PensionBandType, short?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override PensionBandType MapToDomain(short? value)
        {
            // Overload choice rests on the short? argument type, and a null read is handed on
            // unchanged.
            return new CustomTypeMappingImplementation().MapEmployeeBandOption(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override short? MapToDatabase(PensionBandType value)
        {
            return new CustomTypeMappingImplementation().MapEmployeeBandOption(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for short?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<short?>(); } }
    }
}
