using System;

namespace PensionProviders.AppServices
{
    class SQLiteTable
    {
        // needed for the in the SQL Lite DB
        [SQLite.PrimaryKey]
        public Guid Guid { get; set; }

        public SQLiteTable()
        {
            // Each new instance gets its own primary key before being inserted.
            Guid = Guid.NewGuid();
        }
    }
}
