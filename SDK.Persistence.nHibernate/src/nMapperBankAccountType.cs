/*
 * Converts BankAccountType values to and from a nullable short column for NHibernate, handing each
 * direction to MapBankAccountType on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperBankAccountType : SimpleMapper<BankAccountType, short?>
    {
        /// <summary>
        /// A null column value is passed straight to MapBankAccountType, which decides the enum
        /// value it becomes.
        /// </summary>
        public override BankAccountType MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapBankAccountType(value);
        }

        public override short? MapToDatabase(BankAccountType value)
        {
            return new CustomTypeMappingImplementation().MapBankAccountType(value);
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
