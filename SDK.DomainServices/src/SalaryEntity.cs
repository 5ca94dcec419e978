/*
 * Basic salary and contracted hours with their periods. The constructor starts the amounts at
 * zero, both period enums at None and PayByNet at false, and Clone copies all five values.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class SalaryEntity : IEntity, System.ICloneable
	{
		public SalaryEntity()
		{
			BasicSalary = 0.0;
			SalaryEvery = SalaryEvery.None;
			PayByNet = false;
			ContractedHours = 0.0;
			ContractedHoursEvery = EmployeeContractedHoursEvery.None;
		}

		public virtual double BasicSalary { get; set; }

		public virtual SalaryEvery SalaryEvery { get; set; }

		public virtual bool PayByNet { get; set; }

		public virtual double ContractedHours { get; set; }

		public virtual EmployeeContractedHoursEvery ContractedHoursEvery { get; set; }

		public virtual object Clone()
		{
			return new SalaryEntity()
			{
				BasicSalary = BasicSalary,
				SalaryEvery = SalaryEvery,
				PayByNet = PayByNet,
				ContractedHours = ContractedHours,
				ContractedHoursEvery = ContractedHoursEvery
			};
		}
	}
}
