/*
 * Stores GroupEmployeeOption values in a nullable short column, with reads and writes resolved by
 * the MapGroupEmployeesBy overloads of CustomTypeMappingImplementation.
 */
using NHibernate.SqlTypes;
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// The class has no fields of its own, and each call creates a new
    /// CustomTypeMappingImplementation, so conversions do not share state.
    /// </summary>
    [Serializable]
    public class nMapperGroupEmployeesBy : SimpleMapper<GroupEmployeeOption, short?>
    {
        /// <summary>
        /// Value from database.
        /// </summary>
        public override GroupEmployeeOption MapToDomain(short? value)
        {
            return new CustomTypeMappingImplementation().MapGroupEmployeesBy(value);
        }

        /// <summary>
        /// Value for database.
        /// </summary>
        public override short? MapToDatabase(GroupEmployeeOption value)
        {
            return new CustomTypeMappingImplementation().MapGroupEmployeesBy(value);
        }

        /// <summary>
        /// Reports the column type, built by SqlTypeMapper for short?.
        /// </summary>
        public override SqlType SqlType { get { return SqlTypeMapper.Map<short?>(); } }
    }
}
