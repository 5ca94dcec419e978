using SDK.DomainServices;

namespace ExportDocuments.DomainServices.Projections
{
    /// <summary>
    /// Lets a projection fold its values into its hash as <c>hash.Hash(value)</c>: the running hash
    /// is taken by reference and folded the way <see cref="Entity.Hash"/> folds it.
    /// </summary>
    internal static class HashExtensions
    {
        internal static void Hash(ref this int hash, object obj)
        {
            Entity.Hash(ref hash, obj);
        }
    }
}
