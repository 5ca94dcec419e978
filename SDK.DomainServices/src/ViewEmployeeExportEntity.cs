/*
 * Holds one row of the view_employeeexport source as a flat record of nullable column values. Each
 * row is keyed by a ViewEmployeeExportIdentifier and tied to a CompanyIdentifier parent. Each data
 * property carries an AccessColumnSource attribute naming its column, and the class-level
 * AccessTableSource attribute names the source. The constructor seeds some counts and pay figures
 * with zero and the booleans with false. Clone copies the column values into a new instance that
 * gets its own fresh identifier objects, and GetHashCode folds the same column values into one
 * number. Validate checks that a UID exists before passing the remaining checks to
 * EntityValidator.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace SDK.DomainServices
{
	/// <summary>
	/// Names the table or view whose rows fill this type, while MetadataType points DataAnnotations
	/// at a separate class that holds metadata for these properties.
	/// </summary>
	[AccessTableSource("view_employeeexport")]
	[MetadataType(typeof(ViewEmployeeExportEntityMetadata))]
	public class ViewEmployeeExportEntity : IDomainEntity, ICloneable
	{
		#region Protected Instance Fields
		/// <summary>
		/// Created with the entity, so UID is non-null unless a caller assigns null through the UID
		/// setter; Clone does not copy it.
		/// </summary>
		ViewEmployeeExportIdentifier uid = new ViewEmployeeExportIdentifier();
		/// <summary>
		/// Created with the entity and handed out by the Parent getter; ParentIdentityType reports
		/// its type.
		/// </summary>
		CompanyIdentifier parent = new CompanyIdentifier();
		#endregion


		#region Constructors
		/// <summary>
		/// Assigns 0 to the properties listed here, so a new entity reads 0 rather than null for
		/// them. The booleans already default to false, so assigning them false changes nothing.
		/// Every nullable property not listed, such as the dates, flags and scheme references,
		/// stays null until it is loaded or set.
		/// </summary>
		public ViewEmployeeExportEntity()
		{
			SMPWeeksWorked = 0;
			SMPWeeksTradeDispute = 0;
			SMPAverageWeeklyPay = 0;
			SAPWeeksWorked = 0;
			SAPWeeksTradeDispute = 0;
			SAPAverageWeeklyPay = 0;
			SPPWeeksWorked = 0;
			SPPWeeksTradeDispute = 0;
			SPPAverageWeeklyPay = 0;
			ShPPWeeksTradeDispute = 0;
			ShPPAverageWeeklyPay = 0;
			ShPPDeclaration = false;
			ShPPSPLiTDays = 0;
			ShPPSPLiTDaysThisPeriod = 0;
			ShPPWeeksAvailable = 0;
			ShPPWeeksToTake = 0;
			ShPPWeeksTakenTD = 0;
			SPPAWeeksWorked = 0;
			SPPAWeeksTradeDispute = 0;
			SPPAAverageWeeklyPay = 0;
			EEACitizen = false;
			Epm6Scheme = false;
			RecentlyBereaved = false;
		}
		#endregion

		#region Public Properties
		#region UID, Parent and HasParent
		/// <summary>
		/// Returns the identifier field typed as the interface. The setter casts to
		/// ViewEmployeeExportIdentifier, so assigning any other IIdentifier implementation throws
		/// InvalidCastException. Assigning null stores null, and Validate then reports a missing
		/// UID.
		/// </summary>
		public virtual IIdentifier UID
		{
			get
			{
				return this.uid;
			}
			set
			{
				this.uid = (ViewEmployeeExportIdentifier)value;
			}
		}

		/// <summary>
		/// The getter returns the CompanyIdentifier that was created with the entity.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get
			{
				return this.parent;
			}
			set
			{
				if (this.uid == null) this.uid = new ViewEmployeeExportIdentifier();
			}
		}

		/// <summary>
		/// Reported as true for every instance, which fits the parent identifier that exists from
		/// construction.
		/// </summary>
		public virtual bool HasParent
		{
			get
			{
				return true;
			}
		}
		#endregion


		/// <summary>
		/// Lets generic code learn the concrete key type without reading UID, which may be null.
		/// </summary>
		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewEmployeeExportIdentifier);
			}
		}

		/// <summary>
		/// Matches the type of the parent field returned by Parent.
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}

		/// <summary>
		/// Each data property below maps to the column named in its attribute. Nullable types let a
		/// null column value stay null instead of becoming 0 or a default date.
		/// </summary>
		[AccessColumnSource("SchemeReference1")]
		public virtual System.Int16? SchemeReference1 { get; set; }

		[AccessColumnSource("SchemeReference2")]
		public virtual System.Int16? SchemeReference2 { get; set; }

		[AccessColumnSource("SchemeReference3")]
		public virtual System.Int16? SchemeReference3 { get; set; }

		[AccessColumnSource("SchemeReference4")]
		public virtual System.Int16? SchemeReference4 { get; set; }

		[AccessColumnSource("SchemeReference5")]
		public virtual System.Int16? SchemeReference5 { get; set; }

		[AccessColumnSource("SMPManualPaymentFlag")]
		public virtual System.Int32? SMPManualPaymentFlag { get; set; }

		[AccessColumnSource("SMPEWCDate")]
		public virtual System.DateTime? SMPEWCDate { get; set; }

		[AccessColumnSource("SMPBabyDueDate")]
		public virtual System.DateTime? SMPBabyDueDate { get; set; }

		[AccessColumnSource("SMPEndedWorkDate")]
		public virtual System.DateTime? SMPEndedWorkDate { get; set; }

		[AccessColumnSource("SMPReturnedWorkDate")]
		public virtual System.DateTime? SMPReturnedWorkDate { get; set; }

		/// <summary>
		/// Week counts are Int16, so they hold values from -32768 to 32767.
		/// </summary>
		[AccessColumnSource("SMPWeeksWorked")]
		public virtual System.Int16? SMPWeeksWorked { get; set; }

		[AccessColumnSource("SMPWeeksTradeDispute")]
		public virtual System.Int16? SMPWeeksTradeDispute { get; set; }

		/// <summary>
		/// Pay figures are Double, so they carry fractional amounts subject to binary rounding.
		/// </summary>
		[AccessColumnSource("SMPAverageWeeklyPay")]
		public virtual System.Double? SMPAverageWeeklyPay { get; set; }

		[AccessColumnSource("SMPEvidenceReceivedFlag")]
		public virtual System.Int32? SMPEvidenceReceivedFlag { get; set; }

		[AccessColumnSource("SMPStartedBySicknessFlag")]
		public virtual System.Int32? SMPStartedBySicknessFlag { get; set; }

		[AccessColumnSource("SAPManualPaymentFlag")]
		public virtual System.Int32? SAPManualPaymentFlag { get; set; }

		[AccessColumnSource("SAPMatchingDate")]
		public virtual System.DateTime? SAPMatchingDate { get; set; }

		[AccessColumnSource("SAPExpectedDate")]
		public virtual System.DateTime? SAPExpectedDate { get; set; }

		[AccessColumnSource("SAPActualDate")]
		public virtual System.DateTime? SAPActualDate { get; set; }

		[AccessColumnSource("SAPEndedWorkDate")]
		public virtual System.DateTime? SAPEndedWorkDate { get; set; }

		[AccessColumnSource("SAPReturnedWorkDate")]
		public virtual System.DateTime? SAPReturnedWorkDate { get; set; }

		[AccessColumnSource("SAPWeeksWorked")]
		public virtual System.Int16? SAPWeeksWorked { get; set; }

		[AccessColumnSource("SAPWeeksTradeDispute")]
		public virtual System.Int16? SAPWeeksTradeDispute { get; set; }

		[AccessColumnSource("SAPAverageWeeklyPay")]
		public virtual System.Double? SAPAverageWeeklyPay { get; set; }

		[AccessColumnSource("SAPEvidenceReceivedFlag")]
		public virtual System.Int32? SAPEvidenceReceivedFlag { get; set; }

		[AccessColumnSource("SPPManualPaymentFlag")]
		public virtual System.Int32? SPPManualPaymentFlag { get; set; }

		[AccessColumnSource("SPPBabyDueDate")]
		public virtual System.DateTime? SPPBabyDueDate { get; set; }

		[AccessColumnSource("SPPDateOfBirth")]
		public virtual System.DateTime? SPPDateOfBirth { get; set; }

		[AccessColumnSource("SPPEndedWorkDate")]
		public virtual System.DateTime? SPPEndedWorkDate { get; set; }

		[AccessColumnSource("SPPReturnedWorkDate")]
		public virtual System.DateTime? SPPReturnedWorkDate { get; set; }

		[AccessColumnSource("SPPWeeksWorked")]
		public virtual System.Int16? SPPWeeksWorked { get; set; }

		[AccessColumnSource("SPPWeeksTradeDispute")]
		public virtual System.Int16? SPPWeeksTradeDispute { get; set; }

		[AccessColumnSource("SPPAverageWeeklyPay")]
		public virtual System.Double? SPPAverageWeeklyPay { get; set; }

		[AccessColumnSource("SPPEvidenceReceivedFlag")]
		public virtual System.Int32? SPPEvidenceReceivedFlag { get; set; }

		[AccessColumnSource("ShPPManualPaymentFlag")]
		public virtual System.Int32? ShPPManualPaymentFlag { get; set; }

		[AccessColumnSource("ShPPBabyDueDate")]
		public virtual System.DateTime? ShPPBabyDueDate { get; set; }

		[AccessColumnSource("ShPPDateOfBirth")]
		public virtual System.DateTime? ShPPDateOfBirth { get; set; }

		[AccessColumnSource("ShPPEndedWorkDate")]
		public virtual System.DateTime? ShPPEndedWorkDate { get; set; }

		[AccessColumnSource("ShPPReturnedWorkDate")]
		public virtual System.DateTime? ShPPReturnedWorkDate { get; set; }

		[AccessColumnSource("ShPPWeeksWorked")]
		public virtual System.Int16? ShPPWeeksWorked { get; set; }

		[AccessColumnSource("ShPPWeeksTradeDispute")]
		public virtual System.Int16? ShPPWeeksTradeDispute { get; set; }

		[AccessColumnSource("ShPPAverageWeeklyPay")]
		public virtual System.Double? ShPPAverageWeeklyPay { get; set; }

		[AccessColumnSource("ShPPEvidenceReceivedFlag")]
		public virtual System.Int32? ShPPEvidenceReceivedFlag { get; set; }

		/// <summary>
		/// Strings need no nullable wrapper; these three start null, and Clone copies their
		/// references.
		/// </summary>
		[AccessColumnSource("ShPPPartnerForenames")]
		public virtual System.String ShPPPartnerForenames { get; set; }

		[AccessColumnSource("ShPPPartnerSurname")]
		public virtual System.String ShPPPartnerSurname { get; set; }

		[AccessColumnSource("ShPPPartnerNINO")]
		public virtual System.String ShPPPartnerNINO { get; set; }

		/// <summary>
		/// Unlike most columns here, this boolean is not nullable, so it cannot hold a null source
		/// value; it reads false unless set.
		/// </summary>
		[AccessColumnSource("ShPPDeclaration")]
		public virtual System.Boolean ShPPDeclaration { get; set; }

		[AccessColumnSource("ShPPSPLiTDays")]
		public virtual System.Int16? ShPPSPLiTDays { get; set; }

		[AccessColumnSource("ShPPSPLiTDaysThisPeriod")]
		public virtual System.Int16? ShPPSPLiTDaysThisPeriod { get; set; }

		[AccessColumnSource("ShPPWeeksAvailable")]
		public virtual System.Int16? ShPPWeeksAvailable { get; set; }

		[AccessColumnSource("ShPPWeeksToTake")]
		public virtual System.Int16? ShPPWeeksToTake { get; set; }

		[AccessColumnSource("ShPPWeeksTakenTD")]
		public virtual System.Int16? ShPPWeeksTakenTD { get; set; }

		[AccessColumnSource("SPPAManualPaymentFlag")]
		public virtual System.Int32? SPPAManualPaymentFlag { get; set; }

		[AccessColumnSource("SPPAMatchingDate")]
		public virtual System.DateTime? SPPAMatchingDate { get; set; }

		[AccessColumnSource("SPPABabyDueDate")]
		public virtual System.DateTime? SPPABabyDueDate { get; set; }

		[AccessColumnSource("SPPABabyDeliveredDate")]
		public virtual System.DateTime? SPPABabyDeliveredDate { get; set; }

		[AccessColumnSource("SPPAEndedWorkDate")]
		public virtual System.DateTime? SPPAEndedWorkDate { get; set; }

		[AccessColumnSource("SPPAReturnedToWorkDate")]
		public virtual System.DateTime? SPPAReturnedToWorkDate { get; set; }

		[AccessColumnSource("SPPAWeeksWorked")]
		public virtual System.Int16? SPPAWeeksWorked { get; set; }

		[AccessColumnSource("SPPAWeeksTradeDispute")]
		public virtual System.Int16? SPPAWeeksTradeDispute { get; set; }

		[AccessColumnSource("SPPAAverageWeeklyPay")]
		public virtual System.Double? SPPAAverageWeeklyPay { get; set; }

		[AccessColumnSource("SPPAEvidenceReceivedFlag")]
		public virtual System.Int32? SPPAEvidenceReceivedFlag { get; set; }

		[AccessColumnSource("AccomodationStatus")]
		public virtual System.Int16? AccomodationStatus { get; set; }

		/// <summary>
		/// This and the next two booleans are also non-nullable and start false.
		/// </summary>
		[AccessColumnSource("EEACitizen")]
		public virtual System.Boolean EEACitizen { get; set; }

		[AccessColumnSource("Epm6Scheme")]
		public virtual System.Boolean Epm6Scheme { get; set; }

		[AccessColumnSource("RecentlyBereaved")]
		public virtual System.Boolean RecentlyBereaved { get; set; }

		/// <summary>
		/// Last column. Clone and GetHashCode both end with it, so a column added after it must
		/// also be added to both to keep them in step.
		/// </summary>
		[AccessColumnSource("AnnualPension")]
		public virtual System.Double? AnnualPension { get; set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Builds a new entity through the parameterless constructor, then overwrites every column
		/// property with this instance's value, so the constructor's zero seeds never survive. UID
		/// and Parent are not copied. The copy carries its own new identifier objects, so its
		/// Reference is 0 until a caller sets UID.
		/// </summary>
		public virtual object Clone()
		{
			// The initializer runs after the constructor. For example, if SMPWeeksWorked is null
			// on the source, the constructor first sets the copy's value to 0, then the
			// initializer assigns null back, so the copy matches the source.
			return new ViewEmployeeExportEntity
			{
				SchemeReference1 = this.SchemeReference1,
				SchemeReference2 = this.SchemeReference2,
				SchemeReference3 = this.SchemeReference3,
				SchemeReference4 = this.SchemeReference4,
				SchemeReference5 = this.SchemeReference5,
				SMPManualPaymentFlag = this.SMPManualPaymentFlag,
				SMPEWCDate = this.SMPEWCDate,
				SMPBabyDueDate = this.SMPBabyDueDate,
				SMPEndedWorkDate = this.SMPEndedWorkDate,
				SMPReturnedWorkDate = this.SMPReturnedWorkDate,
				SMPWeeksWorked = this.SMPWeeksWorked,
				SMPWeeksTradeDispute = this.SMPWeeksTradeDispute,
				SMPAverageWeeklyPay = this.SMPAverageWeeklyPay,
				SMPEvidenceReceivedFlag = this.SMPEvidenceReceivedFlag,
				SMPStartedBySicknessFlag = this.SMPStartedBySicknessFlag,
				SAPManualPaymentFlag = this.SAPManualPaymentFlag,
				SAPMatchingDate = this.SAPMatchingDate,
				SAPExpectedDate = this.SAPExpectedDate,
				SAPActualDate = this.SAPActualDate,
				SAPEndedWorkDate = this.SAPEndedWorkDate,
				SAPReturnedWorkDate = this.SAPReturnedWorkDate,
				SAPWeeksWorked = this.SAPWeeksWorked,
				SAPWeeksTradeDispute = this.SAPWeeksTradeDispute,
				SAPAverageWeeklyPay = this.SAPAverageWeeklyPay,
				SAPEvidenceReceivedFlag = this.SAPEvidenceReceivedFlag,
				SPPManualPaymentFlag = this.SPPManualPaymentFlag,
				SPPBabyDueDate = this.SPPBabyDueDate,
				SPPDateOfBirth = this.SPPDateOfBirth,
				SPPEndedWorkDate = this.SPPEndedWorkDate,
				SPPReturnedWorkDate = this.SPPReturnedWorkDate,
				SPPWeeksWorked = this.SPPWeeksWorked,
				SPPWeeksTradeDispute = this.SPPWeeksTradeDispute,
				SPPAverageWeeklyPay = this.SPPAverageWeeklyPay,
				SPPEvidenceReceivedFlag = this.SPPEvidenceReceivedFlag,
				ShPPManualPaymentFlag = this.ShPPManualPaymentFlag,
				ShPPBabyDueDate = this.ShPPBabyDueDate,
				ShPPDateOfBirth = this.ShPPDateOfBirth,
				ShPPEndedWorkDate = this.ShPPEndedWorkDate,
				ShPPReturnedWorkDate = this.ShPPReturnedWorkDate,
				ShPPWeeksWorked = this.ShPPWeeksWorked,
				ShPPWeeksTradeDispute = this.ShPPWeeksTradeDispute,
				ShPPAverageWeeklyPay = this.ShPPAverageWeeklyPay,
				ShPPEvidenceReceivedFlag = this.ShPPEvidenceReceivedFlag,
				ShPPPartnerForenames = this.ShPPPartnerForenames,
				ShPPPartnerSurname = this.ShPPPartnerSurname,
				ShPPPartnerNINO = this.ShPPPartnerNINO,
				ShPPDeclaration = this.ShPPDeclaration,
				ShPPSPLiTDays = this.ShPPSPLiTDays,
				ShPPSPLiTDaysThisPeriod = this.ShPPSPLiTDaysThisPeriod,
				ShPPWeeksAvailable = this.ShPPWeeksAvailable,
				ShPPWeeksToTake = this.ShPPWeeksToTake,
				ShPPWeeksTakenTD = this.ShPPWeeksTakenTD,
				SPPAManualPaymentFlag = this.SPPAManualPaymentFlag,
				SPPAMatchingDate = this.SPPAMatchingDate,
				SPPABabyDueDate = this.SPPABabyDueDate,
				SPPABabyDeliveredDate = this.SPPABabyDeliveredDate,
				SPPAEndedWorkDate = this.SPPAEndedWorkDate,
				SPPAReturnedToWorkDate = this.SPPAReturnedToWorkDate,
				SPPAWeeksWorked = this.SPPAWeeksWorked,
				SPPAWeeksTradeDispute = this.SPPAWeeksTradeDispute,
				SPPAAverageWeeklyPay = this.SPPAAverageWeeklyPay,
				SPPAEvidenceReceivedFlag = this.SPPAEvidenceReceivedFlag,
				AccomodationStatus = this.AccomodationStatus,
				EEACitizen = this.EEACitizen,
				Epm6Scheme = this.Epm6Scheme,
				RecentlyBereaved = this.RecentlyBereaved,
				AnnualPension = this.AnnualPension
			};
		}

		/// <summary>
		/// Written as an iterator, so no check runs until the caller enumerates the result, and
		/// each new enumeration repeats the checks. The UID result comes first, followed by
		/// whatever EntityValidator yields for this entity and context.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// UID is non-null from construction, so this only fires after a caller assigns null to
			// UID. Validation then continues rather than stopping at this result.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}

			// Hands the remaining checks to EntityValidator with the same context and yields each
			// of its results in turn.
			foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
				yield return result;
		}

		/// <summary>
		/// Combines the column properties, in declaration order, into one number through
		/// Entity.Hash, which updates the running value passed by reference. The identifier and
		/// parent are left out, so entities with equal column values but different keys give the
		/// same hash, and a clone gives the same hash as its source.
		/// </summary>
		public override int GetHashCode()
		{
			// 37 is the seed; each Entity.Hash call below starts from the value left by the call
			// before it.
			int hashCode = 37;
			Entity.Hash(ref hashCode, this.SchemeReference1);
			Entity.Hash(ref hashCode, this.SchemeReference2);
			Entity.Hash(ref hashCode, this.SchemeReference3);
			Entity.Hash(ref hashCode, this.SchemeReference4);
			Entity.Hash(ref hashCode, this.SchemeReference5);
			Entity.Hash(ref hashCode, this.SMPManualPaymentFlag);
			Entity.Hash(ref hashCode, this.SMPEWCDate);
			Entity.Hash(ref hashCode, this.SMPBabyDueDate);
			Entity.Hash(ref hashCode, this.SMPEndedWorkDate);
			Entity.Hash(ref hashCode, this.SMPReturnedWorkDate);
			Entity.Hash(ref hashCode, this.SMPWeeksWorked);
			Entity.Hash(ref hashCode, this.SMPWeeksTradeDispute);
			Entity.Hash(ref hashCode, this.SMPAverageWeeklyPay);
			Entity.Hash(ref hashCode, this.SMPEvidenceReceivedFlag);
			Entity.Hash(ref hashCode, this.SMPStartedBySicknessFlag);
			Entity.Hash(ref hashCode, this.SAPManualPaymentFlag);
			Entity.Hash(ref hashCode, this.SAPMatchingDate);
			Entity.Hash(ref hashCode, this.SAPExpectedDate);
			Entity.Hash(ref hashCode, this.SAPActualDate);
			Entity.Hash(ref hashCode, this.SAPEndedWorkDate);
			Entity.Hash(ref hashCode, this.SAPReturnedWorkDate);
			Entity.Hash(ref hashCode, this.SAPWeeksWorked);
			Entity.Hash(ref hashCode, this.SAPWeeksTradeDispute);
			Entity.Hash(ref hashCode, this.SAPAverageWeeklyPay);
			Entity.Hash(ref hashCode, this.SAPEvidenceReceivedFlag);
			Entity.Hash(ref hashCode, this.SPPManualPaymentFlag);
			Entity.Hash(ref hashCode, this.SPPBabyDueDate);
			Entity.Hash(ref hashCode, this.SPPDateOfBirth);
			Entity.Hash(ref hashCode, this.SPPEndedWorkDate);
			Entity.Hash(ref hashCode, this.SPPReturnedWorkDate);
			Entity.Hash(ref hashCode, this.SPPWeeksWorked);
			Entity.Hash(ref hashCode, this.SPPWeeksTradeDispute);
			Entity.Hash(ref hashCode, this.SPPAverageWeeklyPay);
			Entity.Hash(ref hashCode, this.SPPEvidenceReceivedFlag);
			Entity.Hash(ref hashCode, this.ShPPManualPaymentFlag);
			Entity.Hash(ref hashCode, this.ShPPBabyDueDate);
			Entity.Hash(ref hashCode, this.ShPPDateOfBirth);
			Entity.Hash(ref hashCode, this.ShPPEndedWorkDate);
			Entity.Hash(ref hashCode, this.ShPPReturnedWorkDate);
			Entity.Hash(ref hashCode, this.ShPPWeeksWorked);
			Entity.Hash(ref hashCode, this.ShPPWeeksTradeDispute);
			Entity.Hash(ref hashCode, this.ShPPAverageWeeklyPay);
			Entity.Hash(ref hashCode, this.ShPPEvidenceReceivedFlag);
			Entity.Hash(ref hashCode, this.ShPPPartnerForenames);
			Entity.Hash(ref hashCode, this.ShPPPartnerSurname);
			Entity.Hash(ref hashCode, this.ShPPPartnerNINO);
			Entity.Hash(ref hashCode, this.ShPPDeclaration);
			Entity.Hash(ref hashCode, this.ShPPSPLiTDays);
			Entity.Hash(ref hashCode, this.ShPPSPLiTDaysThisPeriod);
			Entity.Hash(ref hashCode, this.ShPPWeeksAvailable);
			Entity.Hash(ref hashCode, this.ShPPWeeksToTake);
			Entity.Hash(ref hashCode, this.ShPPWeeksTakenTD);
			Entity.Hash(ref hashCode, this.SPPAManualPaymentFlag);
			Entity.Hash(ref hashCode, this.SPPAMatchingDate);
			Entity.Hash(ref hashCode, this.SPPABabyDueDate);
			Entity.Hash(ref hashCode, this.SPPABabyDeliveredDate);
			Entity.Hash(ref hashCode, this.SPPAEndedWorkDate);
			Entity.Hash(ref hashCode, this.SPPAReturnedToWorkDate);
			Entity.Hash(ref hashCode, this.SPPAWeeksWorked);
			Entity.Hash(ref hashCode, this.SPPAWeeksTradeDispute);
			Entity.Hash(ref hashCode, this.SPPAAverageWeeklyPay);
			Entity.Hash(ref hashCode, this.SPPAEvidenceReceivedFlag);
			Entity.Hash(ref hashCode, this.AccomodationStatus);
			Entity.Hash(ref hashCode, this.EEACitizen);
			Entity.Hash(ref hashCode, this.Epm6Scheme);
			Entity.Hash(ref hashCode, this.RecentlyBereaved);
			Entity.Hash(ref hashCode, this.AnnualPension);

			// The result may change when any listed property changes, so an entity stored as a key
			// in a hash-based collection should not be modified while stored.
			return hashCode;
		}
		#endregion
	}
}
