using LiteDB;

using System.IO;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    /// <summary>
    /// Handles the connections to LiteDB databases with the specified encryption key.
    /// <seealso cref="LiteDB"/>
    /// </summary>
    public class LiteDbConnector : ILiteDbConnector
    {
        /// <summary>
        /// Connects to the LiteDB database and returns an ORM.
        /// </summary>
        public ILiteDatabase Connect(string dbFilePath, string key)
        {
            // Ensure the directory for the database is present.
            var directory = Path.GetDirectoryName(dbFilePath);
            // The directory is created first because opening a LiteDB file in a missing folder
            // fails.
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

            // The key becomes the LiteDB password, so the same key must be passed every time the
            // file is opened.
            return new LiteDatabase(new ConnectionString
            {
                Password = key,
                Filename = dbFilePath
            });
        }
    }
}
