/*
 * Stores EmployerPays values in a nullable short column, sending reads and writes to the
 * MapEmployerPays overloads on a new CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class nMapperEmployerPays : SimpleMapper<EmployerPays, short?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override EmployerPays MapToDomain(short? value)
        {
            // C# selects the short? overload by argument type, and null passes through for that
            // overload to handle.
            return new CustomTypeMappingImplementation().MapEmployerPays(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override short? MapToDatabase(EmployerPays value)
        {
            return new CustomTypeMappingImplementation().MapEmployerPays(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for short?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<short?>(); } }
    }
}
