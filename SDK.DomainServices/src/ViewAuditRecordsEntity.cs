/*
 * Entity for rows of the audit-records view: a timestamp, a user name and details, keyed by a
 * ViewAuditRecordsIdentifier and owned by a CompanyIdentifier. Validate first checks that UID is
 * present, then passes on whatever the shared EntityValidator yields. Clone and GetHashCode cover
 * only the three data columns.
 */
#region Using

using System;
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{	
	/// <summary>
	/// The table-source attribute names the view the rows come from. MetadataType points
	/// DataAnnotations at a metadata class that declares nothing, so it adds no rules.
	/// </summary>
	[AccessTableSource("view_auditrecords")]
	[MetadataType(typeof(ViewAuditRecordsEntityMetadata))]
	public class ViewAuditRecordsEntity : IDomainEntity
	{
		#region Foreign Keys
		private ViewAuditRecordsIdentifier uid = new ViewAuditRecordsIdentifier();
		/// <summary>
		/// The setter casts to ViewAuditRecordsIdentifier, so assigning another IIdentifier type
		/// throws InvalidCastException. Null passes the cast.
		/// </summary>
		public virtual IIdentifier UID
		{
			get 
			{
				return uid;
			}
			set 
			{
				uid = (ViewAuditRecordsIdentifier)value;
			}
		}
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual IParentIdentifier Parent 
		{
			get
			{
				return parent;
			}
			set
			{
				if (uid == null)
				{
					uid = new ViewAuditRecordsIdentifier();
				}
				
			}
		}
		
		public virtual bool HasParent { get { return true; } }
		
		/// <summary>
		/// <para>The type of identity, i.e. ViewAuditRecordsIdentifier</para>
		/// </summary>
		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewAuditRecordsIdentifier);
			}
		}
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}
		#endregion

		#region Validation
		/// <summary>
		/// This is an iterator, so nothing runs until the result is enumerated. The uid field
		/// starts non-null, so the UID message appears only after UID was set to null.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
		foreach (var result in DomainServices.EntityValidator.Validate<ViewAuditRecordsEntity>(this, validationContext))
		{
			yield return result;
		}

		}
		#endregion
		#region Implementation of ICloneable
		/// <summary>
		/// The copy gets new default uid and parent values from the field initialisers, and only
		/// the three columns are carried over.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewAuditRecordsEntity
			{	
				DateOfAction = this.DateOfAction,
				UserName = this.UserName,
				Details = this.Details
			
			};
		}
		#endregion

		#region GetHashCode
		/// <summary>
		/// Seeds 37 and passes it by reference through Entity.Hash once per column, in declaration
		/// order, then returns the resulting value.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.DateOfAction);
			Entity.Hash(ref result, this.UserName);
			Entity.Hash(ref result, this.Details);
		
			return result;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The column-source names match the property names one to one.
		/// </summary>
		[AccessColumnSource("DateOfAction")]
		public virtual DateTime? DateOfAction { get; set; }

		[AccessColumnSource("UserName")]
		[StringLength(-1, ErrorMessage="", MinimumLength=1)]
		public virtual string UserName { get; set; }

		[AccessColumnSource("Details")]
		[StringLength(-1, ErrorMessage="", MinimumLength=1)]
		public virtual string Details { get; set; }

		#endregion
		#region Id Columns
		#endregion
		#region Accumulators
		#endregion
	}
}
