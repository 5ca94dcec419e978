/*
 * Entity for rows of the cash-analysis view: a section, a net pay figure, twelve numbered quantity
 * columns, twelve numbered cash-value columns, and a total and total net pay. A row is keyed by an
 * identifier with no key columns and owned by a CompanyIdentifier. Validate checks UID and then
 * defers to the shared EntityValidator. Clone and GetHashCode walk all twenty-eight columns in
 * declaration order, and the constructor zeroes four of them.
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
	/// The table-source attribute names the view the rows come from. The metadata class it points
	/// to is empty, so it adds no DataAnnotations rules.
	/// </summary>
	[AccessTableSource("view_cashanalysis")]
	[MetadataType(typeof(ViewCashAnalysisEntityMetadata))]
	public class ViewCashAnalysisEntity : IDomainEntity
	{
		#region Foreign Keys
		private ViewCashAnalysisIdentifier uid = new ViewCashAnalysisIdentifier();
		/// <summary>
		/// The setter casts to ViewCashAnalysisIdentifier, so another IIdentifier type throws
		/// InvalidCastException, and null is stored as is.
		/// </summary>
		public virtual IIdentifier UID
		{
			get 
			{
				return uid;
			}
			set 
			{
				uid = (ViewCashAnalysisIdentifier)value;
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
					uid = new ViewCashAnalysisIdentifier();
				}
				
			}
		}
		
		public virtual bool HasParent { get { return true; } }
		
		/// <summary>
		/// <para>The type of identity, i.e. ViewCashAnalysisIdentifier</para>
		/// </summary>
		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewCashAnalysisIdentifier);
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
		/// Nothing is checked until the result is enumerated. The UID message comes first, and only
		/// if UID was set to null, followed by whatever the shared validator yields.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
		foreach (var result in DomainServices.EntityValidator.Validate<ViewCashAnalysisEntity>(this, validationContext))
		{
			yield return result;
		}

		}
		#endregion
		#region Implementation of ICloneable
		/// <summary>
		/// All twenty-eight columns are copied, so the copy's Section, NetPay, Total and
		/// TotalNetPay take this entity's values, including null, rather than the constructor's
		/// zeros. UID and Parent come from the field initialisers.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewCashAnalysisEntity
			{	
				Section = this.Section,
				NetPay = this.NetPay,
				Qty1 = this.Qty1,
				Qty2 = this.Qty2,
				Qty3 = this.Qty3,
				Qty4 = this.Qty4,
				Qty5 = this.Qty5,
				Qty6 = this.Qty6,
				Qty7 = this.Qty7,
				Qty8 = this.Qty8,
				Qty9 = this.Qty9,
				Qty10 = this.Qty10,
				Qty11 = this.Qty11,
				Qty12 = this.Qty12,
				CashValue1 = this.CashValue1,
				CashValue2 = this.CashValue2,
				CashValue3 = this.CashValue3,
				CashValue4 = this.CashValue4,
				CashValue5 = this.CashValue5,
				CashValue6 = this.CashValue6,
				CashValue7 = this.CashValue7,
				CashValue8 = this.CashValue8,
				CashValue9 = this.CashValue9,
				CashValue10 = this.CashValue10,
				CashValue11 = this.CashValue11,
				CashValue12 = this.CashValue12,
				Total = this.Total,
				TotalNetPay = this.TotalNetPay
			
			};
		}
		#endregion

		#region GetHashCode
		/// <summary>
		/// Seeds 37 and passes it by reference through Entity.Hash once per column, in declaration
		/// order. A new column is left out of the hash unless it is added here.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.Section);
			Entity.Hash(ref result, this.NetPay);
			Entity.Hash(ref result, this.Qty1);
			Entity.Hash(ref result, this.Qty2);
			Entity.Hash(ref result, this.Qty3);
			Entity.Hash(ref result, this.Qty4);
			Entity.Hash(ref result, this.Qty5);
			Entity.Hash(ref result, this.Qty6);
			Entity.Hash(ref result, this.Qty7);
			Entity.Hash(ref result, this.Qty8);
			Entity.Hash(ref result, this.Qty9);
			Entity.Hash(ref result, this.Qty10);
			Entity.Hash(ref result, this.Qty11);
			Entity.Hash(ref result, this.Qty12);
			Entity.Hash(ref result, this.CashValue1);
			Entity.Hash(ref result, this.CashValue2);
			Entity.Hash(ref result, this.CashValue3);
			Entity.Hash(ref result, this.CashValue4);
			Entity.Hash(ref result, this.CashValue5);
			Entity.Hash(ref result, this.CashValue6);
			Entity.Hash(ref result, this.CashValue7);
			Entity.Hash(ref result, this.CashValue8);
			Entity.Hash(ref result, this.CashValue9);
			Entity.Hash(ref result, this.CashValue10);
			Entity.Hash(ref result, this.CashValue11);
			Entity.Hash(ref result, this.CashValue12);
			Entity.Hash(ref result, this.Total);
			Entity.Hash(ref result, this.TotalNetPay);
		
			return result;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Section is a nullable short, and the constructor starts it at 0.
		/// </summary>
		[AccessColumnSource("Section")]
		public virtual short? Section { get; set; }

		[AccessColumnSource("NetPay")]
		public virtual double? NetPay { get; set; }

		/// <summary>
		/// Qty1 to Qty12 are nullable ints that the constructor leaves null, so a new entity
		/// reports no value rather than zero for each of them.
		/// </summary>
		[AccessColumnSource("Qty1")]
		public virtual int? Qty1 { get; set; }

		[AccessColumnSource("Qty2")]
		public virtual int? Qty2 { get; set; }

		[AccessColumnSource("Qty3")]
		public virtual int? Qty3 { get; set; }

		[AccessColumnSource("Qty4")]
		public virtual int? Qty4 { get; set; }

		[AccessColumnSource("Qty5")]
		public virtual int? Qty5 { get; set; }

		[AccessColumnSource("Qty6")]
		public virtual int? Qty6 { get; set; }

		[AccessColumnSource("Qty7")]
		public virtual int? Qty7 { get; set; }

		[AccessColumnSource("Qty8")]
		public virtual int? Qty8 { get; set; }

		[AccessColumnSource("Qty9")]
		public virtual int? Qty9 { get; set; }

		[AccessColumnSource("Qty10")]
		public virtual int? Qty10 { get; set; }

		[AccessColumnSource("Qty11")]
		public virtual int? Qty11 { get; set; }

		[AccessColumnSource("Qty12")]
		public virtual int? Qty12 { get; set; }

		/// <summary>
		/// CashValue1 to CashValue12 are nullable doubles, also left null by the constructor.
		/// </summary>
		[AccessColumnSource("CashValue1")]
		public virtual double? CashValue1 { get; set; }

		[AccessColumnSource("CashValue2")]
		public virtual double? CashValue2 { get; set; }

		[AccessColumnSource("CashValue3")]
		public virtual double? CashValue3 { get; set; }

		[AccessColumnSource("CashValue4")]
		public virtual double? CashValue4 { get; set; }

		[AccessColumnSource("CashValue5")]
		public virtual double? CashValue5 { get; set; }

		[AccessColumnSource("CashValue6")]
		public virtual double? CashValue6 { get; set; }

		[AccessColumnSource("CashValue7")]
		public virtual double? CashValue7 { get; set; }

		[AccessColumnSource("CashValue8")]
		public virtual double? CashValue8 { get; set; }

		[AccessColumnSource("CashValue9")]
		public virtual double? CashValue9 { get; set; }

		[AccessColumnSource("CashValue10")]
		public virtual double? CashValue10 { get; set; }

		[AccessColumnSource("CashValue11")]
		public virtual double? CashValue11 { get; set; }

		[AccessColumnSource("CashValue12")]
		public virtual double? CashValue12 { get; set; }

		/// <summary>
		/// Total is a nullable int while TotalNetPay is a nullable double, and both start at 0 on a
		/// new entity.
		/// </summary>
		[AccessColumnSource("Total")]
		public virtual int? Total { get; set; }

		[AccessColumnSource("TotalNetPay")]
		public virtual double? TotalNetPay { get; set; }

		#endregion
		#region Constructor (sets defaults)
		/// <summary>
		/// Only Section, NetPay, Total and TotalNetPay start at 0. The twenty-four numbered
		/// quantity and cash-value columns start null.
		/// </summary>
		public ViewCashAnalysisEntity()
		{	
			this.Section = 0;
			this.NetPay = 0;
			this.Total = 0;
			this.TotalNetPay = 0;
		}
		#endregion
		#region Id Columns
		#endregion
		#region Accumulators
		#endregion
	}
}
