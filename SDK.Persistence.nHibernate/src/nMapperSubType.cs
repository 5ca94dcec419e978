/*
 * Stores PaymentSubType values in a nullable short column, with reads and writes handled by the
 * MapSubType overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperSubType : SimpleMapper<PaymentSubType, short?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override PaymentSubType MapToDomain(short? value)
        {
            // The short? argument selects the read overload, and null is passed on as is.
            return new CustomTypeMappingImplementation().MapSubType(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override short? MapToDatabase(PaymentSubType value)
        {
            return new CustomTypeMappingImplementation().MapSubType(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for short?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<short?>(); } }
    }
}
