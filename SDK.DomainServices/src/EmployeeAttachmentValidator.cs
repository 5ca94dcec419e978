/*
 * Checks an employee attachment entity against rules chosen by the attachment type in its UID.
 * AdditionalValidation is the hook that the base Validate runs first, so its results come before
 * any Priority results, and ValidatePriority adds none. Every failed rule yields its own
 * ValidationResult with code -1 and the member names concerned, so the caller receives all
 * problems rather than only the first.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;

	using System.Collections.Generic;
	using SDK.DomainServices.Interfaces;
	using SDK.DomainServices.Properties;

	public class EmployeeAttachmentValidator : EmployeeAttachmentValidatorInternal
    {
		/// <summary>
		/// Rules are independent, so one entity can fail several; for example a FamilyCourtOrder
		/// with nonzero NormalDeduction and nonzero ProtectedEarnings yields two results. The
		/// validation context is not consulted here.
		/// </summary>
		public override IEnumerable<ValidationResult> AdditionalValidation(EmployeeAttachmentEntity entity, IEntityValidationContext validationContext)
		{
			// The as cast gives null both when UID is null and when it is another identifier type;
			// either way one UID result is yielded and no type rules run.
			var uid = entity.UID as EmployeeAttachmentIdentifier; 
			if (uid == null)
			{
				yield return new ValidationResult(-1, "UID cannot be null", new[] { "UID" });
				yield break;
			}

			switch (uid.Type)
			{
				// These types carry no extra field rules and pass as they are.
				case Interfaces.AttachmentTypes.AttachmentOrder:
				case Interfaces.AttachmentTypes.OtherDesignated:
				case Interfaces.AttachmentTypes.Other:
				case Interfaces.AttachmentTypes.TradeUnionBenefitFund:
				case Interfaces.AttachmentTypes.StudentLoanPGLPlan1:
					break;
				// For these types all three amounts must be zero, and each nonzero amount yields a
				// separate result tagged AttachReference.
				case Interfaces.AttachmentTypes.FamilyCourtOrder:
				case Interfaces.AttachmentTypes.DEA_CSA_For_Divorce:
				case Interfaces.AttachmentTypes.HighCourtWritOrWarrantofArrestment:
				case Interfaces.AttachmentTypes.WelshWritOrWarrantOfArrestment:
				case Interfaces.AttachmentTypes.LocalAuthorityCouncilTax:
					if (entity.NormalDeduction != 0)
					{
						yield return new ValidationResult(-1, 
							"Normal deduction rate must be zero for this attachment type", 
							new[] { "AttachReference" });
					}
					if (entity.ProtectedEarnings != 0)
					{
						yield return new ValidationResult(-1, 
							"Protected earnings must be zero for this attachment type", 
							new[] { "AttachReference" });
					}
					if (entity.ProtectedEarningsCarriedForward != 0)
					{
						yield return new ValidationResult(-1, 
							"Protected earnings must be zero for this attachment type", 
							new[] { "AttachReference" });
					}
					break;
				// A normal deduction is allowed here, but protected earnings, current or carried
				// forward, are not.
				case Interfaces.AttachmentTypes.AssetSeizureAndSaleOrder:
				case Interfaces.AttachmentTypes.FinesAttachmentOrder:
					if (entity.ProtectedEarnings != 0)
					{
						yield return new ValidationResult(-1, 
							"Protected earnings must be zero for this attachment type", 
							new[] { "AttachReference" });
					}
					if (entity.ProtectedEarningsCarriedForward != 0)
					{
						yield return new ValidationResult(-1, 
							"Protected earnings must be zero for this attachment type", 
							new[] { "AttachReference" });
					}
					break;
				// Same protected-earnings rules, plus a CourtReference that is not null or empty;
				// that failure names both AttachReference and CourtReference.
				case Interfaces.AttachmentTypes.EqualInstalments:
					if (entity.ProtectedEarnings != 0)
					{
						yield return new ValidationResult(-1, 
							"Protected earnings must be zero for this attachment type", 
							new[] { "AttachReference" });
					}
					if (entity.ProtectedEarningsCarriedForward != 0)
					{
						yield return new ValidationResult(-1, 
							"Protected earnings must be zero for this attachment type", 
							new[] { "AttachReference" });
					}
					if (String.IsNullOrEmpty(entity.CourtReference))
					{
						yield return new ValidationResult(-1, 
							"Court Reference must be set", 
							new[] { "AttachReference", "CourtReference" });
					}
					break;
				// Only the normal deduction must be zero; protected earnings are not checked for
				// this type.
				case Interfaces.AttachmentTypes.ChildSupport:
					if (entity.NormalDeduction != 0)
					{
						yield return new ValidationResult(-1, 
							"Normal deduction rate must be zero for this attachment type", 
							new[] { "AttachReference" });
					}
					break;
				// Any type not listed above is rejected.
				default:
					yield return new ValidationResult(-1, 
						"Attachment reference is not a valid attachment type", 
						new[] { "AttachReference" });
					break;
			}
		}

		/// <summary>
		/// Yields nothing, so a selected Priority check never adds a result.
		/// </summary>
		public override IEnumerable<ValidationResult> ValidatePriority(EmployeeAttachmentEntity entity)
		{
			yield break;
		}
    }
}
