/*
 * Holds one row of the view_deductionanalysis source as a flat record. The row is a NumItems count
 * plus thirty numbered groups of seven columns each (Desc, Hours, Rate, Total, Holiday, Type,
 * TotalTD), and every one of these 211 properties carries the name of the column it maps to. The
 * constructor zeroes every numeric column and leaves the text columns null, so a new instance
 * starts with zeros rather than missing numbers. UID and Parent expose identifier objects created
 * with the instance. Validate checks the UID, then passes on whatever EntityValidator reports for
 * this type. Clone and GetHashCode walk the same 211 column properties in the same order, and
 * neither uses the identifiers.
 */
namespace SDK.DomainServices
{
    using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;

	using SDK.CrossCutting;
	using SDK.DomainServices.Interfaces;

	/// <summary>
	/// AccessTableSource names the source this class is bound to. MetadataType lets
	/// DataAnnotations-aware code pick up extra property attributes from
	/// ViewDeductionAnalysisEntityMetadata for the matching properties here. As an IDomainEntity it
	/// pairs a ViewDeductionAnalysisIdentifier key with a CompanyIdentifier parent, as IdentityType
	/// and ParentIdentityType report.
	/// </summary>
	[AccessTableSource("view_deductionanalysis")]
	[MetadataType(typeof(ViewDeductionAnalysisEntityMetadata))]
	public class ViewDeductionAnalysisEntity : IDomainEntity
	{
		#region Fields

		/// <summary>
		/// Key object, created with the instance, so UID is non-null until a caller assigns null to
		/// it. The UID setter casts whatever it receives to this type, so only a
		/// ViewDeductionAnalysisIdentifier or null can ever be stored here.
		/// </summary>
		private ViewDeductionAnalysisIdentifier uid = new ViewDeductionAnalysisIdentifier();
		/// <summary>
		/// Parent key object, created with the instance and returned by the Parent getter. Validate
		/// also passes it along with its UID error.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

		#endregion

		#region Contructors

		/// <summary>
		/// Gives every numeric column a zero start: NumItems as a short 0 and, for each of the
		/// thirty groups, Hours, Rate, Total, Holiday and TotalTD as 0.0, which is 151 assignments.
		/// Desc and Type in every group are not set and stay null. For example, a new instance
		/// reads NumItems 0, Hours7 0.0 and Desc7 null. Clone builds its copy through this
		/// constructor and then overwrites all of these values, so a null in the source stays null
		/// in the copy.
		/// </summary>
		public ViewDeductionAnalysisEntity()
		{
			// Stores 0 rather than null, so a fresh entity reports a zero count instead of an
			// absent one.
			NumItems = (short)0;
			// Group 1's numeric columns start at 0.0, and the same five lines repeat for groups 2
			// to 30 in the same order. The (double) casts turn the integer literal into 0.0 before
			// it is wrapped as Double?.
			Hours1 = (double)0;
			Rate1 = (double)0;
			Total1 = (double)0;
			Holiday1 = (double)0;
			TotalTD1 = (double)0;
			Hours2 = (double)0;
			Rate2 = (double)0;
			Total2 = (double)0;
			Holiday2 = (double)0;
			TotalTD2 = (double)0;
			Hours3 = (double)0;
			Rate3 = (double)0;
			Total3 = (double)0;
			Holiday3 = (double)0;
			TotalTD3 = (double)0;
			Hours4 = (double)0;
			Rate4 = (double)0;
			Total4 = (double)0;
			Holiday4 = (double)0;
			TotalTD4 = (double)0;
			Hours5 = (double)0;
			Rate5 = (double)0;
			Total5 = (double)0;
			Holiday5 = (double)0;
			TotalTD5 = (double)0;
			Hours6 = (double)0;
			Rate6 = (double)0;
			Total6 = (double)0;
			Holiday6 = (double)0;
			TotalTD6 = (double)0;
			Hours7 = (double)0;
			Rate7 = (double)0;
			Total7 = (double)0;
			Holiday7 = (double)0;
			TotalTD7 = (double)0;
			Hours8 = (double)0;
			Rate8 = (double)0;
			Total8 = (double)0;
			Holiday8 = (double)0;
			TotalTD8 = (double)0;
			Hours9 = (double)0;
			Rate9 = (double)0;
			Total9 = (double)0;
			Holiday9 = (double)0;
			TotalTD9 = (double)0;
			Hours10 = (double)0;
			Rate10 = (double)0;
			Total10 = (double)0;
			Holiday10 = (double)0;
			TotalTD10 = (double)0;
			Hours11 = (double)0;
			Rate11 = (double)0;
			Total11 = (double)0;
			Holiday11 = (double)0;
			TotalTD11 = (double)0;
			Hours12 = (double)0;
			Rate12 = (double)0;
			Total12 = (double)0;
			Holiday12 = (double)0;
			TotalTD12 = (double)0;
			Hours13 = (double)0;
			Rate13 = (double)0;
			Total13 = (double)0;
			Holiday13 = (double)0;
			TotalTD13 = (double)0;
			Hours14 = (double)0;
			Rate14 = (double)0;
			Total14 = (double)0;
			Holiday14 = (double)0;
			TotalTD14 = (double)0;
			Hours15 = (double)0;
			Rate15 = (double)0;
			Total15 = (double)0;
			Holiday15 = (double)0;
			TotalTD15 = (double)0;
			Hours16 = (double)0;
			Rate16 = (double)0;
			Total16 = (double)0;
			Holiday16 = (double)0;
			TotalTD16 = (double)0;
			Hours17 = (double)0;
			Rate17 = (double)0;
			Total17 = (double)0;
			Holiday17 = (double)0;
			TotalTD17 = (double)0;
			Hours18 = (double)0;
			Rate18 = (double)0;
			Total18 = (double)0;
			Holiday18 = (double)0;
			TotalTD18 = (double)0;
			Hours19 = (double)0;
			Rate19 = (double)0;
			Total19 = (double)0;
			Holiday19 = (double)0;
			TotalTD19 = (double)0;
			Hours20 = (double)0;
			Rate20 = (double)0;
			Total20 = (double)0;
			Holiday20 = (double)0;
			TotalTD20 = (double)0;
			Hours21 = (double)0;
			Rate21 = (double)0;
			Total21 = (double)0;
			Holiday21 = (double)0;
			TotalTD21 = (double)0;
			Hours22 = (double)0;
			Rate22 = (double)0;
			Total22 = (double)0;
			Holiday22 = (double)0;
			TotalTD22 = (double)0;
			Hours23 = (double)0;
			Rate23 = (double)0;
			Total23 = (double)0;
			Holiday23 = (double)0;
			TotalTD23 = (double)0;
			Hours24 = (double)0;
			Rate24 = (double)0;
			Total24 = (double)0;
			Holiday24 = (double)0;
			TotalTD24 = (double)0;
			Hours25 = (double)0;
			Rate25 = (double)0;
			Total25 = (double)0;
			Holiday25 = (double)0;
			TotalTD25 = (double)0;
			Hours26 = (double)0;
			Rate26 = (double)0;
			Total26 = (double)0;
			Holiday26 = (double)0;
			TotalTD26 = (double)0;
			Hours27 = (double)0;
			Rate27 = (double)0;
			Total27 = (double)0;
			Holiday27 = (double)0;
			TotalTD27 = (double)0;
			Hours28 = (double)0;
			Rate28 = (double)0;
			Total28 = (double)0;
			Holiday28 = (double)0;
			TotalTD28 = (double)0;
			Hours29 = (double)0;
			Rate29 = (double)0;
			Total29 = (double)0;
			Holiday29 = (double)0;
			TotalTD29 = (double)0;
			// Group 30 is the last group zeroed. A new group would need its own five lines here,
			// as well as its properties, Clone lines and GetHashCode lines, because all four
			// places list the groups by hand.
			Hours30 = (double)0;
			Rate30 = (double)0;
			Total30 = (double)0;
			Holiday30 = (double)0;
			TotalTD30 = (double)0;
		}

		#endregion
		#region Public Properties
		/// <summary>
		/// Exposes the key through the IIdentifier interface that IDomainEntity works with. Reading
		/// it returns the uid field as it stands, which is null after a null assignment.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set
			{
				// The explicit cast throws InvalidCastException for any IIdentifier that is not a
				// ViewDeductionAnalysisIdentifier, and uid then keeps its previous value. A null
				// value passes the cast and is stored, which Validate later reports as an error.
				this.uid = (ViewDeductionAnalysisIdentifier)value;
				
			}
		}

		/// <summary>
		/// Exposes the CompanyIdentifier created with the instance, typed as IParentIdentifier.
		/// ParentIdentityType names the concrete type callers can expect behind it.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				// When UID has been set to null, assigning Parent gives the entity a fresh
				// ViewDeductionAnalysisIdentifier, so a later Validate finds a non-null UID. If
				// uid is already set, the setter leaves it as it is.
				if (this.uid == null)
				{
					this.uid = new ViewDeductionAnalysisIdentifier();
				}
				
			}
		}
	    
		/// <summary>
		/// Constant true: every instance is treated as belonging to a parent, whose key type is
		/// given by ParentIdentityType.
		/// </summary>
		public virtual Boolean HasParent { get { return true; } }

		/// <summary>
		/// Reports the concrete key type. It must agree with the cast in the UID setter, since only
		/// an identifier of this type can be assigned without an exception.
		/// </summary>
		public virtual Type IdentityType { get { return typeof(ViewDeductionAnalysisIdentifier); } }
		/// <summary>
		/// Concrete type behind Parent, matching the field initializer.
		/// </summary>
		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

    
		#endregion

		#region Validation
		
		#region IEntity Members

		/// <summary>
		/// Runs as a C# iterator, so none of this body executes until the caller enumerates the
		/// result, and each new enumeration repeats both checks from the start. The UID check comes
		/// first, then every result from EntityValidator.Validate for this type and the given
		/// context, passed through in the order the validator gives them. A caller that stops after
		/// the first item never reaches the shared validator. An empty sequence means neither step
		/// found a problem.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// UID is null only after a caller assigned null through the setter, since the field
			// starts with a new identifier. The check goes through the virtual property, so a
			// subclass that overrides UID decides what is tested here.
			if (this.UID == null)
			{
				// The result names the UID member and carries the offending value, here null,
				// together with the Parent key, so the failing entity's parent can still be
				// identified. Enumeration continues after this item instead of stopping, so the
				// shared validator still runs.
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}

			// The foreach declares its variable as ValidationResult, so each item from the
			// validator is converted to that class. An item of another IValidationResult
			// implementation would throw InvalidCastException in the middle of enumeration, after
			// earlier items were already yielded.
			foreach (ValidationResult validationResult in EntityValidator.Validate<ViewDeductionAnalysisEntity>(this, validationContext))
			{
				yield return validationResult;
			}
		}

		#endregion

		#endregion

		#region Public Properties

		/// <summary>
		/// Count column stored as Int16?, set to 0 by the constructor. Nothing in this class ties
		/// it to how many of the thirty groups actually hold data, so callers must keep the two
		/// consistent themselves.
		/// </summary>
		[AccessColumnSource("NumItems")]
		public virtual Int16? NumItems { get; set; }

		/// <summary>
		/// Text column of group 1. Every group from 1 to 30 repeats the same seven properties in
		/// this order, with its number as a suffix in both the property name and the mapped column
		/// name. Desc and Type are strings and the other five are Double?. Desc and Type carry a
		/// StringLength attribute and get no constructor default, so they are null on a new
		/// instance.
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc1")]
		public virtual String Desc1 { get; set; }

		/// <summary>
		/// Nullable numeric column. It holds 0.0 on a new instance and becomes null only when null
		/// is assigned to it.
		/// </summary>
		[AccessColumnSource("Hours1")]
		public virtual Double? Hours1 { get; set; }

		[AccessColumnSource("Rate1")]
		public virtual Double? Rate1 { get; set; }

		/// <summary>
		/// Total1 is stored as given. No code in this class computes it from Hours1 and Rate1, so
		/// changing either of those leaves it untouched.
		/// </summary>
		[AccessColumnSource("Total1")]
		public virtual Double? Total1 { get; set; }

		[AccessColumnSource("Holiday1")]
		public virtual Double? Holiday1 { get; set; }

		/// <summary>
		/// Second text column of the group. Like Desc1, it has no constructor default.
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type1")]
		public virtual String Type1 { get; set; }

		/// <summary>
		/// TotalTD1 is an independent stored column; nothing here derives it from Total1 or
		/// Holiday1.
		/// </summary>
		[AccessColumnSource("TotalTD1")]
		public virtual Double? TotalTD1 { get; set; }

		/// <summary>
		/// Group 2 starts here with the same seven columns as group 1. Each column name is a
		/// literal in its attribute, so renaming a property does not rename the column it maps to.
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc2")]
		public virtual String Desc2 { get; set; }

		[AccessColumnSource("Hours2")]
		public virtual Double? Hours2 { get; set; }

		[AccessColumnSource("Rate2")]
		public virtual Double? Rate2 { get; set; }

		[AccessColumnSource("Total2")]
		public virtual Double? Total2 { get; set; }

		[AccessColumnSource("Holiday2")]
		public virtual Double? Holiday2 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type2")]
		public virtual String Type2 { get; set; }

		[AccessColumnSource("TotalTD2")]
		public virtual Double? TotalTD2 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc3")]
		public virtual String Desc3 { get; set; }

		[AccessColumnSource("Hours3")]
		public virtual Double? Hours3 { get; set; }

		[AccessColumnSource("Rate3")]
		public virtual Double? Rate3 { get; set; }

		[AccessColumnSource("Total3")]
		public virtual Double? Total3 { get; set; }

		[AccessColumnSource("Holiday3")]
		public virtual Double? Holiday3 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type3")]
		public virtual String Type3 { get; set; }

		[AccessColumnSource("TotalTD3")]
		public virtual Double? TotalTD3 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc4")]
		public virtual String Desc4 { get; set; }

		[AccessColumnSource("Hours4")]
		public virtual Double? Hours4 { get; set; }

		[AccessColumnSource("Rate4")]
		public virtual Double? Rate4 { get; set; }

		[AccessColumnSource("Total4")]
		public virtual Double? Total4 { get; set; }

		[AccessColumnSource("Holiday4")]
		public virtual Double? Holiday4 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type4")]
		public virtual String Type4 { get; set; }

		[AccessColumnSource("TotalTD4")]
		public virtual Double? TotalTD4 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc5")]
		public virtual String Desc5 { get; set; }

		[AccessColumnSource("Hours5")]
		public virtual Double? Hours5 { get; set; }

		[AccessColumnSource("Rate5")]
		public virtual Double? Rate5 { get; set; }

		[AccessColumnSource("Total5")]
		public virtual Double? Total5 { get; set; }

		[AccessColumnSource("Holiday5")]
		public virtual Double? Holiday5 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type5")]
		public virtual String Type5 { get; set; }

		[AccessColumnSource("TotalTD5")]
		public virtual Double? TotalTD5 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc6")]
		public virtual String Desc6 { get; set; }

		[AccessColumnSource("Hours6")]
		public virtual Double? Hours6 { get; set; }

		[AccessColumnSource("Rate6")]
		public virtual Double? Rate6 { get; set; }

		[AccessColumnSource("Total6")]
		public virtual Double? Total6 { get; set; }

		[AccessColumnSource("Holiday6")]
		public virtual Double? Holiday6 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type6")]
		public virtual String Type6 { get; set; }

		[AccessColumnSource("TotalTD6")]
		public virtual Double? TotalTD6 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc7")]
		public virtual String Desc7 { get; set; }

		[AccessColumnSource("Hours7")]
		public virtual Double? Hours7 { get; set; }

		[AccessColumnSource("Rate7")]
		public virtual Double? Rate7 { get; set; }

		[AccessColumnSource("Total7")]
		public virtual Double? Total7 { get; set; }

		[AccessColumnSource("Holiday7")]
		public virtual Double? Holiday7 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type7")]
		public virtual String Type7 { get; set; }

		[AccessColumnSource("TotalTD7")]
		public virtual Double? TotalTD7 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc8")]
		public virtual String Desc8 { get; set; }

		[AccessColumnSource("Hours8")]
		public virtual Double? Hours8 { get; set; }

		[AccessColumnSource("Rate8")]
		public virtual Double? Rate8 { get; set; }

		[AccessColumnSource("Total8")]
		public virtual Double? Total8 { get; set; }

		[AccessColumnSource("Holiday8")]
		public virtual Double? Holiday8 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type8")]
		public virtual String Type8 { get; set; }

		[AccessColumnSource("TotalTD8")]
		public virtual Double? TotalTD8 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc9")]
		public virtual String Desc9 { get; set; }

		[AccessColumnSource("Hours9")]
		public virtual Double? Hours9 { get; set; }

		[AccessColumnSource("Rate9")]
		public virtual Double? Rate9 { get; set; }

		[AccessColumnSource("Total9")]
		public virtual Double? Total9 { get; set; }

		[AccessColumnSource("Holiday9")]
		public virtual Double? Holiday9 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type9")]
		public virtual String Type9 { get; set; }

		[AccessColumnSource("TotalTD9")]
		public virtual Double? TotalTD9 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc10")]
		public virtual String Desc10 { get; set; }

		[AccessColumnSource("Hours10")]
		public virtual Double? Hours10 { get; set; }

		[AccessColumnSource("Rate10")]
		public virtual Double? Rate10 { get; set; }

		[AccessColumnSource("Total10")]
		public virtual Double? Total10 { get; set; }

		[AccessColumnSource("Holiday10")]
		public virtual Double? Holiday10 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type10")]
		public virtual String Type10 { get; set; }

		[AccessColumnSource("TotalTD10")]
		public virtual Double? TotalTD10 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc11")]
		public virtual String Desc11 { get; set; }

		[AccessColumnSource("Hours11")]
		public virtual Double? Hours11 { get; set; }

		[AccessColumnSource("Rate11")]
		public virtual Double? Rate11 { get; set; }

		[AccessColumnSource("Total11")]
		public virtual Double? Total11 { get; set; }

		[AccessColumnSource("Holiday11")]
		public virtual Double? Holiday11 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type11")]
		public virtual String Type11 { get; set; }

		[AccessColumnSource("TotalTD11")]
		public virtual Double? TotalTD11 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc12")]
		public virtual String Desc12 { get; set; }

		[AccessColumnSource("Hours12")]
		public virtual Double? Hours12 { get; set; }

		[AccessColumnSource("Rate12")]
		public virtual Double? Rate12 { get; set; }

		[AccessColumnSource("Total12")]
		public virtual Double? Total12 { get; set; }

		[AccessColumnSource("Holiday12")]
		public virtual Double? Holiday12 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type12")]
		public virtual String Type12 { get; set; }

		[AccessColumnSource("TotalTD12")]
		public virtual Double? TotalTD12 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc13")]
		public virtual String Desc13 { get; set; }

		[AccessColumnSource("Hours13")]
		public virtual Double? Hours13 { get; set; }

		[AccessColumnSource("Rate13")]
		public virtual Double? Rate13 { get; set; }

		[AccessColumnSource("Total13")]
		public virtual Double? Total13 { get; set; }

		[AccessColumnSource("Holiday13")]
		public virtual Double? Holiday13 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type13")]
		public virtual String Type13 { get; set; }

		[AccessColumnSource("TotalTD13")]
		public virtual Double? TotalTD13 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc14")]
		public virtual String Desc14 { get; set; }

		[AccessColumnSource("Hours14")]
		public virtual Double? Hours14 { get; set; }

		[AccessColumnSource("Rate14")]
		public virtual Double? Rate14 { get; set; }

		[AccessColumnSource("Total14")]
		public virtual Double? Total14 { get; set; }

		[AccessColumnSource("Holiday14")]
		public virtual Double? Holiday14 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type14")]
		public virtual String Type14 { get; set; }

		[AccessColumnSource("TotalTD14")]
		public virtual Double? TotalTD14 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc15")]
		public virtual String Desc15 { get; set; }

		[AccessColumnSource("Hours15")]
		public virtual Double? Hours15 { get; set; }

		[AccessColumnSource("Rate15")]
		public virtual Double? Rate15 { get; set; }

		[AccessColumnSource("Total15")]
		public virtual Double? Total15 { get; set; }

		[AccessColumnSource("Holiday15")]
		public virtual Double? Holiday15 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type15")]
		public virtual String Type15 { get; set; }

		[AccessColumnSource("TotalTD15")]
		public virtual Double? TotalTD15 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc16")]
		public virtual String Desc16 { get; set; }

		[AccessColumnSource("Hours16")]
		public virtual Double? Hours16 { get; set; }

		[AccessColumnSource("Rate16")]
		public virtual Double? Rate16 { get; set; }

		[AccessColumnSource("Total16")]
		public virtual Double? Total16 { get; set; }

		[AccessColumnSource("Holiday16")]
		public virtual Double? Holiday16 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type16")]
		public virtual String Type16 { get; set; }

		[AccessColumnSource("TotalTD16")]
		public virtual Double? TotalTD16 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc17")]
		public virtual String Desc17 { get; set; }

		[AccessColumnSource("Hours17")]
		public virtual Double? Hours17 { get; set; }

		[AccessColumnSource("Rate17")]
		public virtual Double? Rate17 { get; set; }

		[AccessColumnSource("Total17")]
		public virtual Double? Total17 { get; set; }

		[AccessColumnSource("Holiday17")]
		public virtual Double? Holiday17 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type17")]
		public virtual String Type17 { get; set; }

		[AccessColumnSource("TotalTD17")]
		public virtual Double? TotalTD17 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc18")]
		public virtual String Desc18 { get; set; }

		[AccessColumnSource("Hours18")]
		public virtual Double? Hours18 { get; set; }

		[AccessColumnSource("Rate18")]
		public virtual Double? Rate18 { get; set; }

		[AccessColumnSource("Total18")]
		public virtual Double? Total18 { get; set; }

		[AccessColumnSource("Holiday18")]
		public virtual Double? Holiday18 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type18")]
		public virtual String Type18 { get; set; }

		[AccessColumnSource("TotalTD18")]
		public virtual Double? TotalTD18 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc19")]
		public virtual String Desc19 { get; set; }

		[AccessColumnSource("Hours19")]
		public virtual Double? Hours19 { get; set; }

		[AccessColumnSource("Rate19")]
		public virtual Double? Rate19 { get; set; }

		[AccessColumnSource("Total19")]
		public virtual Double? Total19 { get; set; }

		[AccessColumnSource("Holiday19")]
		public virtual Double? Holiday19 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type19")]
		public virtual String Type19 { get; set; }

		[AccessColumnSource("TotalTD19")]
		public virtual Double? TotalTD19 { get; set; }

		/// <summary>
		/// Group 20. From here the pattern continues unchanged to group 30, and the suffix in each
		/// attribute has to agree with the property it decorates, or the value would come from
		/// another group's column.
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc20")]
		public virtual String Desc20 { get; set; }

		[AccessColumnSource("Hours20")]
		public virtual Double? Hours20 { get; set; }

		[AccessColumnSource("Rate20")]
		public virtual Double? Rate20 { get; set; }

		[AccessColumnSource("Total20")]
		public virtual Double? Total20 { get; set; }

		[AccessColumnSource("Holiday20")]
		public virtual Double? Holiday20 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type20")]
		public virtual String Type20 { get; set; }

		[AccessColumnSource("TotalTD20")]
		public virtual Double? TotalTD20 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc21")]
		public virtual String Desc21 { get; set; }

		[AccessColumnSource("Hours21")]
		public virtual Double? Hours21 { get; set; }

		[AccessColumnSource("Rate21")]
		public virtual Double? Rate21 { get; set; }

		[AccessColumnSource("Total21")]
		public virtual Double? Total21 { get; set; }

		[AccessColumnSource("Holiday21")]
		public virtual Double? Holiday21 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type21")]
		public virtual String Type21 { get; set; }

		[AccessColumnSource("TotalTD21")]
		public virtual Double? TotalTD21 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc22")]
		public virtual String Desc22 { get; set; }

		[AccessColumnSource("Hours22")]
		public virtual Double? Hours22 { get; set; }

		[AccessColumnSource("Rate22")]
		public virtual Double? Rate22 { get; set; }

		[AccessColumnSource("Total22")]
		public virtual Double? Total22 { get; set; }

		[AccessColumnSource("Holiday22")]
		public virtual Double? Holiday22 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type22")]
		public virtual String Type22 { get; set; }

		[AccessColumnSource("TotalTD22")]
		public virtual Double? TotalTD22 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc23")]
		public virtual String Desc23 { get; set; }

		[AccessColumnSource("Hours23")]
		public virtual Double? Hours23 { get; set; }

		[AccessColumnSource("Rate23")]
		public virtual Double? Rate23 { get; set; }

		[AccessColumnSource("Total23")]
		public virtual Double? Total23 { get; set; }

		[AccessColumnSource("Holiday23")]
		public virtual Double? Holiday23 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type23")]
		public virtual String Type23 { get; set; }

		[AccessColumnSource("TotalTD23")]
		public virtual Double? TotalTD23 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc24")]
		public virtual String Desc24 { get; set; }

		[AccessColumnSource("Hours24")]
		public virtual Double? Hours24 { get; set; }

		[AccessColumnSource("Rate24")]
		public virtual Double? Rate24 { get; set; }

		[AccessColumnSource("Total24")]
		public virtual Double? Total24 { get; set; }

		[AccessColumnSource("Holiday24")]
		public virtual Double? Holiday24 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type24")]
		public virtual String Type24 { get; set; }

		[AccessColumnSource("TotalTD24")]
		public virtual Double? TotalTD24 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc25")]
		public virtual String Desc25 { get; set; }

		[AccessColumnSource("Hours25")]
		public virtual Double? Hours25 { get; set; }

		[AccessColumnSource("Rate25")]
		public virtual Double? Rate25 { get; set; }

		[AccessColumnSource("Total25")]
		public virtual Double? Total25 { get; set; }

		[AccessColumnSource("Holiday25")]
		public virtual Double? Holiday25 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type25")]
		public virtual String Type25 { get; set; }

		[AccessColumnSource("TotalTD25")]
		public virtual Double? TotalTD25 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc26")]
		public virtual String Desc26 { get; set; }

		[AccessColumnSource("Hours26")]
		public virtual Double? Hours26 { get; set; }

		[AccessColumnSource("Rate26")]
		public virtual Double? Rate26 { get; set; }

		[AccessColumnSource("Total26")]
		public virtual Double? Total26 { get; set; }

		[AccessColumnSource("Holiday26")]
		public virtual Double? Holiday26 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type26")]
		public virtual String Type26 { get; set; }

		[AccessColumnSource("TotalTD26")]
		public virtual Double? TotalTD26 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc27")]
		public virtual String Desc27 { get; set; }

		[AccessColumnSource("Hours27")]
		public virtual Double? Hours27 { get; set; }

		[AccessColumnSource("Rate27")]
		public virtual Double? Rate27 { get; set; }

		[AccessColumnSource("Total27")]
		public virtual Double? Total27 { get; set; }

		[AccessColumnSource("Holiday27")]
		public virtual Double? Holiday27 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type27")]
		public virtual String Type27 { get; set; }

		[AccessColumnSource("TotalTD27")]
		public virtual Double? TotalTD27 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc28")]
		public virtual String Desc28 { get; set; }

		[AccessColumnSource("Hours28")]
		public virtual Double? Hours28 { get; set; }

		[AccessColumnSource("Rate28")]
		public virtual Double? Rate28 { get; set; }

		[AccessColumnSource("Total28")]
		public virtual Double? Total28 { get; set; }

		[AccessColumnSource("Holiday28")]
		public virtual Double? Holiday28 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type28")]
		public virtual String Type28 { get; set; }

		[AccessColumnSource("TotalTD28")]
		public virtual Double? TotalTD28 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc29")]
		public virtual String Desc29 { get; set; }

		[AccessColumnSource("Hours29")]
		public virtual Double? Hours29 { get; set; }

		[AccessColumnSource("Rate29")]
		public virtual Double? Rate29 { get; set; }

		[AccessColumnSource("Total29")]
		public virtual Double? Total29 { get; set; }

		[AccessColumnSource("Holiday29")]
		public virtual Double? Holiday29 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type29")]
		public virtual String Type29 { get; set; }

		[AccessColumnSource("TotalTD29")]
		public virtual Double? TotalTD29 { get; set; }

		/// <summary>
		/// Group 30 is the last group the class holds. Adding a group means matching edits in the
		/// constructor, Clone and GetHashCode, which all list the groups by hand.
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Desc30")]
		public virtual String Desc30 { get; set; }

		[AccessColumnSource("Hours30")]
		public virtual Double? Hours30 { get; set; }

		[AccessColumnSource("Rate30")]
		public virtual Double? Rate30 { get; set; }

		[AccessColumnSource("Total30")]
		public virtual Double? Total30 { get; set; }

		[AccessColumnSource("Holiday30")]
		public virtual Double? Holiday30 { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Type30")]
		public virtual String Type30 { get; set; }

		/// <summary>
		/// Final column property. Clone and GetHashCode also end with this same property.
		/// </summary>
		[AccessColumnSource("TotalTD30")]
		public virtual Double? TotalTD30 { get; set; }
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Builds a field-by-field copy: a new instance from the constructor, then NumItems and all
		/// 210 group properties assigned from this one. The nullable doubles and the short are
		/// values, so the copy's numbers change independently; strings are shared references, which
		/// is harmless because strings cannot be modified. The copy keeps the fresh uid and parent
		/// from its own field initializers rather than this instance's keys. The result is returned
		/// as Object, so callers cast it back.
		/// </summary>
		public virtual Object Clone()
		{
			// Going through the constructor first sets every numeric column to 0.0, but each of
			// them is overwritten below, so a null in the source carries over as null rather than
			// becoming 0.
			ViewDeductionAnalysisEntity entity = new ViewDeductionAnalysisEntity();

			// Copies follow the same order as the property declarations and as GetHashCode;
			// keeping the three lists aligned makes a skipped column easy to spot.
			entity.NumItems = this.NumItems;
			// Plain reference copy. No null check is made, so a null Desc1 copies as null.
			entity.Desc1 = this.Desc1;
			entity.Hours1 = this.Hours1;
			entity.Rate1 = this.Rate1;
			entity.Total1 = this.Total1;
			entity.Holiday1 = this.Holiday1;
			entity.Type1 = this.Type1;
			entity.TotalTD1 = this.TotalTD1;
			entity.Desc2 = this.Desc2;
			entity.Hours2 = this.Hours2;
			entity.Rate2 = this.Rate2;
			entity.Total2 = this.Total2;
			entity.Holiday2 = this.Holiday2;
			entity.Type2 = this.Type2;
			entity.TotalTD2 = this.TotalTD2;
			entity.Desc3 = this.Desc3;
			entity.Hours3 = this.Hours3;
			entity.Rate3 = this.Rate3;
			entity.Total3 = this.Total3;
			entity.Holiday3 = this.Holiday3;
			entity.Type3 = this.Type3;
			entity.TotalTD3 = this.TotalTD3;
			entity.Desc4 = this.Desc4;
			entity.Hours4 = this.Hours4;
			entity.Rate4 = this.Rate4;
			entity.Total4 = this.Total4;
			entity.Holiday4 = this.Holiday4;
			entity.Type4 = this.Type4;
			entity.TotalTD4 = this.TotalTD4;
			entity.Desc5 = this.Desc5;
			entity.Hours5 = this.Hours5;
			entity.Rate5 = this.Rate5;
			entity.Total5 = this.Total5;
			entity.Holiday5 = this.Holiday5;
			entity.Type5 = this.Type5;
			entity.TotalTD5 = this.TotalTD5;
			entity.Desc6 = this.Desc6;
			entity.Hours6 = this.Hours6;
			entity.Rate6 = this.Rate6;
			entity.Total6 = this.Total6;
			entity.Holiday6 = this.Holiday6;
			entity.Type6 = this.Type6;
			entity.TotalTD6 = this.TotalTD6;
			entity.Desc7 = this.Desc7;
			entity.Hours7 = this.Hours7;
			entity.Rate7 = this.Rate7;
			entity.Total7 = this.Total7;
			entity.Holiday7 = this.Holiday7;
			entity.Type7 = this.Type7;
			entity.TotalTD7 = this.TotalTD7;
			entity.Desc8 = this.Desc8;
			entity.Hours8 = this.Hours8;
			entity.Rate8 = this.Rate8;
			entity.Total8 = this.Total8;
			entity.Holiday8 = this.Holiday8;
			entity.Type8 = this.Type8;
			entity.TotalTD8 = this.TotalTD8;
			entity.Desc9 = this.Desc9;
			entity.Hours9 = this.Hours9;
			entity.Rate9 = this.Rate9;
			entity.Total9 = this.Total9;
			entity.Holiday9 = this.Holiday9;
			entity.Type9 = this.Type9;
			entity.TotalTD9 = this.TotalTD9;
			entity.Desc10 = this.Desc10;
			entity.Hours10 = this.Hours10;
			entity.Rate10 = this.Rate10;
			entity.Total10 = this.Total10;
			entity.Holiday10 = this.Holiday10;
			entity.Type10 = this.Type10;
			entity.TotalTD10 = this.TotalTD10;
			entity.Desc11 = this.Desc11;
			entity.Hours11 = this.Hours11;
			entity.Rate11 = this.Rate11;
			entity.Total11 = this.Total11;
			entity.Holiday11 = this.Holiday11;
			entity.Type11 = this.Type11;
			entity.TotalTD11 = this.TotalTD11;
			entity.Desc12 = this.Desc12;
			entity.Hours12 = this.Hours12;
			entity.Rate12 = this.Rate12;
			entity.Total12 = this.Total12;
			entity.Holiday12 = this.Holiday12;
			entity.Type12 = this.Type12;
			entity.TotalTD12 = this.TotalTD12;
			entity.Desc13 = this.Desc13;
			entity.Hours13 = this.Hours13;
			entity.Rate13 = this.Rate13;
			entity.Total13 = this.Total13;
			entity.Holiday13 = this.Holiday13;
			entity.Type13 = this.Type13;
			entity.TotalTD13 = this.TotalTD13;
			entity.Desc14 = this.Desc14;
			entity.Hours14 = this.Hours14;
			entity.Rate14 = this.Rate14;
			entity.Total14 = this.Total14;
			entity.Holiday14 = this.Holiday14;
			entity.Type14 = this.Type14;
			entity.TotalTD14 = this.TotalTD14;
			entity.Desc15 = this.Desc15;
			entity.Hours15 = this.Hours15;
			entity.Rate15 = this.Rate15;
			entity.Total15 = this.Total15;
			entity.Holiday15 = this.Holiday15;
			entity.Type15 = this.Type15;
			entity.TotalTD15 = this.TotalTD15;
			entity.Desc16 = this.Desc16;
			entity.Hours16 = this.Hours16;
			entity.Rate16 = this.Rate16;
			entity.Total16 = this.Total16;
			entity.Holiday16 = this.Holiday16;
			entity.Type16 = this.Type16;
			entity.TotalTD16 = this.TotalTD16;
			entity.Desc17 = this.Desc17;
			entity.Hours17 = this.Hours17;
			entity.Rate17 = this.Rate17;
			entity.Total17 = this.Total17;
			entity.Holiday17 = this.Holiday17;
			entity.Type17 = this.Type17;
			entity.TotalTD17 = this.TotalTD17;
			entity.Desc18 = this.Desc18;
			entity.Hours18 = this.Hours18;
			entity.Rate18 = this.Rate18;
			entity.Total18 = this.Total18;
			entity.Holiday18 = this.Holiday18;
			entity.Type18 = this.Type18;
			entity.TotalTD18 = this.TotalTD18;
			entity.Desc19 = this.Desc19;
			entity.Hours19 = this.Hours19;
			entity.Rate19 = this.Rate19;
			entity.Total19 = this.Total19;
			entity.Holiday19 = this.Holiday19;
			entity.Type19 = this.Type19;
			entity.TotalTD19 = this.TotalTD19;
			entity.Desc20 = this.Desc20;
			entity.Hours20 = this.Hours20;
			entity.Rate20 = this.Rate20;
			entity.Total20 = this.Total20;
			entity.Holiday20 = this.Holiday20;
			entity.Type20 = this.Type20;
			entity.TotalTD20 = this.TotalTD20;
			entity.Desc21 = this.Desc21;
			entity.Hours21 = this.Hours21;
			entity.Rate21 = this.Rate21;
			entity.Total21 = this.Total21;
			entity.Holiday21 = this.Holiday21;
			entity.Type21 = this.Type21;
			entity.TotalTD21 = this.TotalTD21;
			entity.Desc22 = this.Desc22;
			entity.Hours22 = this.Hours22;
			entity.Rate22 = this.Rate22;
			entity.Total22 = this.Total22;
			entity.Holiday22 = this.Holiday22;
			entity.Type22 = this.Type22;
			entity.TotalTD22 = this.TotalTD22;
			entity.Desc23 = this.Desc23;
			entity.Hours23 = this.Hours23;
			entity.Rate23 = this.Rate23;
			entity.Total23 = this.Total23;
			entity.Holiday23 = this.Holiday23;
			entity.Type23 = this.Type23;
			entity.TotalTD23 = this.TotalTD23;
			entity.Desc24 = this.Desc24;
			entity.Hours24 = this.Hours24;
			entity.Rate24 = this.Rate24;
			entity.Total24 = this.Total24;
			entity.Holiday24 = this.Holiday24;
			entity.Type24 = this.Type24;
			entity.TotalTD24 = this.TotalTD24;
			entity.Desc25 = this.Desc25;
			entity.Hours25 = this.Hours25;
			entity.Rate25 = this.Rate25;
			entity.Total25 = this.Total25;
			entity.Holiday25 = this.Holiday25;
			entity.Type25 = this.Type25;
			entity.TotalTD25 = this.TotalTD25;
			entity.Desc26 = this.Desc26;
			entity.Hours26 = this.Hours26;
			entity.Rate26 = this.Rate26;
			entity.Total26 = this.Total26;
			entity.Holiday26 = this.Holiday26;
			entity.Type26 = this.Type26;
			entity.TotalTD26 = this.TotalTD26;
			entity.Desc27 = this.Desc27;
			entity.Hours27 = this.Hours27;
			entity.Rate27 = this.Rate27;
			entity.Total27 = this.Total27;
			entity.Holiday27 = this.Holiday27;
			entity.Type27 = this.Type27;
			entity.TotalTD27 = this.TotalTD27;
			entity.Desc28 = this.Desc28;
			entity.Hours28 = this.Hours28;
			entity.Rate28 = this.Rate28;
			entity.Total28 = this.Total28;
			entity.Holiday28 = this.Holiday28;
			entity.Type28 = this.Type28;
			entity.TotalTD28 = this.TotalTD28;
			entity.Desc29 = this.Desc29;
			entity.Hours29 = this.Hours29;
			entity.Rate29 = this.Rate29;
			entity.Total29 = this.Total29;
			entity.Holiday29 = this.Holiday29;
			entity.Type29 = this.Type29;
			entity.TotalTD29 = this.TotalTD29;
			// Group 30 copied last, in the same seven-column order as every other group.
			entity.Desc30 = this.Desc30;
			entity.Hours30 = this.Hours30;
			entity.Rate30 = this.Rate30;
			entity.Total30 = this.Total30;
			entity.Holiday30 = this.Holiday30;
			entity.Type30 = this.Type30;
			// Last assignment. A property added to the class is not copied unless a line is added
			// here too.
			entity.TotalTD30 = this.TotalTD30;
			// The result and this instance can be changed separately afterwards, since the only
			// things they share are immutable strings.
			return entity;
		}

		#endregion

		#region Equality and HashCode Overrides

		/// <summary>
		/// Folds the 211 column values into one int through Entity.Hash, starting from a seed of
		/// 37. UID and Parent take no part, so two entities with equal columns but different keys
		/// feed identical inputs, and so does a clone and its source. Because every input is a
		/// settable property, the hash changes whenever a column changes. An instance used as a key
		/// in a hash-based collection must therefore not be modified while it is stored there.
		/// </summary>
		public override int GetHashCode()
		{
			// Seed for the running value. Each Entity.Hash call below receives this value by
			// reference and may replace it, so the final number depends on every column in turn.
			int value = 37;
		
			// NumItems comes first, then each group in declaration order. Nullable and string
			// columns are handed over as they are, including nulls.
			Entity.Hash(ref value, this.NumItems);
			// Group 1, in the same seven-column order as the properties and Clone.
			Entity.Hash(ref value, this.Desc1);
			Entity.Hash(ref value, this.Hours1);
			Entity.Hash(ref value, this.Rate1);
			Entity.Hash(ref value, this.Total1);
			Entity.Hash(ref value, this.Holiday1);
			Entity.Hash(ref value, this.Type1);
			Entity.Hash(ref value, this.TotalTD1);
			Entity.Hash(ref value, this.Desc2);
			Entity.Hash(ref value, this.Hours2);
			Entity.Hash(ref value, this.Rate2);
			Entity.Hash(ref value, this.Total2);
			Entity.Hash(ref value, this.Holiday2);
			Entity.Hash(ref value, this.Type2);
			Entity.Hash(ref value, this.TotalTD2);
			Entity.Hash(ref value, this.Desc3);
			Entity.Hash(ref value, this.Hours3);
			Entity.Hash(ref value, this.Rate3);
			Entity.Hash(ref value, this.Total3);
			Entity.Hash(ref value, this.Holiday3);
			Entity.Hash(ref value, this.Type3);
			Entity.Hash(ref value, this.TotalTD3);
			Entity.Hash(ref value, this.Desc4);
			Entity.Hash(ref value, this.Hours4);
			Entity.Hash(ref value, this.Rate4);
			Entity.Hash(ref value, this.Total4);
			Entity.Hash(ref value, this.Holiday4);
			Entity.Hash(ref value, this.Type4);
			Entity.Hash(ref value, this.TotalTD4);
			Entity.Hash(ref value, this.Desc5);
			Entity.Hash(ref value, this.Hours5);
			Entity.Hash(ref value, this.Rate5);
			Entity.Hash(ref value, this.Total5);
			Entity.Hash(ref value, this.Holiday5);
			Entity.Hash(ref value, this.Type5);
			Entity.Hash(ref value, this.TotalTD5);
			Entity.Hash(ref value, this.Desc6);
			Entity.Hash(ref value, this.Hours6);
			Entity.Hash(ref value, this.Rate6);
			Entity.Hash(ref value, this.Total6);
			Entity.Hash(ref value, this.Holiday6);
			Entity.Hash(ref value, this.Type6);
			Entity.Hash(ref value, this.TotalTD6);
			Entity.Hash(ref value, this.Desc7);
			Entity.Hash(ref value, this.Hours7);
			Entity.Hash(ref value, this.Rate7);
			Entity.Hash(ref value, this.Total7);
			Entity.Hash(ref value, this.Holiday7);
			Entity.Hash(ref value, this.Type7);
			Entity.Hash(ref value, this.TotalTD7);
			Entity.Hash(ref value, this.Desc8);
			Entity.Hash(ref value, this.Hours8);
			Entity.Hash(ref value, this.Rate8);
			Entity.Hash(ref value, this.Total8);
			Entity.Hash(ref value, this.Holiday8);
			Entity.Hash(ref value, this.Type8);
			Entity.Hash(ref value, this.TotalTD8);
			Entity.Hash(ref value, this.Desc9);
			Entity.Hash(ref value, this.Hours9);
			Entity.Hash(ref value, this.Rate9);
			Entity.Hash(ref value, this.Total9);
			Entity.Hash(ref value, this.Holiday9);
			Entity.Hash(ref value, this.Type9);
			Entity.Hash(ref value, this.TotalTD9);
			Entity.Hash(ref value, this.Desc10);
			Entity.Hash(ref value, this.Hours10);
			Entity.Hash(ref value, this.Rate10);
			Entity.Hash(ref value, this.Total10);
			Entity.Hash(ref value, this.Holiday10);
			Entity.Hash(ref value, this.Type10);
			Entity.Hash(ref value, this.TotalTD10);
			Entity.Hash(ref value, this.Desc11);
			Entity.Hash(ref value, this.Hours11);
			Entity.Hash(ref value, this.Rate11);
			Entity.Hash(ref value, this.Total11);
			Entity.Hash(ref value, this.Holiday11);
			Entity.Hash(ref value, this.Type11);
			Entity.Hash(ref value, this.TotalTD11);
			Entity.Hash(ref value, this.Desc12);
			Entity.Hash(ref value, this.Hours12);
			Entity.Hash(ref value, this.Rate12);
			Entity.Hash(ref value, this.Total12);
			Entity.Hash(ref value, this.Holiday12);
			Entity.Hash(ref value, this.Type12);
			Entity.Hash(ref value, this.TotalTD12);
			Entity.Hash(ref value, this.Desc13);
			Entity.Hash(ref value, this.Hours13);
			Entity.Hash(ref value, this.Rate13);
			Entity.Hash(ref value, this.Total13);
			Entity.Hash(ref value, this.Holiday13);
			Entity.Hash(ref value, this.Type13);
			Entity.Hash(ref value, this.TotalTD13);
			Entity.Hash(ref value, this.Desc14);
			Entity.Hash(ref value, this.Hours14);
			Entity.Hash(ref value, this.Rate14);
			Entity.Hash(ref value, this.Total14);
			Entity.Hash(ref value, this.Holiday14);
			Entity.Hash(ref value, this.Type14);
			Entity.Hash(ref value, this.TotalTD14);
			Entity.Hash(ref value, this.Desc15);
			Entity.Hash(ref value, this.Hours15);
			Entity.Hash(ref value, this.Rate15);
			Entity.Hash(ref value, this.Total15);
			Entity.Hash(ref value, this.Holiday15);
			Entity.Hash(ref value, this.Type15);
			Entity.Hash(ref value, this.TotalTD15);
			Entity.Hash(ref value, this.Desc16);
			Entity.Hash(ref value, this.Hours16);
			Entity.Hash(ref value, this.Rate16);
			Entity.Hash(ref value, this.Total16);
			Entity.Hash(ref value, this.Holiday16);
			Entity.Hash(ref value, this.Type16);
			Entity.Hash(ref value, this.TotalTD16);
			Entity.Hash(ref value, this.Desc17);
			Entity.Hash(ref value, this.Hours17);
			Entity.Hash(ref value, this.Rate17);
			Entity.Hash(ref value, this.Total17);
			Entity.Hash(ref value, this.Holiday17);
			Entity.Hash(ref value, this.Type17);
			Entity.Hash(ref value, this.TotalTD17);
			Entity.Hash(ref value, this.Desc18);
			Entity.Hash(ref value, this.Hours18);
			Entity.Hash(ref value, this.Rate18);
			Entity.Hash(ref value, this.Total18);
			Entity.Hash(ref value, this.Holiday18);
			Entity.Hash(ref value, this.Type18);
			Entity.Hash(ref value, this.TotalTD18);
			Entity.Hash(ref value, this.Desc19);
			Entity.Hash(ref value, this.Hours19);
			Entity.Hash(ref value, this.Rate19);
			Entity.Hash(ref value, this.Total19);
			Entity.Hash(ref value, this.Holiday19);
			Entity.Hash(ref value, this.Type19);
			Entity.Hash(ref value, this.TotalTD19);
			Entity.Hash(ref value, this.Desc20);
			Entity.Hash(ref value, this.Hours20);
			Entity.Hash(ref value, this.Rate20);
			Entity.Hash(ref value, this.Total20);
			Entity.Hash(ref value, this.Holiday20);
			Entity.Hash(ref value, this.Type20);
			Entity.Hash(ref value, this.TotalTD20);
			Entity.Hash(ref value, this.Desc21);
			Entity.Hash(ref value, this.Hours21);
			Entity.Hash(ref value, this.Rate21);
			Entity.Hash(ref value, this.Total21);
			Entity.Hash(ref value, this.Holiday21);
			Entity.Hash(ref value, this.Type21);
			Entity.Hash(ref value, this.TotalTD21);
			Entity.Hash(ref value, this.Desc22);
			Entity.Hash(ref value, this.Hours22);
			Entity.Hash(ref value, this.Rate22);
			Entity.Hash(ref value, this.Total22);
			Entity.Hash(ref value, this.Holiday22);
			Entity.Hash(ref value, this.Type22);
			Entity.Hash(ref value, this.TotalTD22);
			Entity.Hash(ref value, this.Desc23);
			Entity.Hash(ref value, this.Hours23);
			Entity.Hash(ref value, this.Rate23);
			Entity.Hash(ref value, this.Total23);
			Entity.Hash(ref value, this.Holiday23);
			Entity.Hash(ref value, this.Type23);
			Entity.Hash(ref value, this.TotalTD23);
			Entity.Hash(ref value, this.Desc24);
			Entity.Hash(ref value, this.Hours24);
			Entity.Hash(ref value, this.Rate24);
			Entity.Hash(ref value, this.Total24);
			Entity.Hash(ref value, this.Holiday24);
			Entity.Hash(ref value, this.Type24);
			Entity.Hash(ref value, this.TotalTD24);
			Entity.Hash(ref value, this.Desc25);
			Entity.Hash(ref value, this.Hours25);
			Entity.Hash(ref value, this.Rate25);
			Entity.Hash(ref value, this.Total25);
			Entity.Hash(ref value, this.Holiday25);
			Entity.Hash(ref value, this.Type25);
			Entity.Hash(ref value, this.TotalTD25);
			Entity.Hash(ref value, this.Desc26);
			Entity.Hash(ref value, this.Hours26);
			Entity.Hash(ref value, this.Rate26);
			Entity.Hash(ref value, this.Total26);
			Entity.Hash(ref value, this.Holiday26);
			Entity.Hash(ref value, this.Type26);
			Entity.Hash(ref value, this.TotalTD26);
			Entity.Hash(ref value, this.Desc27);
			Entity.Hash(ref value, this.Hours27);
			Entity.Hash(ref value, this.Rate27);
			Entity.Hash(ref value, this.Total27);
			Entity.Hash(ref value, this.Holiday27);
			Entity.Hash(ref value, this.Type27);
			Entity.Hash(ref value, this.TotalTD27);
			Entity.Hash(ref value, this.Desc28);
			Entity.Hash(ref value, this.Hours28);
			Entity.Hash(ref value, this.Rate28);
			Entity.Hash(ref value, this.Total28);
			Entity.Hash(ref value, this.Holiday28);
			Entity.Hash(ref value, this.Type28);
			Entity.Hash(ref value, this.TotalTD28);
			Entity.Hash(ref value, this.Desc29);
			Entity.Hash(ref value, this.Hours29);
			Entity.Hash(ref value, this.Rate29);
			Entity.Hash(ref value, this.Total29);
			Entity.Hash(ref value, this.Holiday29);
			Entity.Hash(ref value, this.Type29);
			Entity.Hash(ref value, this.TotalTD29);
			// Group 30 is hashed last, matching the end of Clone.
			Entity.Hash(ref value, this.Desc30);
			Entity.Hash(ref value, this.Hours30);
			Entity.Hash(ref value, this.Rate30);
			Entity.Hash(ref value, this.Total30);
			Entity.Hash(ref value, this.Holiday30);
			Entity.Hash(ref value, this.Type30);
			// Last column hashed. A new property does not affect the hash until a line is added
			// here.
			Entity.Hash(ref value, this.TotalTD30);
			// Returns the running value after all 211 calls have updated it.
			return value;
		}

		#endregion

	}
}
