/*
 * Wraps an employee DTO for an import screen, adding only an IsImported flag that raises change
 * notices through Set and can be set only from inside this assembly.
 */
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;

namespace AE.UI.Wrappers
{
	public class ImportEmployeeWrapper : EmployeeWrapper
	{
		private bool _isImported;
		public bool IsImported
		{
			get
			{
				return _isImported;
			}
			internal set
			{
				this.Set(() => IsImported, ref _isImported, value);
			}
		}
		public ImportEmployeeWrapper(EmployeeDTO employeeDTO) : base(employeeDTO)
		{
			
		}

		public ImportEmployeeWrapper(EmployeeDTO employeeDTO, IAppServiceAE aeService) : base(employeeDTO, aeService)
		{
		}
	}

}
