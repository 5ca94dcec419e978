/*
 * Contract for storing a watermark by key, in synchronous and awaitable forms, each returning
 * whether the store succeeded.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application.Commands
{
    public interface IAddWatermarkToImportCacheCommand : IBaseCommand
    {
        bool Execute(Watermark watermark);
        Task<bool> ExecuteAsync(Watermark watermark);
    }
}
