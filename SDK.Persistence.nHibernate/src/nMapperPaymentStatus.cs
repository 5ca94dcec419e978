/*
 * Stores PaymentStatus values in a string column, with reads and writes delegated to the
 * MapPaymentStatus overloads on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperPaymentStatus : SimpleMapper<PaymentStatus, string>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override PaymentStatus MapToDomain(string value)
        {
            // The string read is forwarded unaltered, and MapPaymentStatus alone decides the
            // resulting status.
            return new CustomTypeMappingImplementation().MapPaymentStatus(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override string MapToDatabase(PaymentStatus value)
        {
            return new CustomTypeMappingImplementation().MapPaymentStatus(value);
        }

        /// <summary>
        /// Reports the string column type, built by SqlTypeMapper.String with argument 12.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.String(12); } }
    }
}
