/*
 * Maps an employee's document hosting settings from sgtbl_EmployeeDocumentHosting: an upload flag,
 * a login, timesheet enabling with an import date, and a wage verification status. Its key holds
 * only the employee Reference. Parent is an EmployeeIdentifier derived from that Reference on read
 * and written back on set. Validate adds only a UID check before EntityValidator's results, and
 * Clone and GetHashCode cover the five column values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class EmployeeDocumentHostingEntityMetadata
    {
    }

    [AccessTableSource("sgtbl_EmployeeDocumentHosting")]
    [MetadataType(typeof(EmployeeDocumentHostingEntityMetadata))]
    public class EmployeeDocumentHostingEntity : IDomainEntity, IDomainEntityAccessLevel
  {
		/// <summary>
		/// The parent instance is reused. Each Parent read overwrites its Reference, so a reference
		/// held from an earlier read changes on the next read.
		/// </summary>
		private EmployeeDocumentHostingIdentifier uid = new EmployeeDocumentHostingIdentifier();
		private EmployeeIdentifier parent = new EmployeeIdentifier();

		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { uid = (EmployeeDocumentHostingIdentifier)value; }
		}

		public virtual IParentIdentifier Parent
		{
			get
			{
				if (this.uid != null)
				{
					this.parent.Reference = this.uid.Reference;
					
				}

				return this.parent;
			}
			set
			{
				if (this.uid == null)
				{
					this.uid = new EmployeeDocumentHostingIdentifier();
				}
				// Null clears Reference to 0. A value that is not an EmployeeIdentifier makes the
				// as-cast null and throws NullReferenceException.
				this.uid.Reference = value != null ? (value as EmployeeIdentifier).Reference : default(int);
			}
		}

		public virtual bool HasParent
		{
			get { return true; }
		}

		public virtual Type IdentityType
		{
			get { return typeof(EmployeeDocumentHostingIdentifier); }
		}

		public virtual Type ParentIdentityType
		{
			get { return typeof(EmployeeIdentifier); }
		}

		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}

			foreach (var result in EntityValidator.Validate<EmployeeDocumentHostingEntity>(this, validationContext))
			{
				yield return result;
			}
		}

    /// <summary>
    /// New settings start with uploads and timesheets off but wage verification status true; Login
    /// and TimesheetsImportDate stay null.
    /// </summary>
    public EmployeeDocumentHostingEntity()
    {
      this.Upload = false;
      this.EnableTimesheets = false;
      this.WageVerificationStatus = true;
    }
    public virtual Nullable<short> AccessLevel { get; set; }

    public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

    [AccessColumnSource("Upload")]
    public virtual bool Upload { get; set; }

    [AccessColumnSource("Login")]
    public virtual string Login { get; set; }

    [AccessColumnSource("EnableTimesheets")]
    public virtual bool EnableTimesheets { get; set; }

    [AccessColumnSource("TimesheetsImportDate")]
    public virtual Nullable<DateTime> TimesheetsImportDate { get; set; }

    [AccessColumnSource("WageVerificationStatus")]
    public virtual bool WageVerificationStatus { get; set; }

    public virtual object Clone()
    {
      // The copy's UID and parent are newly constructed, so it has Reference 0 until a key is
      // assigned.
      return new EmployeeDocumentHostingEntity
      {
        Upload = this.Upload,
        Login = this.Login,
        EnableTimesheets = this.EnableTimesheets,
        TimesheetsImportDate = this.TimesheetsImportDate,
        WageVerificationStatus = this.WageVerificationStatus
      };
    }

    public override int GetHashCode()
    {
      int hash = 37;

      Entity.Hash(ref hash, this.Upload);
      Entity.Hash(ref hash, this.Login);
      Entity.Hash(ref hash, this.EnableTimesheets);
      Entity.Hash(ref hash, this.TimesheetsImportDate);
      Entity.Hash(ref hash, this.WageVerificationStatus);

      return hash;
    }
  }
}
