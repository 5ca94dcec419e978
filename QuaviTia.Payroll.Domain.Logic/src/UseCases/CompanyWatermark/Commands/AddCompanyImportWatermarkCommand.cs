/*
 * Wraps a company watermark repository in a command. Its Execute takes a watermark category and an
 * action type, returns true for every input, and makes no call to the repository in the shown
 * code.
 */
using System.Diagnostics.CodeAnalysis;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Logic.UseCases.CompanyWatermark.Commands
{
    public class AddCompanyImportWatermarkCommand : IBaseCommand
    {
        private readonly ICompanyWatermarkRepository _repository;

        [ExcludeFromCodeCoverage]
        public AddCompanyImportWatermarkCommand(ICompanyWatermarkRepository repository)
        {
            _repository = repository;
        }

        public virtual bool Execute(CompanyWatermarkActionCategory category, WatermarkActionType actionType)
        {
            return true;
        }
    }
}
