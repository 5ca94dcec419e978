/*
 * Brings an existing leaver record into line with a person. It looks the leaver up by the person's
 * id, then copies the first employment's end date, names, NI number and deceased flag before
 * saving through the repository. A missing leaver, or any exception, comes back as a failed
 * IResult rather than being thrown.
 */
namespace QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands
{
    using System;
    using System.Linq;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

    public class MakeLeaverCommand : IBaseCommand
    {
        private readonly ILeaverRepository _repository;

        public MakeLeaverCommand(ILeaverRepository repository)
        {
            _repository = repository;
        }

        public virtual IResult<bool> Execute(Core.Model.Person person)
        {
            try
            {
                var uuid = person.Id;
                // Only the first employment in collection order is read. With no employments the
                // end date is null, and that null then overwrites the stored WorkEndDate.
                var lastEmpEndDate = person.Employments?.FirstOrDefault()?.EndDate;
                var forename = person.Forename;
                var surname = person.Surname;
                var ni = person.NiNumber;
                var deceased = person.Deceased;

                Leaver leaver = _repository.Get(uuid);
                if (leaver != null)
                {
                    if (leaver.WorkEndDate != lastEmpEndDate)
                    {
                        leaver.WorkEndDate = lastEmpEndDate;
                    }
                    if (leaver.Forename != forename)
                    {
                        leaver.Forename = forename;
                    }
                    if (leaver.Surname != surname)
                    {
                        leaver.Surname = surname;
                    }
                    // A blank incoming NI number is ignored so the stored one is kept, unlike the
                    // names, which are copied even when null or empty.
                    if (leaver.NiNumber != ni && !string.IsNullOrWhiteSpace(ni))
                    {
                        leaver.NiNumber = ni;
                    }

                    if (leaver.Deceased != deceased)
                    {
                        leaver.Deceased = deceased;
                    }

                    // Only an existing leaver reaches Update; this command never creates a leaver
                    // record.
                    return _repository.Update(leaver).ToResult();
                }

                return (false).ToFailure("Unable to find employee with uuid:" + uuid);
            }
            catch (Exception e)
            {
                // A null person also ends up here, because reading person.Id throws.
                return (false).ToFailure(e);
            }
        }
    }
}
