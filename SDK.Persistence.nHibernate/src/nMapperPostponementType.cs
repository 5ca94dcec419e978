/*
 * Stores AEPostponementType values in a nullable short column, delegating each direction to the
 * MapPostponementType overloads on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperPostponementType : SimpleMapper<AEPostponementType, short?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override AEPostponementType MapToDomain(short? value)
        {
            // C# chooses the short? overload by argument type, and a null read is passed through.
            return new CustomTypeMappingImplementation().MapPostponementType(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override short? MapToDatabase(AEPostponementType value)
        {
            return new CustomTypeMappingImplementation().MapPostponementType(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for short?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<short?>(); } }
    }
}
