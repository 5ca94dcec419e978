/*
 * Converts BankAccountPriority values to and from a nullable short column for NHibernate, sending
 * both directions through the overloaded MapAccountPriority of a new
 * CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperAccountPriority : SimpleMapper<BankAccountPriority, short?>
    {
        public override BankAccountPriority MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapAccountPriority(value);
        }

        public override short? MapToDatabase(BankAccountPriority value)
        {
            return new CustomTypeMappingImplementation().MapAccountPriority(value);
        }

        /// <summary>
        /// Declares the column as a nullable short, which matches the type MapToDatabase returns,
        /// so the two must change together.
        /// </summary>
        public override SqlType SqlType
        {
            get
            {
                return SqlTypeMapper.Map<short?>();
            }
        }
    }
}
