/*
 * Registers an AutoMapper mapping from StarterLeaverStatusDto to StarterLeaverStatus, matching
 * members by name.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public class EmployeeProfile : Profile
    {
        public EmployeeProfile()
        {
            CreateMap<StarterLeaverStatusDto, StarterLeaverStatus>();
        }
    }
}
