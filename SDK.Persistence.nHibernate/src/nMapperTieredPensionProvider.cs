/*
 * Converts TieredPensionProvider values to and from a nullable short column for NHibernate,
 * handing both directions to MapTieredPensionProvider on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperTieredPensionProvider : SimpleMapper<TieredPensionProvider, short?>
    {
        public override TieredPensionProvider MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapTieredPensionProvider(value);
        }

        public override short? MapToDatabase(TieredPensionProvider value)
        {
            return new CustomTypeMappingImplementation().MapTieredPensionProvider(value);
        }

        /// <summary>
        /// The column type is a nullable short, the same as the value MapToDatabase returns.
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
