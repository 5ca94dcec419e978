using System;
using System.Collections.Generic;

namespace SDK.DomainServices
{
	[AccessTableSource("view_updates")]
	[System.ComponentModel.DataAnnotations.MetadataType(typeof(SDK.DomainServices.ViewUpdatesEntityMetadata))]
	public partial class ViewUpdatesEntity : SDK.DomainServices.Interfaces.IDomainEntity
	{
		/// <summary>
		///Gets or sets the <see cref="SDK.CrossCutting.IIdentifier">IIdentifier</see> that uniquely identifies this <see cref="SDK.DomainServices.ViewUpdatesEntity">ViewUpdatesEntity</see>.
		/// </summary>
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			get { return this.uid; }
			set { this.uid = (SDK.DomainServices.ViewUpdatesIdentifier) value; }
		}

		private ViewUpdatesIdentifier uid = new ViewUpdatesIdentifier();

		public virtual SDK.CrossCutting.IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				if (this.uid == null)
				{
					this.uid = new SDK.DomainServices.ViewUpdatesIdentifier();
				}
			}
		}

		private SDK.DomainServices.CompanyIdentifier parent = new SDK.DomainServices.CompanyIdentifier();

		public ViewUpdatesEntity()
		{
			this.TaxWeek = 0;
			this.TaxMonth = 0;
			this.TaxYearStart = 0;
			this.NIGross8Wks = 0;
			this.HolPrd = 0;
			this.HolBase = 0;
			this.HolPay = 0;
			this.SSPWks = 0;
			this.SSPBand = 0;
			this.SMPWks = 0;
			this.SMPRecovd = 0;
			this.SMPNICComp = 0;
			this.NICHolRecovd = 0;
			this.RefundFlag = 0;
			this.EmployerPensCur = 0;
			this.EmployerPensHol = 0;
			this.EmployeePensCur = 0;
			this.EmployeePensHol = 0;
			this.WaitDays = 0;
			this.UpdateVersion = 0;
			this.AVCAmountCur = 0;
			this.AVCAmountHol = 0;
			this.Status = 0;
			this.TotalHours = 0;
			this.TotalPay = 0;
			this.SAPWks = 0;
			this.SAPRecovd = 0;
			this.SAPNICComp = 0;
			this.SPPWks = 0;
			this.SPPAWks = 0;
			this.SPPRecovd = 0;
			this.SPPNICComp = 0;
			this.TotalGross = 0;
			this.GrossForTax = 0;
			this.GrossForTaxTD = 0;
			this.GrossForNIC = 0;
			this.FreePayTD = 0;
			this.AddPayTD = 0;
			this.AdjustTaxPayTD = 0;
			this.PreTaxPay = 0;
			this.PreTaxDed = 0;
			this.TaxDueTD = 0;
			this.TaxDue = 0;
			this.KCodeRegLimit = 0;
			this.TaxPaid = 0;
			this.TaxNotCol = 0;
			this.TaxPaidTD = 0;
			this.PstTaxPay = 0;
			this.PstTaxDed = 0;
			this.CourtOrders = 0;
			this.StdNICEarns = 0;
			this.EmployeeNIC = 0;
			this.EmployerNIC = 0;
			this.ConOutNICEarns = 0;
			this.ConOutNICEmployee = 0;
			this.NetPay1 = 0;
			this.CashRndBF = 0;
			this.NetPay2 = 0;
			this.CashRndCF = 0;
			this.RndNetPay = 0;
			this.SSPPaid = 0;
			this.SMPPaid = 0;
			this.NICHolNotConOut = 0;
			this.EmployerRebate = 0;
			this.NICEarnsToLEL = 0;
			this.NICEarnsToET = 0;
			this.NICEarnsToUAP = 0;
			this.NICEarnsToUEL = 0;
			this.EmployeeRebate = 0;
			this.NICEarnsToEeET = 0;
			this.NICEarnsToErET = 0;
			this.TaxCreditsCur = 0;
			this.TaxCreditsHol = 0;
			this.SLRPaymentCur = 0;
			this.SLRPaymentHol = 0;
			this.StdNICEarnsHol = 0;
			this.TaxRefundWithheld = 0;
			this.PaidTaxRefundWithheld = 0;
			this.EmploymentStatus = 0;
			this.EmployeeRebatePaid = 0;
			this.TotalAttachCosts = 0;
			this.Pensionable = 0;
			this.HolidayFundTD = 0;
			this.HolidayFundPaid = 0;
			this.HolidayFundAccrued = 0;
			this.HolidaySchemeRef = 0;
			this.HolidayFundPaidHol = 0;
			this.HolidayFundAccruedHol = 0;
			this.PrimaryRebate = 0;
			this.SecondaryRebate = 0;
			this.DirEENICCur = 0;
			this.DirERNICCur = 0;
			this.DirERRebateCur = 0;
			this.DirEERebateCur = 0;
			this.DirEENICPrv1 = 0;
			this.DirERNICPrv1 = 0;
			this.DirERRebatePrv1 = 0;
			this.DirEERebatePrv1 = 0;
			this.DirEarnsAdjPrv1 = 0;
			this.DirEENICPrv2 = 0;
			this.DirERNICPrv2 = 0;
			this.DirERRebatePrv2 = 0;
			this.DirEERebatePrv2 = 0;
			this.DirEarnsAdjPrv2 = 0;
			this.DirEENICPrv3 = 0;
			this.DirERNICPrv3 = 0;
			this.DirERRebatePrv3 = 0;
			this.DirEERebatePrv3 = 0;
			this.DirEarnsAdjPrv3 = 0;
			this.RndNetPaySecAcc = 0;
			this.NetForGrossCur = 0;
			this.NetForGrossHol = 0;
			this.TaxCostOfNetPay = 0;
			this.NICostOfNetPay = 0;
			this.CostOfNetPay = 0;
			this.TotalLoansPaid = 0;
			this.TotalLoansPaidHol = 0;
			this.SAPPaid = 0;
			this.SPPPaid = 0;
			this.HolidayFundPaidByEmployer = 0;
			this.DirectorStatus = 0;
			this.Sensitivity = 0;
			this.PayStatus = 0;
			this.DepartmentReference = 0;
			this.CCRef = 0;
			this.HolidaysTaken = 0;
			this.EmployeeEntitlement = 0;
			this.HolDayBF = 0;
			this.SLPriority = 0;
			this.SLProtEarns = 0;
			this.HolUnitsRemain = 0;
			this.HolUnitsTaken = 0;
			this.HolEntitlementPeriod = 1;
			this.P45Gross = 0;
			this.P45Tax = 0;
			this.TotalGrossTD = 0;
			this.NICGrossTD = 0;
			this.TaxGrossTD = 0;
			this.TotalTaxTD = 0;
			this.StdEarnsTD = 0;
			this.EmployerNICTD = 0;
			this.EmployeeNICTD = 0;
			this.SSPPaidTD = 0;
			this.SSPPaidInPIW = 0;
			this.SMPPaidTD = 0;
			this.SMPWksTD = 0;
			this.PensnEmployerTD = 0;
			this.PensnEmployeeTD = 0;
			this.HolPayTD = 0;
			this.NetPayTD = 0;
			this.SAPPaidTD = 0;
			this.SAPWksTD = 0;
			this.SPPPaidTD = 0;
			this.SPPWksTD = 0;
			this.SPPAWksTD = 0;
			this.SalarySacrificeAmount = 0;
			this.GrossPayForSalarySacrifice = 0;
			this.UserID = 0;
		}

		public virtual bool HasParent
		{
			get
			{
				return true;
			}
		}

		public virtual Type IdentityType
		{
			get
			{
				return typeof(SDK.DomainServices.ViewUpdatesIdentifier);
			}
		}

		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(SDK.DomainServices.CompanyIdentifier);
			}
		}

		public virtual IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> Validate(SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
		{
			if (this.UID == null) { yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent); }

			foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) { yield return result; }
		}

	}

	public partial class ViewUpdatesEntity : SDK.DomainServices.Interfaces.IBaseDomainEntity, SDK.DomainServices.Interfaces.IEntity, System.ICloneable { }
}
