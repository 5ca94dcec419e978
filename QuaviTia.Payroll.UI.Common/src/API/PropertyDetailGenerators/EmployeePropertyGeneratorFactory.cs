/*
 * Hands out the three employee property generators, each built with the mapper given to this
 * factory's constructor.
 */
using AutoMapper;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class EmployeePropertyGeneratorFactory
    {
        private readonly IMapper _mapper;

        /// <summary>
        /// Each construction overwrites this, so it refers to the most recently built factory; it
        /// stays null until one is built.
        /// </summary>
        public static EmployeePropertyGeneratorFactory Instance { get; internal set; }

        public EmployeePropertyGeneratorFactory(IMapper mapper)
        {
            _mapper = mapper;
            Instance = this;
        }

        /// <summary>
        /// Each call builds a new generator, so its cached comparison and validation state starts
        /// empty.
        /// </summary>
        public EmployeeUpdatePropertiesGenerator GetEmployeeUpdatePropertiesGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee)
        {
            return new EmployeeUpdatePropertiesGenerator(payrollEmployee, cacheEmployee, _mapper);
        }

        public LeaverPropertiesGenerator GetLeaverPropertiesGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee)
        {
            return new LeaverPropertiesGenerator(payrollEmployee, cacheEmployee, _mapper);
        }

        public EmployeePropertiesGenerator GetEmployeePropertiesGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee)
        {
            return new EmployeePropertiesGenerator(payrollEmployee, cacheEmployee, _mapper);
        }
    }
}
