/*
 * Passes a person straight to the person repository's Add or AddAsync with no checks of its own,
 * so any validation, id handling or saving behaviour is the repository's.
 */
namespace QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands
{
    using System;
    using System.Threading.Tasks;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

    public class AddPersonCommand : IBaseCommand
    {
        private readonly IPersonRepository _repository;

        public AddPersonCommand(IPersonRepository repository)
        {
            _repository = repository;
        }

        public void Execute(Core.Model.Person person)
        {
            _repository.Add(person);
        }

        public async Task ExecuteAsync(Core.Model.Person person)
        {
            await _repository.AddAsync(person);
        }
    }
}
