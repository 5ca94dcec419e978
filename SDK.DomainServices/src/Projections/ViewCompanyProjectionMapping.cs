/*
 * Builds a one-way read mapping from ViewCompanyEntity to ViewCompanyProjection. ToProjection
 * returns a LINQ expression tree whose member initializer copies each listed entity property into
 * the projection property of the same name, and FromProjection refuses the reverse direction by
 * throwing. The IState argument is captured by the lambda, so every projection produced from one
 * returned expression is constructed with that same state object. No value is calculated or
 * converted on the way. The class keeps no fields of its own, so ToProjection can be called any
 * number of times and each call yields an independent expression bound to the state it was given.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{

	/// <summary>
	/// Projection Mapping Class for ViewCompany
	/// </summary>
	public class ViewCompanyProjectionMapping : BaseProjectionMapping<ViewCompanyEntity, ViewCompanyProjection>
	{

		/// <summary>
		/// Gets the expression that converts a ViewCompanyEntity to a ViewCompanyProjection.
		/// </summary>
		public override Expression<Func<ViewCompanyEntity, ViewCompanyProjection>> ToProjection(IState state)
		{
			// The return type is Expression<Func<...>> rather than a delegate, so the caller gets
			// a tree it can inspect, translate or compile before running it. Each assignment reads
			// one domainEntity property unchanged, so a type mismatch or a renamed property on
			// either side fails at compile time here rather than at run time. A projection
			// property left out of this list keeps whatever value the ViewCompanyProjection
			// constructor gives it. If the tree is compiled and invoked with a null entity, the
			// first read, UID, throws NullReferenceException. Example: ToProjection(s1) and
			// ToProjection(s2) produce two separate trees, the first passing s1 to every
			// projection it builds and the second passing s2.
			return domainEntity => new ViewCompanyProjection(state)
			{
				// Map Properties
				UID = domainEntity.UID,
				Addr1 = domainEntity.Addr1,
				Addr2 = domainEntity.Addr2,
				Addr3 = domainEntity.Addr3,
				Addr4 = domainEntity.Addr4,
				Addr5 = domainEntity.Addr5,
				Postcode = domainEntity.Postcode,
				Tel = domainEntity.Tel,
				TaxOfficeName = domainEntity.TaxOfficeName,
				TaxDistrict = domainEntity.TaxDistrict,
				TaxRef = domainEntity.TaxRef,
				Fax = domainEntity.Fax,
				EMail = domainEntity.EMail,
				IRReference_2 = domainEntity.IRReference_2,
				IRReference_3 = domainEntity.IRReference_3,
				IRBankAccOfficeName = domainEntity.IRBankAccOfficeName,
				IRBankAccSortCode = domainEntity.IRBankAccSortCode,
				IRBankAccNumber = domainEntity.IRBankAccNumber,
				IRBankAccName = domainEntity.IRBankAccName,
				IRBankAddress1 = domainEntity.IRBankAddress1,
				IRBankAddress2 = domainEntity.IRBankAddress2,
				IRBankAddress3 = domainEntity.IRBankAddress3,
				IRBankAddress4 = domainEntity.IRBankAddress4,
				IRBankAddress5 = domainEntity.IRBankAddress5,
				IRBankPostcode = domainEntity.IRBankPostcode,
				IRBankCountry = domainEntity.IRBankCountry,
				PayrollId = domainEntity.PayrollId,
				NatWestBanklineRef = domainEntity.NatWestBanklineRef,
				MergedData = domainEntity.MergedData,
				EnrolmentReviewDate = domainEntity.EnrolmentReviewDate,
				CashRound = domainEntity.CashRound,
				RetireMale = domainEntity.RetireMale,
				RetireFemale = domainEntity.RetireFemale,
				FirstCheque = domainEntity.FirstCheque,
				NextCheque = domainEntity.NextCheque,
				NLTransReference = domainEntity.NLTransReference,
				HolYearStartDate = domainEntity.HolYearStartDate,
				AbsYearStartDate = domainEntity.AbsYearStartDate,
				AutoNICHolFlag = domainEntity.AutoNICHolFlag,
				IncStatWkFlag = domainEntity.IncStatWkFlag,
				AddAbsCommentFlag = domainEntity.AddAbsCommentFlag,
				V52DiaryStyleFlag = domainEntity.V52DiaryStyleFlag,
				ShowZeroVal = domainEntity.ShowZeroVal,
				Analysis1 = domainEntity.Analysis1,
				Analysis2 = domainEntity.Analysis2,
				Analysis3 = domainEntity.Analysis3,
				Analysis4 = domainEntity.Analysis4,
				Analysis5 = domainEntity.Analysis5,
				ForecastByCV = domainEntity.ForecastByCV,
				ECON = domainEntity.ECON,
				CustomAbsence1 = domainEntity.CustomAbsence1,
				CustomAbsence2 = domainEntity.CustomAbsence2,
				CustomAbsence3 = domainEntity.CustomAbsence3,
				CustomAbsence4 = domainEntity.CustomAbsence4,
				CustomAbsence5 = domainEntity.CustomAbsence5,
				CustomAbsence6 = domainEntity.CustomAbsence6,
				CustomAbsence7 = domainEntity.CustomAbsence7,
				CustomAbsence8 = domainEntity.CustomAbsence8,
				CustomAbsence9 = domainEntity.CustomAbsence9,
				NationalHolidays = domainEntity.NationalHolidays,
				AutoUpdateDiaryFlag = domainEntity.AutoUpdateDiaryFlag,
				NLinkEnabled = domainEntity.NLinkEnabled,
				NLinkDestination = domainEntity.NLinkDestination,
				NLinkPath = domainEntity.NLinkPath,
				NLinkCCOverride = domainEntity.NLinkCCOverride,
				NLinkEEDataPNL = domainEntity.NLinkEEDataPNL,
				NLinkEEDataBS = domainEntity.NLinkEEDataBS,
				CustomReportSettings = domainEntity.CustomReportSettings,
				NLinkBlankOverride = domainEntity.NLinkBlankOverride,
				AutoAdvanceNetToGross = domainEntity.AutoAdvanceNetToGross,
				StoreHistData = domainEntity.StoreHistData,
				NLinkEEDataPNLCC = domainEntity.NLinkEEDataPNLCC,
				NLinkEEDataBSCC = domainEntity.NLinkEEDataBSCC,
				VarianceBasedAvePay = domainEntity.VarianceBasedAvePay,
				VarianceBasedLastUpdate = domainEntity.VarianceBasedLastUpdate,
				AdviseVariances = domainEntity.AdviseVariances,
				VarianceBasis = domainEntity.VarianceBasis,
				MultipleYTDsExist = domainEntity.MultipleYTDsExist,
				CessationDate = domainEntity.CessationDate,
				NLinkUseFunds = domainEntity.NLinkUseFunds,
				NLinkDataPath = domainEntity.NLinkDataPath,
				OnlineUpdateCheck = domainEntity.OnlineUpdateCheck,
				OnlineUpdatePrompt = domainEntity.OnlineUpdatePrompt,
				MinimumWageOptOut = domainEntity.MinimumWageOptOut,
				DefaultStatement = domainEntity.DefaultStatement,
				ClearEnterPaymentNotes = domainEntity.ClearEnterPaymentNotes,
				UseOldSSPEntry = domainEntity.UseOldSSPEntry,
				SortCode = domainEntity.SortCode,
				BankAcctNumber = domainEntity.BankAcctNumber,
				BankAcctName = domainEntity.BankAcctName,
				BldSocNumber = domainEntity.BldSocNumber,
				BACSReference = domainEntity.BACSReference,
				BankName = domainEntity.BankName,
				BankAddress1 = domainEntity.BankAddress1,
				BankAddress2 = domainEntity.BankAddress2,
				BankAddress3 = domainEntity.BankAddress3,
				BankAddress4 = domainEntity.BankAddress4,
				BankAddress5 = domainEntity.BankAddress5,
				BankPostcode = domainEntity.BankPostcode,
				BankTelephone = domainEntity.BankTelephone,
				BankFax = domainEntity.BankFax,
				AccountType = domainEntity.AccountType,
				BankEMail = domainEntity.BankEMail,
				EBankComponent = domainEntity.EBankComponent,
				IBAN = domainEntity.IBAN,
				BIC = domainEntity.BIC,
				UseBankAcctForEPS = domainEntity.UseBankAcctForEPS,
				IRAddr1 = domainEntity.IRAddr1,
				IRAddr2 = domainEntity.IRAddr2,
				IRAddr3 = domainEntity.IRAddr3,
				IRAddr4 = domainEntity.IRAddr4,
				IRAddr5 = domainEntity.IRAddr5,
				IRPostcode = domainEntity.IRPostcode,
				IRContact = domainEntity.IRContact,
				IRTel = domainEntity.IRTel,
				DSSAddr1 = domainEntity.DSSAddr1,
				DSSAddr2 = domainEntity.DSSAddr2,
				DSSAddr3 = domainEntity.DSSAddr3,
				DSSAddr4 = domainEntity.DSSAddr4,
				DSSAddr5 = domainEntity.DSSAddr5,
				DSSPostcode = domainEntity.DSSPostcode,
				DSSContact = domainEntity.DSSContact,
				DSSTel = domainEntity.DSSTel,
				SageAddr1 = domainEntity.SageAddr1,
				SageAddr2 = domainEntity.SageAddr2,
				SageAddr3 = domainEntity.SageAddr3,
				SageAddr4 = domainEntity.SageAddr4,
				SageAddr5 = domainEntity.SageAddr5,
				SageTel = domainEntity.SageTel,
				SagePostCode = domainEntity.SagePostCode,
				SageFax = domainEntity.SageFax,
				SageEMail = domainEntity.SageEMail,
				IRFax = domainEntity.IRFax,
				IREMail = domainEntity.IREMail,
				DSSFax = domainEntity.DSSFax,
				DSSEMail = domainEntity.DSSEMail,
				DSSRef = domainEntity.DSSRef,
				CsaReference = domainEntity.CsaReference,
				SAUTRef = domainEntity.SAUTRef,
				CorporationTaxRef = domainEntity.CorporationTaxRef,
				GARRADEXPensionsEnabled = domainEntity.GARRADEXPensionsEnabled,
				GARRADEXTieredPensionProvider = domainEntity.GARRADEXTieredPensionProvider,
				GARRADEXTiersStartDate = domainEntity.GARRADEXTiersStartDate,
				NetOfForeignTax = domainEntity.NetOfForeignTax,
				PensionPAYEScheme = domainEntity.PensionPAYEScheme,
				UUID = domainEntity.UUID,
				ApprenticeshipLevyCoSplit = domainEntity.ApprenticeshipLevyCoSplit,
				ApprenticeshipLevyCoAllowance = domainEntity.ApprenticeshipLevyCoAllowance,
				ApprenticeshipLevyCoThreshold = domainEntity.ApprenticeshipLevyCoThreshold,
				GARRADEXEmployerType = domainEntity.GARRADEXEmployerType
				};
		}

		/// <summary>
		/// This interface implementation is intentionally not supported.
		/// </summary>
		/// <param name="projectedEntity">The projected entity to map to a new or existing domain entity.</param>
		/// <param name="domainEntity">The domain entity to map from the projected entity.</param>
		public override void FromProjection(ViewCompanyProjection projectedEntity, ref ViewCompanyEntity domainEntity)
		{
			// Throws on every call, before reading projectedEntity or assigning domainEntity, so
			// the variable passed by ref keeps its prior value and no partly mapped entity is
			// returned. Only the ToProjection direction works for this pair of types. Changes made
			// to a ViewCompanyProjection therefore cannot be written back to a ViewCompanyEntity
			// through this class.
			throw new NotImplementedException();
		}
	}
}
