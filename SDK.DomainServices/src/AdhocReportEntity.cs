/*
 * Maps a row of sgtbl_AdhocReport as a flat set of generic columns under a single-ID key: ten
 * texts, eight doubles, seven dates and seven flags, plus an employee reference and a user ID. The
 * constructor zeroes the numeric columns. Clone copies every mapped property into a new entity,
 * and GetHashCode folds the same properties through Entity.Hash. Validate checks only that a UID
 * is present before deferring to EntityValidator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary>
	/// Carries no members, so the MetadataType attribute below adds no annotations.
	/// </summary>
	public class AdhocReportEntityMetadata
	{

	}

	[AccessTableSource("sgtbl_AdhocReport")]
	[MetadataType(typeof(AdhocReportEntityMetadata))]
	public class AdhocReportEntity : IDomainEntity
	{
		#region Private member variables

		/// <summary>
		/// Starts as an empty key with ID 0, so UID is non-null on a new entity.
		/// </summary>
		private AdhocReportIdentifier uid = new AdhocReportIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

		#endregion

		#region Public constructors

		/// <summary>
		/// Numeric columns start at 0 rather than null, so a new row holds zeros there. Dates and
		/// texts stay null, and flags stay false.
		/// </summary>
		public AdhocReportEntity()
		{
			this.EmployeeReference = (int)0;
			this.UserID = (int)0;
			this.Value1 = (double)0;
			this.Value2 = (double)0;
			this.Value3 = (double)0;
			this.Value4 = (double)0;
			this.Value5 = (double)0;
			this.Value6 = (double)0;
			this.Value7 = (double)0;
			this.Value8 = (double)0;
		}

		#endregion

		#region Public overridden properties

		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// The cast throws InvalidCastException for any other IIdentifier type, while null
			// leaves uid null for Validate to report.
			set { this.uid = (AdhocReportIdentifier)value; }
		}

		public virtual IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				if (this.uid == null)
					this.uid = new AdhocReportIdentifier();
			}
		}

		public virtual bool HasParent
		{
			get { return true; }
		}

		public virtual Type IdentityType
		{
			get { return typeof(AdhocReportIdentifier); }
		}

		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}

		#endregion

		#region IEntity Members

		/// <summary>
		/// Only a null UID is checked here. All column rules come from EntityValidator, whose
		/// results follow.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(
			IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult(
					"This entity must have a UID.",
					"UID", this.UID, this.Parent);
			}


			foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
				yield return result;

		}

		#endregion

		#region Public properties

		/// <summary>
		/// The property name differs from its column: EmployeeReference reads and writes the
		/// Reference column.
		/// </summary>
		[AccessColumnSource("Reference")]
		public virtual int? EmployeeReference
		{
			get;
			set;
		}

		[AccessColumnSource("UserID")]
		public virtual int? UserID
		{
			get;
			set;
		}

		[AccessColumnSource("Date1")]
		public virtual DateTime? Date1
		{
			get;
			set;
		}

		[AccessColumnSource("Text1")]
		public virtual string Text1
		{
			get;
			set;
		}

		[AccessColumnSource("Text2")]
		public virtual string Text2
		{
			get;
			set;
		}

		[AccessColumnSource("Text3")]
		public virtual string Text3
		{
			get;
			set;
		}

		[AccessColumnSource("Text4")]
		public virtual string Text4
		{
			get;
			set;
		}

		[AccessColumnSource("Value1")]
		public virtual double? Value1
		{
			get;
			set;
		}

		[AccessColumnSource("Value2")]
		public virtual double? Value2
		{
			get;
			set;
		}

		[AccessColumnSource("Value3")]
		public virtual double? Value3
		{
			get;
			set;
		}

		[AccessColumnSource("Value4")]
		public virtual double? Value4
		{
			get;
			set;
		}

		/// <summary>
		/// The flag columns are named in upper case, BOOL1 to BOOL7, while the properties are Bool1
		/// to Bool7. Unlike every other generic column, these are non-nullable bools, so they
		/// cannot hold null.
		/// </summary>
		[AccessColumnSource("BOOL1")]
		public virtual bool Bool1
		{
			get;
			set;
		}

		[AccessColumnSource("BOOL2")]
		public virtual bool Bool2
		{
			get;
			set;
		}

		[AccessColumnSource("BOOL3")]
		public virtual bool Bool3
		{
			get;
			set;
		}

		[AccessColumnSource("BOOL4")]
		public virtual bool Bool4
		{
			get;
			set;
		}

		[AccessColumnSource("BOOL5")]
		public virtual bool Bool5
		{
			get;
			set;
		}

		[AccessColumnSource("BOOL6")]
		public virtual bool Bool6
		{
			get;
			set;
		}

		[AccessColumnSource("BOOL7")]
		public virtual bool Bool7
		{
			get;
			set;
		}

		/// <summary>
		/// Date2 through Date7 follow the same nullable pattern as Date1 and, like it, get no
		/// constructor default, so they start null.
		/// </summary>
		[AccessColumnSource("Date2")]
		public virtual DateTime? Date2
		{
			get;
			set;
		}

		[AccessColumnSource("Date3")]
		public virtual DateTime? Date3
		{
			get;
			set;
		}

		[AccessColumnSource("Date4")]
		public virtual DateTime? Date4
		{
			get;
			set;
		}

		[AccessColumnSource("Date5")]
		public virtual DateTime? Date5
		{
			get;
			set;
		}

		[AccessColumnSource("Date6")]
		public virtual DateTime? Date6
		{
			get;
			set;
		}

		[AccessColumnSource("Date7")]
		public virtual DateTime? Date7
		{
			get;
			set;
		}

		/// <summary>
		/// Value5 through Value8 are zeroed in the constructor, like Value1 through Value4.
		/// </summary>
		[AccessColumnSource("Value5")]
		public virtual double? Value5
		{
			get;
			set;
		}

		[AccessColumnSource("Value6")]
		public virtual double? Value6
		{
			get;
			set;
		}

		[AccessColumnSource("Value7")]
		public virtual double? Value7
		{
			get;
			set;
		}

		[AccessColumnSource("Value8")]
		public virtual double? Value8
		{
			get;
			set;
		}

		/// <summary>
		/// Text5 through Text10 get no constructor default, so they start null, like Text1 to
		/// Text4.
		/// </summary>
		[AccessColumnSource("Text5")]
		public virtual string Text5
		{
			get;
			set;
		}

		[AccessColumnSource("Text6")]
		public virtual string Text6
		{
			get;
			set;
		}

		[AccessColumnSource("Text7")]
		public virtual string Text7
		{
			get;
			set;
		}

		[AccessColumnSource("Text8")]
		public virtual string Text8
		{
			get;
			set;
		}

		[AccessColumnSource("Text9")]
		public virtual string Text9
		{
			get;
			set;
		}

		[AccessColumnSource("Text10")]
		public virtual string Text10
		{
			get;
			set;
		}

		#endregion

		/// <summary>
		/// Copies all 34 mapped properties. Strings and nullable DateTime and double values are
		/// immutable, so the copy shares no mutable column state with the original.
		/// </summary>
		public virtual object Clone()
		{
			return new AdhocReportEntity
			{

				EmployeeReference = this.EmployeeReference,
				UserID = this.UserID,
				Date1 = this.Date1,
				Text1 = this.Text1,
				Text2 = this.Text2,
				Text3 = this.Text3,
				Text4 = this.Text4,
				Value1 = this.Value1,
				Value2 = this.Value2,
				Value3 = this.Value3,
				Value4 = this.Value4,
				Bool1 = this.Bool1,
				Bool2 = this.Bool2,
				Bool3 = this.Bool3,
				Bool4 = this.Bool4,
				Bool5 = this.Bool5,
				Bool6 = this.Bool6,
				Bool7 = this.Bool7,
				Date2 = this.Date2,
				Date3 = this.Date3,
				Date4 = this.Date4,
				Date5 = this.Date5,
				Date6 = this.Date6,
				Date7 = this.Date7,
				Value5 = this.Value5,
				Value6 = this.Value6,
				Value7 = this.Value7,
				Value8 = this.Value8,
				Text5 = this.Text5,
				Text6 = this.Text6,
				Text7 = this.Text7,
				Text8 = this.Text8,
				Text9 = this.Text9,
				Text10 = this.Text10,

			};
		}


		/// <summary>
		/// Folds the same 34 properties that Clone copies, in declaration order. The hash changes
		/// whenever any of them changes, so an entity must not be modified while it is a key in a
		/// hash-based collection.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, this.EmployeeReference);
			Entity.Hash(ref hash, this.UserID);
			Entity.Hash(ref hash, this.Date1);
			Entity.Hash(ref hash, this.Text1);
			Entity.Hash(ref hash, this.Text2);
			Entity.Hash(ref hash, this.Text3);
			Entity.Hash(ref hash, this.Text4);
			Entity.Hash(ref hash, this.Value1);
			Entity.Hash(ref hash, this.Value2);
			Entity.Hash(ref hash, this.Value3);
			Entity.Hash(ref hash, this.Value4);
			Entity.Hash(ref hash, this.Bool1);
			Entity.Hash(ref hash, this.Bool2);
			Entity.Hash(ref hash, this.Bool3);
			Entity.Hash(ref hash, this.Bool4);
			Entity.Hash(ref hash, this.Bool5);
			Entity.Hash(ref hash, this.Bool6);
			Entity.Hash(ref hash, this.Bool7);
			Entity.Hash(ref hash, this.Date2);
			Entity.Hash(ref hash, this.Date3);
			Entity.Hash(ref hash, this.Date4);
			Entity.Hash(ref hash, this.Date5);
			Entity.Hash(ref hash, this.Date6);
			Entity.Hash(ref hash, this.Date7);
			Entity.Hash(ref hash, this.Value5);
			Entity.Hash(ref hash, this.Value6);
			Entity.Hash(ref hash, this.Value7);
			Entity.Hash(ref hash, this.Value8);
			Entity.Hash(ref hash, this.Text5);
			Entity.Hash(ref hash, this.Text6);
			Entity.Hash(ref hash, this.Text7);
			Entity.Hash(ref hash, this.Text8);
			Entity.Hash(ref hash, this.Text9);
			Entity.Hash(ref hash, this.Text10);

			return hash;
		}

	}
}
