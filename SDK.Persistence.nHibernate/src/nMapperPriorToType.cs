/*
 * Converts WeeksPriorTo values to and from a nullable int column, with both directions sent to the
 * MapPriorToType overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperPriorToType : SimpleMapper<WeeksPriorTo, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override WeeksPriorTo MapToDomain(int? value)
        {
            // A null or unmatched number is not checked here; MapPriorToType decides the returned
            // value.
            return new CustomTypeMappingImplementation().MapPriorToType(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(WeeksPriorTo value)
        {
            return new CustomTypeMappingImplementation().MapPriorToType(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
