/*
 * Holds the default options for the local SQLite store: encryption on, transactions off, a fixed
 * scramble key and the PensionData domain, each of which can be changed after construction.
 */
namespace PensionProviders.AppServices
{
    class SqliteSettings
    {
        internal bool EncryptDatabase { get; set; }
        internal bool UseTransactions { get; set; }
        internal string ScrambleKey { get; set; }
        internal string Domain { get; set; }

        internal SqliteSettings()
        {
            EncryptDatabase = true;
            UseTransactions = false;
            ScrambleKey = @"SCRAMBLE_KEY_PLACEHOLDER";
            Domain = "PensionData";
        }
    }
}
