/*
 * Contract for opening a LiteDB database from a file path and key.
 */
using LiteDB;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    public interface ILiteDbConnector
    {
        ILiteDatabase Connect(string dbFilePath, string key);
    }
}
