/*
 * Persistence contract for watermarks keyed by string, covering add, lookup, existence check,
 * update and removal, some in awaitable form.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public interface ICacheWatermarkRepository
    {
        void Add(IList<Payroll.Domain.Core.Model.Watermark> watermarks);
        void Add(Payroll.Domain.Core.Model.Watermark entity);
        bool Exists(string key);
        Payroll.Domain.Core.Model.Watermark Get(string key);
        Task<Payroll.Domain.Core.Model.Watermark> GetAsync(string key);
        void Remove(Payroll.Domain.Core.Model.Watermark entity);
        bool Update(Payroll.Domain.Core.Model.Watermark entity);
        Task AddAsync(Payroll.Domain.Core.Model.Watermark entity);
        Task RemoveAsync(Payroll.Domain.Core.Model.Watermark entity);
        /// <summary>
        /// Returns a count; the add command counts any value above zero as a successful update.
        /// </summary>
        Task<int> UpdateAsync(Payroll.Domain.Core.Model.Watermark entity);
    }
}
