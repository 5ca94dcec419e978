/*
 * Converts AccrueMethod values to and from a nullable int column, delegating each direction to the
 * MapHolidayFundAccrual overloads on CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperHolidayFundAccrual : SimpleMapper<AccrueMethod, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override AccrueMethod MapToDomain(int? value)
        {
            // The int? argument chooses this overload, and a null column value is passed unchanged
            // to MapHolidayFundAccrual.
            return new CustomTypeMappingImplementation().MapHolidayFundAccrual(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(AccrueMethod value)
        {
            return new CustomTypeMappingImplementation().MapHolidayFundAccrual(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
