/*
 * Each call creates a new disposable StoredClaimProvider for the folder, and disposing it falls to
 * the caller.
 */
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class StorageService : IStorageService
    {
        public IStoredClaimProvider GetClaimProvider(string folderPath)
        {
            return new StoredClaimProvider(folderPath);
        }
    }
}
