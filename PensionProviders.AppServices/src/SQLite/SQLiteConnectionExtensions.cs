namespace SQLite
{
    /// <summary>
    /// The key and the connection check the repository asks of its sqlite-net connection. The key
    /// is the SQLite cipher's PRAGMA; a library built without a cipher ignores it and keeps the
    /// file in plain text.
    /// </summary>
    internal static class SQLiteConnectionExtensions
    {
        /// <summary>
        /// Opens an encrypted file with the given key.
        /// </summary>
        internal static void UsePassword(this SQLiteConnection connection, string password)
        {
            connection.Execute("PRAGMA key = " + Quote(password));
        }

        /// <summary>
        /// Re-encrypts the file with a new key; null or empty decrypts it.
        /// </summary>
        internal static void ChangePassword(this SQLiteConnection connection, string password)
        {
            connection.Execute("PRAGMA rekey = " + Quote(password ?? string.Empty));
        }

        /// <summary>
        /// True when the file can be read with the connection's key: a wrong key, or a file that
        /// is no database, fails on the first read of the schema.
        /// </summary>
        internal static bool IsValidConnection(this SQLiteConnection connection)
        {
            try
            {
                connection.ExecuteScalar<int>("SELECT count(*) FROM sqlite_master");
                return true;
            }
            catch (SQLiteException)
            {
                return false;
            }
        }

        // A PRAGMA takes no bound parameters: the key goes in as a quoted SQL string literal.
        private static string Quote(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }
    }
}
