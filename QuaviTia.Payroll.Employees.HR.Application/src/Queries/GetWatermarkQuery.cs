using System;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application.Queries
{
    public class GetWatermarkQuery : IGetWatermarkQuery
    {
        private readonly ICacheWatermarkRepository _repository;        

        /// <summary>
        /// Fails at construction on a null repository, so Execute never has to check for one.
        /// </summary>
        public GetWatermarkQuery(ICacheWatermarkRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// This will return the watermark from the repository via the <see cref="Key"/> 
        /// </summary>
        /// <param name="key">The name of the record that this watermark is relating to</param>
        /// <returns>Returns a <see cref="DateTime"/> if the waterrmark cannot be found <see langword="null"/> will be returned</returns>
        public DateTime? Execute(string key)
        {
            // A blank or whitespace key returns null without touching the repository, the same as
            // a key that is not found.
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }

            return _repository.Get(key)?.Value;
        }

        /// <summary>
        /// This will return the watermark from the repository via the <see cref="Key"/> 
        /// </summary>
        /// <param name="key">The name of the record that this watermark is relating to</param>
        /// <returns>Returns a <see cref="DateTime"/> if the waterrmark cannot be found <see langword="null"/> will be returned</returns>
        public async Task<DateTime?> ExecuteAsync(string key)
        {
            // Behaves the same as Execute: a blank key or a missing watermark both return null.
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }

            return (await _repository.GetAsync(key))?.Value;
        }
    }
}
