/*
 * Converts PaymentsAccountTypes values to and from a nullable short column for NHibernate, handing
 * each direction to MapPaymentsAccountType on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperPaymentsAccountType : SimpleMapper<PaymentsAccountTypes, short?>
    {
        public override PaymentsAccountTypes MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapPaymentsAccountType(value);
        }

        /// <summary>
        /// Only MapPaymentsAccountType decides which short is written for each account type, so
        /// changing it changes how stored rows are read.
        /// </summary>
        public override short? MapToDatabase(PaymentsAccountTypes value)
        {
            return new CustomTypeMappingImplementation().MapPaymentsAccountType(value);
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
