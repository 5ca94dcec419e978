/*
 * Pairs an organise-data step with the employee wrappers that the step applies to.
 */
using System.Collections.Generic;
using AE.HillValley.Wrappers;
namespace AE.HillValley.ViewModels
{
    public class OrganiseDataStepArguments
    {
        public OrganiseDataEnum Step { get; set; }

        public IEnumerable<HillValleyEmployeeWrapper> Employees { get; set; }
    }
}
