/*
 * Converts BankAccountStatus values to and from a nullable short column for NHibernate; both
 * directions go through MapStatus on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperStatus : SimpleMapper<BankAccountStatus, short?>
    {
        public override BankAccountStatus MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapStatus(value);
        }

        /// <summary>
        /// MapStatus is overloaded, and passing a BankAccountStatus selects the direction that
        /// yields a short?.
        /// </summary>
        public override short? MapToDatabase(BankAccountStatus value)
        {
            return new CustomTypeMappingImplementation().MapStatus(value);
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
