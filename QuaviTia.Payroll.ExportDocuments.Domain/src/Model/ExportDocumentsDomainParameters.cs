namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    using QuaviTia.Payroll.Common.Interfaces;

    /// <summary>
    /// Options passed to the domain repositories for a request.
    /// </summary>
    public sealed class ExportDocumentsDomainParameters : IDomainParameters
    {
        /// <summary>
        /// PreserveCache.
        /// </summary>
        /// <remarks>
        /// Should always be set explicity to true except
        /// for the very last Domain Repo called within a given request.
        /// </remarks>
        public bool PreserveCache { get; set; }
    }
}
