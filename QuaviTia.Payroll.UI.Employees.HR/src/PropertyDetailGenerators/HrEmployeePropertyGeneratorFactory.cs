/*
 * Creates the HR person generators, handing each one the two person records and the shared
 * AutoMapper mapper. Construction also publishes the instance through the static Instance
 * property, so static callers reach the most recently constructed factory.
 */
using AutoMapper;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators
{
    public class HrEmployeePropertyGeneratorFactory
    {
        private readonly IMapper _mapper;

        public static HrEmployeePropertyGeneratorFactory Instance { get; internal set; }

        public HrEmployeePropertyGeneratorFactory(IMapper mapper)
        {
            _mapper = mapper;
            Instance = this;
        }

        /// <summary>
        /// Every call of these methods builds a new generator; nothing is cached.
        /// </summary>
        public HrEmployeeUpdatePropertiesGenerator GetEmployeeUpdatePropertiesGenerator(
            PersonDto payrollEmployee, PersonDto cacheEmployee) =>
            new HrEmployeeUpdatePropertiesGenerator(payrollEmployee, cacheEmployee, _mapper);

        public HrLeaverPropertiesGenerator GetLeaverPropertiesGenerator(
            PersonDto payrollEmployee, PersonDto cacheEmployee) => new HrLeaverPropertiesGenerator(
            payrollEmployee, cacheEmployee, _mapper);

        public EmployeePropertiesGenerator GetEmployeePropertiesGenerator(
            PersonDto payrollEmployee, PersonDto cacheEmployee) =>
            new EmployeePropertiesGenerator(payrollEmployee, cacheEmployee, _mapper);
    }
}
