/*
 * Maps one row of the view_simpleadhocreport source onto an entity with generic slots: an ID and a
 * UserID, seven dates, four texts, eight numeric values and seven int? columns named BOOL1 to
 * BOOL7. The row is keyed by a ViewSimpleAdHocReportIdentifier, whose Reference column is the key,
 * and it sits under a CompanyIdentifier parent. The constructor zeroes UserID and the values, and
 * Validate checks the identifier before EntityValidator runs. Clone and GetHashCode both cover the
 * same 28 column properties.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;

namespace SDK.DomainServices
{   
    [AccessTableSource("view_simpleadhocreport")]
    [MetadataType(typeof(ViewSimpleAdHocReportEntityMetadata))]
	public class ViewSimpleAdHocReportEntity: IDomainEntity
	{
		/// <summary>
		/// Clone does not copy this field, so a clone's identifier is the one created here, whose
		/// Reference is 0 until it is set.
		/// </summary>
		private ViewSimpleAdHocReportIdentifier uid = new ViewSimpleAdHocReportIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

		public virtual IIdentifier UID
		{
			get{return uid;}
			// Casts the assigned value, so another IIdentifier type throws InvalidCastException.
			// Null is stored as null and makes Validate report the missing UID.
			set{uid = (ViewSimpleAdHocReportIdentifier)value;}
		}

		public virtual IParentIdentifier Parent
		{
			get{return parent;}
			set
			{
				if (uid is null) 
				{uid = new ViewSimpleAdHocReportIdentifier();}
			}
		}

		/// <summary>
		/// Indicates whether this Entity has a parent.
		/// </summary>
		public virtual bool HasParent
		{
			get	{return true;}
		}

		public virtual Type IdentityType 
		{
			get {return typeof(ViewSimpleAdHocReportIdentifier);} 
		}

		public virtual Type ParentIdentityType
		{
			get	{return typeof(CompanyIdentifier);}
		}

        /// <summary>
        /// Only UserID and Value1 to Value8 get a default of 0. ID, the dates, the texts and the
        /// BOOL columns start as null.
        /// </summary>
        public ViewSimpleAdHocReportEntity() : base() 
		{ 
			this.UserID = 0;
			this.Value1 = 0d;
			this.Value2 = 0d;
			this.Value3 = 0d;
			this.Value4 = 0d;
			this.Value5 = 0d;
			this.Value6 = 0d;
			this.Value7 = 0d;
			this.Value8 = 0d;
		}

		/// <summary>
		/// Runs lazily as an iterator. A null UID yields one UID error first, and every result from
		/// EntityValidator follows it.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{    
			if (this.UID is null)
				yield return new ValidationResult("This entity must have a UID.", nameof(UID), this.UID, this.Parent);

			foreach (var result in EntityValidator.Validate(this, validationContext))
				yield return result;
		}

		[AccessColumnSource("ID")]
		public virtual int? ID { get; set; }

		[AccessColumnSource("UserID")]
		public virtual int? UserID { get; set; }

		[AccessColumnSource("Date1")]
		public virtual DateTime? Date1 { get; set; }

		[AccessColumnSource("Date2")]
		public virtual DateTime? Date2 { get; set; }

		[AccessColumnSource("Date3")]
		public virtual DateTime? Date3 { get; set; }

		[AccessColumnSource("Date4")]
		public virtual DateTime? Date4 { get; set; }

		[AccessColumnSource("Date5")]
		public virtual DateTime? Date5 { get; set; }

		[AccessColumnSource("Date6")]
		public virtual DateTime? Date6 { get; set; }

		[AccessColumnSource("Date7")]
		public virtual DateTime? Date7 { get; set; }

		[AccessColumnSource("Text1")]
		public virtual string Text1 { get; set; }

		[AccessColumnSource("Text2")]
		public virtual string Text2 { get; set; }

		[AccessColumnSource("Text3")]
		public virtual string Text3 { get; set; }

		[AccessColumnSource("Text4")]
		public virtual string Text4 { get; set; }

		[AccessColumnSource("Value1")]
		public virtual double? Value1 { get; set; }

		[AccessColumnSource("Value2")]
		public virtual double? Value2 { get; set; }

		[AccessColumnSource("Value3")]
		public virtual double? Value3 { get; set; }

		[AccessColumnSource("Value4")]
		public virtual double? Value4 { get; set; }

		[AccessColumnSource("Value5")]
		public virtual double? Value5 { get; set; }

		[AccessColumnSource("Value6")]
		public virtual double? Value6 { get; set; }

		[AccessColumnSource("Value7")]
		public virtual double? Value7 { get; set; }

		[AccessColumnSource("Value8")]
		public virtual double? Value8 { get; set; }

		/// <summary>
		/// The BOOL columns are stored as int? rather than bool, so each can carry null or any
		/// integer, not only two states.
		/// </summary>
		[AccessColumnSource("BOOL1")]
		public virtual int? BOOL1 { get; set; }

		[AccessColumnSource("BOOL2")]
		public virtual int? BOOL2 { get; set; }

		[AccessColumnSource("BOOL3")]
		public virtual int? BOOL3 { get; set; }

		[AccessColumnSource("BOOL4")]
		public virtual int? BOOL4 { get; set; }

		[AccessColumnSource("BOOL5")]
		public virtual int? BOOL5 { get; set; }

		[AccessColumnSource("BOOL6")]
		public virtual int? BOOL6 { get; set; }

		[AccessColumnSource("BOOL7")]
		public virtual int? BOOL7 { get; set; }

		/// <summary>
		/// Copies all 28 column properties through an object initializer, which runs after the
		/// constructor and so replaces its zero defaults. The identifier is not copied, so the
		/// Reference of the clone's UID stays 0 even when the source's Reference is, for example,
		/// 42.
		/// </summary>
		public virtual object Clone()
		{
			var clone = new ViewSimpleAdHocReportEntity() {
				ID = this.ID,
				UserID = this.UserID,
				Date1 = this.Date1,
				Date2 = this.Date2,
				Date3 = this.Date3,
				Date4 = this.Date4,
				Date5 = this.Date5,
				Date6 = this.Date6,
				Date7 = this.Date7,
				Text1 = this.Text1,
				Text2 = this.Text2,
				Text3 = this.Text3,
				Text4 = this.Text4,
				Value1 = this.Value1,
				Value2 = this.Value2,
				Value3 = this.Value3,
				Value4 = this.Value4,
				Value5 = this.Value5,
				Value6 = this.Value6,
				Value7 = this.Value7,
				Value8 = this.Value8,
				BOOL1 = this.BOOL1,
				BOOL2 = this.BOOL2,
				BOOL3 = this.BOOL3,
				BOOL4 = this.BOOL4,
				BOOL5 = this.BOOL5,
				BOOL6 = this.BOOL6,
				BOOL7 = this.BOOL7,
			};
			return clone;
		}

		/// <summary>
		/// Starts from 37 and passes the running hash by reference to Entity.Hash once per column
		/// property, so the identifier's Reference plays no part in this value.
		/// </summary>
		public override int GetHashCode() 
		{ 
			unchecked 
			{ 
				int hash = 37; 
				Entity.Hash(ref hash, this.ID);
				Entity.Hash(ref hash, this.UserID);
				Entity.Hash(ref hash, this.Date1);
				Entity.Hash(ref hash, this.Date2);
				Entity.Hash(ref hash, this.Date3);
				Entity.Hash(ref hash, this.Date4);
				Entity.Hash(ref hash, this.Date5);
				Entity.Hash(ref hash, this.Date6);
				Entity.Hash(ref hash, this.Date7);
				Entity.Hash(ref hash, this.Text1);
				Entity.Hash(ref hash, this.Text2);
				Entity.Hash(ref hash, this.Text3);
				Entity.Hash(ref hash, this.Text4);
				Entity.Hash(ref hash, this.Value1);
				Entity.Hash(ref hash, this.Value2);
				Entity.Hash(ref hash, this.Value3);
				Entity.Hash(ref hash, this.Value4);
				Entity.Hash(ref hash, this.Value5);
				Entity.Hash(ref hash, this.Value6);
				Entity.Hash(ref hash, this.Value7);
				Entity.Hash(ref hash, this.Value8);
				Entity.Hash(ref hash, this.BOOL1);
				Entity.Hash(ref hash, this.BOOL2);
				Entity.Hash(ref hash, this.BOOL3);
				Entity.Hash(ref hash, this.BOOL4);
				Entity.Hash(ref hash, this.BOOL5);
				Entity.Hash(ref hash, this.BOOL6);
				Entity.Hash(ref hash, this.BOOL7);
				return hash; 
			} 
		} 
	}
}
