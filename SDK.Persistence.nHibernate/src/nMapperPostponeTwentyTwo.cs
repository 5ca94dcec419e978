/*
 * Converts PostponementOption values to and from a nullable int column for NHibernate; both
 * directions call MapPostponeTwentyTwo on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;

namespace SDK.Persistence.nHibernate
{
    [System.Serializable]
    public class nMapperPostponeTwentyTwo : SimpleMapper<PostponementOption, int?>
    {
        public override PostponementOption MapToDomain(int? value)
        {
            return new CustomTypeMappingImplementation().MapPostponeTwentyTwo(value);
        }

        public override int? MapToDatabase(PostponementOption value)
        {
            return new CustomTypeMappingImplementation().MapPostponeTwentyTwo(value);
        }

        /// <summary>
        /// Uses int? rather than the short? of most mappers here, matching the int? that
        /// MapToDatabase returns.
        /// </summary>
        public override SqlType SqlType
        {
            get
            {
                return SqlTypeMapper.Map<int?>();
            }
        }
    }
}
