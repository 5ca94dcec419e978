/*
 * Converts PensionTypes values to and from a nullable int column, sending both directions to the
 * MapPensionType overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;
namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperPensionType : SimpleMapper<PensionTypes, int?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override PensionTypes MapToDomain(int? value)
        {
            // The int? argument type selects the read overload, and null is handed on unchanged.
            return new CustomTypeMappingImplementation().MapPensionType(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override int? MapToDatabase(PensionTypes value)
        {
            return new CustomTypeMappingImplementation().MapPensionType(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for int?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<int?>(); } }
    }
}
