/*
 * Maps each row of the view_jobhistory table source onto a domain entity, binding its properties
 * to columns through AccessColumnSource attributes. Each instance owns a ViewJobHistoryIdentifier,
 * keyed by Instance and Reference, as its UID and a CompanyIdentifier as its parent. Validate
 * reports a missing UID before handing the entity to EntityValidator, and its results appear only
 * as the sequence is enumerated. Clone and GetHashCode both cover the column-bound properties but
 * not the identifiers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

#pragma warning disable 1591

namespace SDK.DomainServices
{
	/// <summary>
	/// MetadataType names ViewJobHistoryEntityMetadata, which has no members, so the only
	/// annotations are the ones on the properties here.
	/// </summary>
	[AccessTableSource("view_jobhistory")]
	[MetadataType(typeof(ViewJobHistoryEntityMetadata))]
	public class ViewJobHistoryEntity: SDK.DomainServices.Interfaces.IDomainEntity
	{
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			get
			{
				return uid;
			}
			set
			{
				// Any IIdentifier other than ViewJobHistoryIdentifier makes this cast throw
				// InvalidCastException, while null is accepted and stored.
				uid = (ViewJobHistoryIdentifier)value;
			}
		}

		/// <summary>
		/// Built with the instance, so a fresh entity has Instance 0 and Reference 0 until a caller
		/// assigns a UID.
		/// </summary>
		ViewJobHistoryIdentifier uid = new ViewJobHistoryIdentifier();
		/// <summary>
		/// Returned by Parent on every read.
		/// </summary>
		CompanyIdentifier parent = new CompanyIdentifier();

		public virtual SDK.CrossCutting.IParentIdentifier Parent
		{
			get
			{
				return parent;
			}
			set
			{
				if (null == uid) uid = new ViewJobHistoryIdentifier();
			}
		}

		public virtual Boolean HasParent
		{
			// Always true, since every instance holds a CompanyIdentifier parent.
			get { return true; }
		}

		/// <summary>Gets the identity type of the current entity</summary>
		/// <returns>The Type of identity of the current entity</returns>
		public virtual Type IdentityType
		{
			get { return typeof(ViewJobHistoryIdentifier); }
		}

		/// <summary>Gets the identity type of the parent entity</summary>
		/// <returns>The identity Type of the parent entity</returns>
		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}

		/// <summary>
		/// Works as an iterator, so a caller that never enumerates the result never runs the
		/// checks. The UID check does not end the sequence, and the EntityValidator results follow
		/// it.
		/// </summary>
		public virtual IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}

			foreach (var result in EntityValidator.Validate(this, validationContext))
				yield return result;
		}

		/// <summary>
		/// Zeroes Department, CostCentre, YearlySalary, ContractedHours and EmpPeriodDuration.
		/// FullTime and the text and date columns stay null.
		/// </summary>
		public ViewJobHistoryEntity()
		{

			Department = 0;
			CostCentre = 0;
			YearlySalary = 0;
			ContractedHours = 0;
			// EmpPeriodDuration is Int16?, so the literal 0 is converted to a short.
			EmpPeriodDuration = 0;
		}


		// [JobTitle], varchar
		[AccessColumnSource("JobTitle")]
		public virtual String JobTitle { get; set; }

		// [DateFrom], datetime
		[AccessColumnSource("DateFrom")]
		public virtual DateTime? DateFrom { get; set; }

		// [DateTo], datetime
		[AccessColumnSource("DateTo")]
		public virtual DateTime? DateTo { get; set; }

		// [Grade], varchar
		[AccessColumnSource("Grade")]
		public virtual String Grade { get; set; }

		// [Department], int
		[AccessColumnSource("Department")]
		public virtual Int32? Department { get; set; }

		// [CostCentre], int
		[AccessColumnSource("CostCentre")]
		public virtual Int32? CostCentre { get; set; }

		// [YearlySalary], float
		[AccessColumnSource("YearlySalary")]
		public virtual Double? YearlySalary { get; set; }

		// [FullTime], int
		[AccessColumnSource("FullTime")]
		public virtual Int32? FullTime { get; set; }

		// [ContractedHours], float
		[AccessColumnSource("ContractedHours")]
		public virtual Double? ContractedHours { get; set; }

		// [Notes], text
		[AccessColumnSource("Notes")]
		public virtual String Notes { get; set; }

		// [DepartmentRef], varchar
		[AccessColumnSource("DepartmentRef")]
		public virtual String DepartmentRef { get; set; }

		// [CostCentreRef], varchar
		[AccessColumnSource("CostCentreRef")]
		public virtual String CostCentreRef { get; set; }

		// [NoticePeriod], text
		[AccessColumnSource("NoticePeriod")]
		public virtual String NoticePeriod { get; set; }

		// [NoticeDetails], text
		[AccessColumnSource("NoticeDetails")]
		public virtual String NoticeDetails { get; set; }

		// [EmploymentPeriod], text
		[AccessColumnSource("EmploymentPeriod")]
		public virtual String EmploymentPeriod { get; set; }

		// [EmploymentDetails], text
		[AccessColumnSource("EmploymentDetails")]
		public virtual String EmploymentDetails { get; set; }

		// [SSPTerms], text
		[AccessColumnSource("SSPTerms")]
		public virtual String SSPTerms { get; set; }

		// [SSPDetails], text
		[AccessColumnSource("SSPDetails")]
		public virtual String SSPDetails { get; set; }

		// [EmpPeriodUntilDate], datetime
		[AccessColumnSource("EmpPeriodUntilDate")]
		public virtual DateTime? EmpPeriodUntilDate { get; set; }

		// [EmpPeriodDuration], smallint
		[AccessColumnSource("EmpPeriodDuration")]
		public virtual Int16? EmpPeriodDuration { get; set; }

		// [EmpPeriodTimeScale], varchar
		[AccessColumnSource("EmpPeriodTimeScale")]
		public virtual String EmpPeriodTimeScale { get; set; }

		/// <summary>
		/// Copies all column-bound properties. The copy keeps its own new UID, with Instance 0 and
		/// Reference 0, and its own parent instead of this entity's.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewJobHistoryEntity
			{
				JobTitle = this.JobTitle,
				DateFrom = this.DateFrom,
				DateTo = this.DateTo,
				Grade = this.Grade,
				Department = this.Department,
				CostCentre = this.CostCentre,
				YearlySalary = this.YearlySalary,
				FullTime = this.FullTime,
				ContractedHours = this.ContractedHours,
				Notes = this.Notes,
				DepartmentRef = this.DepartmentRef,
				CostCentreRef = this.CostCentreRef,
				NoticePeriod = this.NoticePeriod,
				NoticeDetails = this.NoticeDetails,
				EmploymentPeriod = this.EmploymentPeriod,
				EmploymentDetails = this.EmploymentDetails,
				SSPTerms = this.SSPTerms,
				SSPDetails = this.SSPDetails,
				EmpPeriodUntilDate = this.EmpPeriodUntilDate,
				EmpPeriodDuration = this.EmpPeriodDuration,
				EmpPeriodTimeScale = this.EmpPeriodTimeScale
			};
		}

		/// <summary>
		/// Seeds with 37 and lets Entity.Hash update the running value by ref for each column
		/// property in declaration order. Two entities that differ only in UID therefore hash the
		/// same.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;

			// A property added to the entity must also be added here and to Clone to take part in
			// hashing and copying.
			Entity.Hash(ref hash, this.JobTitle);
			Entity.Hash(ref hash, this.DateFrom);
			Entity.Hash(ref hash, this.DateTo);
			Entity.Hash(ref hash, this.Grade);
			Entity.Hash(ref hash, this.Department);
			Entity.Hash(ref hash, this.CostCentre);
			Entity.Hash(ref hash, this.YearlySalary);
			Entity.Hash(ref hash, this.FullTime);
			Entity.Hash(ref hash, this.ContractedHours);
			Entity.Hash(ref hash, this.Notes);
			Entity.Hash(ref hash, this.DepartmentRef);
			Entity.Hash(ref hash, this.CostCentreRef);
			Entity.Hash(ref hash, this.NoticePeriod);
			Entity.Hash(ref hash, this.NoticeDetails);
			Entity.Hash(ref hash, this.EmploymentPeriod);
			Entity.Hash(ref hash, this.EmploymentDetails);
			Entity.Hash(ref hash, this.SSPTerms);
			Entity.Hash(ref hash, this.SSPDetails);
			Entity.Hash(ref hash, this.EmpPeriodUntilDate);
			Entity.Hash(ref hash, this.EmpPeriodDuration);
			Entity.Hash(ref hash, this.EmpPeriodTimeScale);

			return hash;
		}
	}
}
