// Stand-in for NHibernate.JetDriver's JetDialect, the dialect that FluentNHibernate's
// JetDriverConfiguration names for the Jet/Access company database (Windows only). The company
// database is a SQLite file here, so the Jet dialect speaks SQLite.
using NHibernate.Dialect;

namespace NHibernate.JetDriver
{
    public class JetDialect : SQLiteDialect
    {
    }
}
