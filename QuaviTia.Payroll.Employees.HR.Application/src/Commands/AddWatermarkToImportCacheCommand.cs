using QuaviTia.Payroll.Domain.Core.Model;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application.Commands
{
    public class AddWatermarkToImportCacheCommand : IAddWatermarkToImportCacheCommand
    {
        private readonly ICacheWatermarkRepository _repository;

        /// <summary>
        /// The repository is not null-checked here; Execute returns false instead when it is
        /// missing.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public AddWatermarkToImportCacheCommand(ICacheWatermarkRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// This will add the watermark to the repository using the <see cref="Watermark.Key"/> as the unique identifier
        /// </summary>
        /// <param name="watermark"></param>
        /// <returns>Returns true if the watermark was added/updated within the repository</returns>
        public virtual bool Execute(Watermark watermark)
        {
            // A null watermark or a null repository reports failure rather than throwing.
            if (watermark == null
                || _repository == null)
            {
                return false;
            }

            // Upserts on Watermark.Key. Add is only used for keys that do not exist yet, and an
            // update reports the repository's own result.
            if (_repository.Exists(watermark.Key))
            {
                return _repository.Update(watermark);
            }
            else
            {
                _repository.Add(watermark);
                // Add returns nothing, so success is assumed once it completes without throwing.
                return true;
            }
        }

        /// <summary>
        /// This will add the watermark to the repository using the <see cref="Watermark.Key"/> as the unique identifier
        /// </summary>
        /// <param name="watermark"></param>
        /// <returns>Returns true if the watermark was added/updated within the repository</returns>
        public virtual async Task<bool> ExecuteAsync(Watermark watermark)
        {
            if (watermark == null
                || _repository == null)
            {
                return false;
            }

            // Exists is a synchronous call even on this async path.
            if (_repository.Exists(watermark.Key))
            {
                // An update counts as successful only when at least one row was affected.
                return (await _repository.UpdateAsync(watermark)) > 0;
            }
            else
            {
                await _repository.AddAsync(watermark);
                return true;
            }
        }
    }
}
