/*
 * Converts TransactionStatus values to and from a nullable short column for NHibernate; each
 * direction builds a new CustomTypeMappingImplementation and calls its MapTransactionStatus
 * overload.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperTransactionStatus : SimpleMapper<TransactionStatus, short?>
    {
        /// <summary>
        /// The mapper keeps no state, so reads and writes depend only on MapTransactionStatus.
        /// </summary>
        public override TransactionStatus MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapTransactionStatus(value);
        }

        public override short? MapToDatabase(TransactionStatus value)
        {
            return new CustomTypeMappingImplementation().MapTransactionStatus(value);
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
