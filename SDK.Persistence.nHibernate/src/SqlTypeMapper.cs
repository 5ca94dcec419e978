using System;
using System.Collections.Generic;
using NHibernate.SqlTypes;

namespace SDK.Persistence.nHibernate
{
    [Serializable]
    public class SqlTypeMapper
    {
        #region Fields and Properties

        /// <summary>
        /// This table is built once, on first use, and then shared by all callers.
        /// </summary>
        private static Dictionary<Type, SqlType> _lookup;

        private static Dictionary<Type, SqlType> Lookup()
        {
            if (_lookup == null)
            {
                _lookup = new Dictionary<Type, SqlType>
                {
                    {typeof (bool), SqlTypeFactory.Boolean},
                    {typeof (byte[]), new BinaryBlobSqlType()},
                    {typeof (byte), SqlTypeFactory.Byte},
                    {typeof (DateTime), SqlTypeFactory.DateTime},
                    {typeof (TimeSpan), SqlTypeFactory.Int64},
                    {typeof (decimal), SqlTypeFactory.Decimal},
                    {typeof (double), SqlTypeFactory.Double},
                    {typeof (Guid), SqlTypeFactory.Guid},
                    {typeof (short), SqlTypeFactory.Int16},
                    {typeof (int), SqlTypeFactory.Int32},
                    {typeof (long), SqlTypeFactory.Int64},
                    {typeof (sbyte), SqlTypeFactory.SByte},
                    {typeof (float), SqlTypeFactory.Single},
                    {typeof (ushort), SqlTypeFactory.UInt16},
                    {typeof (uint), SqlTypeFactory.UInt32},
                    {typeof (ulong), SqlTypeFactory.UInt64}
                };
            }
            return _lookup;
        }

        #endregion

        /// <summary>
        /// Is the Type in question nullable. As in, can it be set to null.
        /// </summary>
        /// <param name="t">Type to inspect</param>
        /// <returns>True if this type can be set to null, False otherwise</returns>
        private static bool IsNullable(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof (Nullable<>);
        }

        /// <summary>
        /// Gets the non-nullable type if this type was nullable
        /// Otherwise it returns the type itself.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        internal static Type GetBaseType(Type t)
        {
            if (IsNullable(t))
            {
                return Nullable.GetUnderlyingType(t);
            }
            return t;
        }

        /// <summary>
        /// Converts a .NET Type to a compatible NHibernate SqlType
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private static SqlType Map(Type t)
        {
            // Nullable types are unwrapped before the lookup, so int? maps the same way as int.
            Type baseType = GetBaseType(t);
            if (!Lookup().ContainsKey(baseType))
            {
                // Any type missing from the table throws, including string. String columns have to
                // use String(length) instead.
                throw new NotImplementedException();
            }
            return Lookup()[baseType];
        }

        /// <summary>
        /// This converts a .NET Type to a compatible NHibernate SqlType
        /// </summary>
        /// <typeparam name="T">.NET Data Type</typeparam>
        /// <returns>A compatible NHibernate Sql Type</returns>
        public static SqlType Map<T>()
        {
            return Map(typeof (T));
        }

        /// <summary>
        /// Returns back a string type, but defines it with a length
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public static SqlType String(int length)
        {
            return SqlTypeFactory.GetString(length);
        }
    }
}
