/*
 * Hooks into NHibernate statement preparation but hands each SQL string back unchanged, so it
 * alters no query.
 */
using NHibernate;
using NHibernate.SqlCommand;

namespace SDK.Persistence.nHibernate.Interceptors
{
    public class SqlStatementInterceptor : EmptyInterceptor
    {
        public override SqlString OnPrepareStatement(SqlString sql)
        {
            return sql;
        }
    }
}
