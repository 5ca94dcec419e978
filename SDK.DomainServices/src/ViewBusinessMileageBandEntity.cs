/*
 * Entity for rows of the business-mileage band view: a reference, a band number, the band's from
 * and to values, and a benefit percentage. A row is keyed by an identifier with no key columns and
 * owned by a CompanyIdentifier. Validate checks UID and then defers to the shared EntityValidator.
 * Clone and GetHashCode cover the five columns in declaration order, and the constructor starts
 * every column at zero.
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
	[AccessTableSource("view_businessmileageband")]
	[MetadataType(typeof(ViewBusinessMileageBandEntityMetadata))]
	public class ViewBusinessMileageBandEntity : IDomainEntity
	{
		#region Foreign Keys
		private ViewBusinessMileageBandIdentifier uid = new ViewBusinessMileageBandIdentifier();
		/// <summary>
		/// The setter casts to ViewBusinessMileageBandIdentifier, so another IIdentifier type
		/// throws InvalidCastException, while null passes the cast.
		/// </summary>
		public virtual IIdentifier UID
		{
			get 
			{
				return uid;
			}
			set 
			{
				uid = (ViewBusinessMileageBandIdentifier)value;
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
					uid = new ViewBusinessMileageBandIdentifier();
				}
				
			}
		}
		
		public virtual bool HasParent { get { return true; } }
		
		/// <summary>
		/// <para>The type of identity, i.e. ViewBusinessMileageBandIdentifier</para>
		/// </summary>
		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewBusinessMileageBandIdentifier);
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
		/// This is a lazy iterator. The UID message can appear only after UID was set to null,
		/// since the field starts with a new identifier.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
		foreach (var result in DomainServices.EntityValidator.Validate<ViewBusinessMileageBandEntity>(this, validationContext))
		{
			yield return result;
		}

		}
		#endregion
		#region Implementation of ICloneable
		/// <summary>
		/// The copy's UID and Parent come from the field initialisers, and the five columns
		/// overwrite the zeros its constructor set.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewBusinessMileageBandEntity
			{	
				MileReference = this.MileReference,
				MileBand = this.MileBand,
				MileBandFrom = this.MileBandFrom,
				MileBandTo = this.MileBandTo,
				BenefitPercentage = this.BenefitPercentage
			
			};
		}
		#endregion

		#region GetHashCode
		/// <summary>
		/// Seeds 37 and threads it by reference through Entity.Hash for each of the five columns in
		/// order.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.MileReference);
			Entity.Hash(ref result, this.MileBand);
			Entity.Hash(ref result, this.MileBandFrom);
			Entity.Hash(ref result, this.MileBandTo);
			Entity.Hash(ref result, this.BenefitPercentage);
		
			return result;
		}
		#endregion

		#region Properties
		/// <summary>
		/// MileReference is a short and the band columns are int. None of these four can be null,
		/// unlike BenefitPercentage.
		/// </summary>
		[AccessColumnSource("MileReference")]
		public virtual short MileReference { get; set; }

		[AccessColumnSource("MileBand")]
		public virtual int MileBand { get; set; }

		[AccessColumnSource("MileBandFrom")]
		public virtual int MileBandFrom { get; set; }

		[AccessColumnSource("MileBandTo")]
		public virtual int MileBandTo { get; set; }

		[AccessColumnSource("BenefitPercentage")]
		public virtual double? BenefitPercentage { get; set; }

		#endregion
		#region Constructor (sets defaults)
		/// <summary>
		/// The four integer columns are non-nullable and so default to 0 regardless. The assignment
		/// that changes a new entity is BenefitPercentage, which becomes 0 instead of null.
		/// </summary>
		public ViewBusinessMileageBandEntity()
		{	
			this.MileReference = 0;
			this.MileBand = 0;
			this.MileBandFrom = 0;
			this.MileBandTo = 0;
			this.BenefitPercentage = 0;
		}
		#endregion
		#region Id Columns
		#endregion
		#region Accumulators
		#endregion
	}
}
