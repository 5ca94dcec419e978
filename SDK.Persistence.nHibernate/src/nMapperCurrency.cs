/*
 * Converts CurrencyCode values to and from a nullable short column for NHibernate, so currencies
 * are stored as numbers rather than text, through MapCurrency on a new
 * CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperCurrency : SimpleMapper<CurrencyCode, short?>
    {
        public override CurrencyCode MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapCurrency(value);
        }

        /// <summary>
        /// Each direction uses the MapCurrency overload picked by the argument type.
        /// </summary>
        public override short? MapToDatabase(CurrencyCode value)
        {
            return new CustomTypeMappingImplementation().MapCurrency(value);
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
