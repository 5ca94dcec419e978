using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/*
	<summary>   Payment lines of a payslip for a company. </summary>
	*/
	[AccessTableSource( "view_payslippayments" )]
	[MetadataType( typeof( ViewPayslipPaymentsEntityMetadata ) )]
	public class ViewPayslipPaymentsEntity : IDomainEntity, ICloneable
	{
    	/*
		<summary>   Gets or sets the identifier. </summary>
		<value> The identifier. </value>
		*/
		public virtual IIdentifier UID
		{
			// Never null on a fresh instance because the field initialiser creates an identifier;
			// it becomes null only if null is assigned explicitly.
			get
			{
				// Returns the typed backing field through the interface, so callers see the same
				// instance that was assigned or created at construction.
				return uid;
			}

			set
			{
				// The cast means only a ViewPayslipPaymentsIdentifier can be assigned; any other
				// IIdentifier implementation throws InvalidCastException here, while null passes
				// through and leaves the entity without an identifier.
				this.uid = ( ViewPayslipPaymentsIdentifier )value;
			}
		}
      
		/*
		<summary>   Gets or sets the identifier for the company. </summary>
		<value> The company identifier. </value>
		*/
		public virtual IParentIdentifier Parent
		{
			get
			{
				// Never null unless the field is replaced, because the field initialiser creates
				// an empty CompanyIdentifier for every instance.
				return parent;
			}

			set
			{
				if ( uid == null )
				{
					uid = new ViewPayslipPaymentsIdentifier();
				}
			}
		}
        
		/*
		<summary>   Does this entity have a parent. </summary>
		<value> true if the entity has a parent, false if not. </value>
		*/
		public virtual bool HasParent
		{
			get
			{
				// Always true: every payment view row is owned by a company, matching
				// ParentIdentityType below.
				return true;
			}
		}
        
		/*
		<summary>   Gets the type of the unique identifier. </summary>
		<value> The type of the identifier. </value>
		*/
		public virtual Type IdentityType
		{
			get
			{
				// Must stay in step with the cast in the UID setter; a type named here that the
				// setter cannot cast to would fail on assignment.
				return typeof( ViewPayslipPaymentsIdentifier );
			}
		}
        
		/*
		<summary>   Gets the type of the parent unique identifier. </summary>
		<value> The type of the parent identifier. </value>
		*/
		public virtual Type ParentIdentityType
		{
			get
			{
				// The owning entity is a company; this must agree with the type held in the parent
				// field.
				return typeof( CompanyIdentifier );
			}
		}

		/*
		<summary>   Validates this entity. </summary>
		<returns>   An enumerator that allows foreach to be used to process validate in this collection. </returns>
		*/
		public virtual IEnumerable < IValidationResult > Validate( IEntityValidationContext validationContext )
		{
			// Checked before the attribute-driven rules so that a missing identifier is reported
			// first, ahead of any column-level results.
			if ( UID == null )
			{
				// Both UID and Parent are passed so the result can be tied to this row and its
				// company even though UID itself is null here.
				yield return new ValidationResult( "This entity must have a UID.", "UID", UID, Parent );
			}

			// The results are yielded lazily, so nothing is validated until the caller enumerates,
			// and an early stop skips the remaining rules.
			foreach ( var item in EntityValidator.Validate( this, validationContext ) )
			{
				// Each result is passed through unchanged; this method adds no filtering or
				// de-duplication of its own.
				yield return item;
			}
		}

		/// <summary>
		/// Created eagerly so UID reads never return null on a new instance and the Validate UID
		/// check only fires after an explicit null assignment.
		/// </summary>
		private ViewPayslipPaymentsIdentifier uid = new ViewPayslipPaymentsIdentifier();
		/// <summary>
		/// Created eagerly so Parent reads always return an object on a new instance.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

		/// <summary>Initializes a new instance of the <see cref="ViewPayslipPaymentsEntity" /> class.</summary>
		public ViewPayslipPaymentsEntity ()
		{
			// Numeric columns start at zero rather than null, so an entity built in code reads as
			// an empty payslip with no items; a load from the source view can still set them to
			// null because the properties are nullable.
			NumItems = 0;
			// The same five-field pattern repeats for all thirty lines: hours, rate, total and
			// holiday start at zero and the benefit-in-kind flag starts false. The Desc fields are
			// not set here and stay null.
			Hours1 = 0.00;
			Rate1 = 0.00;
			Total1 = 0.00;
			Holiday1 = 0.00;
			// BiKFlag is a plain bool, so unlike the numeric fields it can never be null, even
			// when loaded.
			BiKFlag1 = false;
			Hours2 = 0.00;
			Rate2 = 0.00;
			Total2 = 0.00;
			Holiday2 = 0.00;
			BiKFlag2 = false;
			Hours3 = 0.00;
			Rate3 = 0.00;
			Total3 = 0.00;
			Holiday3 = 0.00;
			BiKFlag3 = false;
			Hours4 = 0.00;
			Rate4 = 0.00;
			Total4 = 0.00;
			Holiday4 = 0.00;
			BiKFlag4 = false;
			Hours5 = 0.00;
			Rate5 = 0.00;
			Total5 = 0.00;
			Holiday5 = 0.00;
			BiKFlag5 = false;
			Hours6 = 0.00;
			Rate6 = 0.00;
			Total6 = 0.00;
			Holiday6 = 0.00;
			BiKFlag6 = false;
			Hours7 = 0.00;
			Rate7 = 0.00;
			Total7 = 0.00;
			Holiday7 = 0.00;
			BiKFlag7 = false;
			Hours8 = 0.00;
			Rate8 = 0.00;
			Total8 = 0.00;
			Holiday8 = 0.00;
			BiKFlag8 = false;
			Hours9 = 0.00;
			Rate9 = 0.00;
			Total9 = 0.00;
			Holiday9 = 0.00;
			BiKFlag9 = false;
			Hours10 = 0.00;
			Rate10 = 0.00;
			Total10 = 0.00;
			Holiday10 = 0.00;
			BiKFlag10 = false;
			Hours11 = 0.00;
			Rate11 = 0.00;
			Total11 = 0.00;
			Holiday11 = 0.00;
			BiKFlag11 = false;
			Hours12 = 0.00;
			Rate12 = 0.00;
			Total12 = 0.00;
			Holiday12 = 0.00;
			BiKFlag12 = false;
			Hours13 = 0.00;
			Rate13 = 0.00;
			Total13 = 0.00;
			Holiday13 = 0.00;
			BiKFlag13 = false;
			Hours14 = 0.00;
			Rate14 = 0.00;
			Total14 = 0.00;
			Holiday14 = 0.00;
			BiKFlag14 = false;
			Hours15 = 0.00;
			Rate15 = 0.00;
			Total15 = 0.00;
			Holiday15 = 0.00;
			BiKFlag15 = false;
			Hours16 = 0.00;
			Rate16 = 0.00;
			Total16 = 0.00;
			Holiday16 = 0.00;
			BiKFlag16 = false;
			Hours17 = 0.00;
			Rate17 = 0.00;
			Total17 = 0.00;
			Holiday17 = 0.00;
			BiKFlag17 = false;
			Hours18 = 0.00;
			Rate18 = 0.00;
			Total18 = 0.00;
			Holiday18 = 0.00;
			BiKFlag18 = false;
			Hours19 = 0.00;
			Rate19 = 0.00;
			Total19 = 0.00;
			Holiday19 = 0.00;
			BiKFlag19 = false;
			Hours20 = 0.00;
			Rate20 = 0.00;
			Total20 = 0.00;
			Holiday20 = 0.00;
			BiKFlag20 = false;
			Hours21 = 0.00;
			Rate21 = 0.00;
			Total21 = 0.00;
			Holiday21 = 0.00;
			BiKFlag21 = false;
			Hours22 = 0.00;
			Rate22 = 0.00;
			Total22 = 0.00;
			Holiday22 = 0.00;
			BiKFlag22 = false;
			Hours23 = 0.00;
			Rate23 = 0.00;
			Total23 = 0.00;
			Holiday23 = 0.00;
			BiKFlag23 = false;
			Hours24 = 0.00;
			Rate24 = 0.00;
			Total24 = 0.00;
			Holiday24 = 0.00;
			BiKFlag24 = false;
			Hours25 = 0.00;
			Rate25 = 0.00;
			Total25 = 0.00;
			Holiday25 = 0.00;
			BiKFlag25 = false;
			Hours26 = 0.00;
			Rate26 = 0.00;
			Total26 = 0.00;
			Holiday26 = 0.00;
			BiKFlag26 = false;
			Hours27 = 0.00;
			Rate27 = 0.00;
			Total27 = 0.00;
			Holiday27 = 0.00;
			BiKFlag27 = false;
			Hours28 = 0.00;
			Rate28 = 0.00;
			Total28 = 0.00;
			Holiday28 = 0.00;
			BiKFlag28 = false;
			Hours29 = 0.00;
			Rate29 = 0.00;
			Total29 = 0.00;
			Holiday29 = 0.00;
			BiKFlag29 = false;
			// Line thirty is the last slot; the view exposes a fixed thirty lines, and adding more
			// means adding a column, a property, a Clone entry and a hash step together.
			Hours30 = 0.00;
			Rate30 = 0.00;
			Total30 = 0.00;
			Holiday30 = 0.00;
			BiKFlag30 = false;

		}

		/// <summary>Gets or sets the HistoryRef.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "HistoryRef" )]
		
		public virtual string HistoryRef { get; set; }
		/// <summary>Gets or sets the Department.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Department" )]
		
		public virtual string Department { get; set; }
		/// <summary>Gets or sets the TaxCode.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "TaxCode" )]
		
		public virtual string TaxCode { get; set; }
		/// <summary>Gets or sets the NumItems.</summary>
		[AccessColumnSource( "NumItems" )]
		public virtual Int16? NumItems { get; set; }
		/// <summary>Gets or sets the Desc1.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc1" )]
		
		public virtual string Desc1 { get; set; }
		/// <summary>Gets or sets the Hours1.</summary>
		[AccessColumnSource( "Hours1" )]
		public virtual double? Hours1 { get; set; }
		/// <summary>Gets or sets the Rate1.</summary>
		[AccessColumnSource( "Rate1" )]
		public virtual double? Rate1 { get; set; }
		/// <summary>Gets or sets the Total1.</summary>
		[AccessColumnSource( "Total1" )]
		public virtual double? Total1 { get; set; }
		/// <summary>Gets or sets the Holiday1.</summary>
		[AccessColumnSource( "Holiday1" )]
		public virtual double? Holiday1 { get; set; }
		/// <summary>Gets or sets the BiKFlag1.</summary>
		[AccessColumnSource( "BiKFlag1" )]
		public virtual bool BiKFlag1 { get; set; }
		/// <summary>Gets or sets the Desc2.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc2" )]
		
		public virtual string Desc2 { get; set; }
		/// <summary>Gets or sets the Hours2.</summary>
		[AccessColumnSource( "Hours2" )]
		public virtual double? Hours2 { get; set; }
		/// <summary>Gets or sets the Rate2.</summary>
		[AccessColumnSource( "Rate2" )]
		public virtual double? Rate2 { get; set; }
		/// <summary>Gets or sets the Total2.</summary>
		[AccessColumnSource( "Total2" )]
		public virtual double? Total2 { get; set; }
		/// <summary>Gets or sets the Holiday2.</summary>
		[AccessColumnSource( "Holiday2" )]
		public virtual double? Holiday2 { get; set; }
		/// <summary>Gets or sets the BiKFlag2.</summary>
		[AccessColumnSource( "BiKFlag2" )]
		public virtual bool BiKFlag2 { get; set; }
		/// <summary>Gets or sets the Desc3.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc3" )]
		
		public virtual string Desc3 { get; set; }
		/// <summary>Gets or sets the Hours3.</summary>
		[AccessColumnSource( "Hours3" )]
		public virtual double? Hours3 { get; set; }
		/// <summary>Gets or sets the Rate3.</summary>
		[AccessColumnSource( "Rate3" )]
		public virtual double? Rate3 { get; set; }
		/// <summary>Gets or sets the Total3.</summary>
		[AccessColumnSource( "Total3" )]
		public virtual double? Total3 { get; set; }
		/// <summary>Gets or sets the Holiday3.</summary>
		[AccessColumnSource( "Holiday3" )]
		public virtual double? Holiday3 { get; set; }
		/// <summary>Gets or sets the BiKFlag3.</summary>
		[AccessColumnSource( "BiKFlag3" )]
		public virtual bool BiKFlag3 { get; set; }
		/// <summary>Gets or sets the Desc4.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc4" )]
		
		public virtual string Desc4 { get; set; }
		/// <summary>Gets or sets the Hours4.</summary>
		[AccessColumnSource( "Hours4" )]
		public virtual double? Hours4 { get; set; }
		/// <summary>Gets or sets the Rate4.</summary>
		[AccessColumnSource( "Rate4" )]
		public virtual double? Rate4 { get; set; }
		/// <summary>Gets or sets the Total4.</summary>
		[AccessColumnSource( "Total4" )]
		public virtual double? Total4 { get; set; }
		/// <summary>Gets or sets the Holiday4.</summary>
		[AccessColumnSource( "Holiday4" )]
		public virtual double? Holiday4 { get; set; }
		/// <summary>Gets or sets the BiKFlag4.</summary>
		[AccessColumnSource( "BiKFlag4" )]
		public virtual bool BiKFlag4 { get; set; }
		/// <summary>Gets or sets the Desc5.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc5" )]
		
		public virtual string Desc5 { get; set; }
		/// <summary>Gets or sets the Hours5.</summary>
		[AccessColumnSource( "Hours5" )]
		public virtual double? Hours5 { get; set; }
		/// <summary>Gets or sets the Rate5.</summary>
		[AccessColumnSource( "Rate5" )]
		public virtual double? Rate5 { get; set; }
		/// <summary>Gets or sets the Total5.</summary>
		[AccessColumnSource( "Total5" )]
		public virtual double? Total5 { get; set; }
		/// <summary>Gets or sets the Holiday5.</summary>
		[AccessColumnSource( "Holiday5" )]
		public virtual double? Holiday5 { get; set; }
		/// <summary>Gets or sets the BiKFlag5.</summary>
		[AccessColumnSource( "BiKFlag5" )]
		public virtual bool BiKFlag5 { get; set; }
		/// <summary>Gets or sets the Desc6.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc6" )]
		
		public virtual string Desc6 { get; set; }
		/// <summary>Gets or sets the Hours6.</summary>
		[AccessColumnSource( "Hours6" )]
		public virtual double? Hours6 { get; set; }
		/// <summary>Gets or sets the Rate6.</summary>
		[AccessColumnSource( "Rate6" )]
		public virtual double? Rate6 { get; set; }
		/// <summary>Gets or sets the Total6.</summary>
		[AccessColumnSource( "Total6" )]
		public virtual double? Total6 { get; set; }
		/// <summary>Gets or sets the Holiday6.</summary>
		[AccessColumnSource( "Holiday6" )]
		public virtual double? Holiday6 { get; set; }
		/// <summary>Gets or sets the BiKFlag6.</summary>
		[AccessColumnSource( "BiKFlag6" )]
		public virtual bool BiKFlag6 { get; set; }
		/// <summary>Gets or sets the Desc7.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc7" )]
		
		public virtual string Desc7 { get; set; }
		/// <summary>Gets or sets the Hours7.</summary>
		[AccessColumnSource( "Hours7" )]
		public virtual double? Hours7 { get; set; }
		/// <summary>Gets or sets the Rate7.</summary>
		[AccessColumnSource( "Rate7" )]
		public virtual double? Rate7 { get; set; }
		/// <summary>Gets or sets the Total7.</summary>
		[AccessColumnSource( "Total7" )]
		public virtual double? Total7 { get; set; }
		/// <summary>Gets or sets the Holiday7.</summary>
		[AccessColumnSource( "Holiday7" )]
		public virtual double? Holiday7 { get; set; }
		/// <summary>Gets or sets the BiKFlag7.</summary>
		[AccessColumnSource( "BiKFlag7" )]
		public virtual bool BiKFlag7 { get; set; }
		/// <summary>Gets or sets the Desc8.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc8" )]
		
		public virtual string Desc8 { get; set; }
		/// <summary>Gets or sets the Hours8.</summary>
		[AccessColumnSource( "Hours8" )]
		public virtual double? Hours8 { get; set; }
		/// <summary>Gets or sets the Rate8.</summary>
		[AccessColumnSource( "Rate8" )]
		public virtual double? Rate8 { get; set; }
		/// <summary>Gets or sets the Total8.</summary>
		[AccessColumnSource( "Total8" )]
		public virtual double? Total8 { get; set; }
		/// <summary>Gets or sets the Holiday8.</summary>
		[AccessColumnSource( "Holiday8" )]
		public virtual double? Holiday8 { get; set; }
		/// <summary>Gets or sets the BiKFlag8.</summary>
		[AccessColumnSource( "BiKFlag8" )]
		public virtual bool BiKFlag8 { get; set; }
		/// <summary>Gets or sets the Desc9.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc9" )]
		
		public virtual string Desc9 { get; set; }
		/// <summary>Gets or sets the Hours9.</summary>
		[AccessColumnSource( "Hours9" )]
		public virtual double? Hours9 { get; set; }
		/// <summary>Gets or sets the Rate9.</summary>
		[AccessColumnSource( "Rate9" )]
		public virtual double? Rate9 { get; set; }
		/// <summary>Gets or sets the Total9.</summary>
		[AccessColumnSource( "Total9" )]
		public virtual double? Total9 { get; set; }
		/// <summary>Gets or sets the Holiday9.</summary>
		[AccessColumnSource( "Holiday9" )]
		public virtual double? Holiday9 { get; set; }
		/// <summary>Gets or sets the BiKFlag9.</summary>
		[AccessColumnSource( "BiKFlag9" )]
		public virtual bool BiKFlag9 { get; set; }
		/// <summary>Gets or sets the Desc10.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc10" )]
		
		public virtual string Desc10 { get; set; }
		/// <summary>Gets or sets the Hours10.</summary>
		[AccessColumnSource( "Hours10" )]
		public virtual double? Hours10 { get; set; }
		/// <summary>Gets or sets the Rate10.</summary>
		[AccessColumnSource( "Rate10" )]
		public virtual double? Rate10 { get; set; }
		/// <summary>Gets or sets the Total10.</summary>
		[AccessColumnSource( "Total10" )]
		public virtual double? Total10 { get; set; }
		/// <summary>Gets or sets the Holiday10.</summary>
		[AccessColumnSource( "Holiday10" )]
		public virtual double? Holiday10 { get; set; }
		/// <summary>Gets or sets the BiKFlag10.</summary>
		[AccessColumnSource( "BiKFlag10" )]
		public virtual bool BiKFlag10 { get; set; }
		/// <summary>Gets or sets the Desc11.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc11" )]
		
		public virtual string Desc11 { get; set; }
		/// <summary>Gets or sets the Hours11.</summary>
		[AccessColumnSource( "Hours11" )]
		public virtual double? Hours11 { get; set; }
		/// <summary>Gets or sets the Rate11.</summary>
		[AccessColumnSource( "Rate11" )]
		public virtual double? Rate11 { get; set; }
		/// <summary>Gets or sets the Total11.</summary>
		[AccessColumnSource( "Total11" )]
		public virtual double? Total11 { get; set; }
		/// <summary>Gets or sets the Holiday11.</summary>
		[AccessColumnSource( "Holiday11" )]
		public virtual double? Holiday11 { get; set; }
		/// <summary>Gets or sets the BiKFlag11.</summary>
		[AccessColumnSource( "BiKFlag11" )]
		public virtual bool BiKFlag11 { get; set; }
		/// <summary>Gets or sets the Desc12.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc12" )]
		
		public virtual string Desc12 { get; set; }
		/// <summary>Gets or sets the Hours12.</summary>
		[AccessColumnSource( "Hours12" )]
		public virtual double? Hours12 { get; set; }
		/// <summary>Gets or sets the Rate12.</summary>
		[AccessColumnSource( "Rate12" )]
		public virtual double? Rate12 { get; set; }
		/// <summary>Gets or sets the Total12.</summary>
		[AccessColumnSource( "Total12" )]
		public virtual double? Total12 { get; set; }
		/// <summary>Gets or sets the Holiday12.</summary>
		[AccessColumnSource( "Holiday12" )]
		public virtual double? Holiday12 { get; set; }
		/// <summary>Gets or sets the BiKFlag12.</summary>
		[AccessColumnSource( "BiKFlag12" )]
		public virtual bool BiKFlag12 { get; set; }
		/// <summary>Gets or sets the Desc13.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc13" )]
		
		public virtual string Desc13 { get; set; }
		/// <summary>Gets or sets the Hours13.</summary>
		[AccessColumnSource( "Hours13" )]
		public virtual double? Hours13 { get; set; }
		/// <summary>Gets or sets the Rate13.</summary>
		[AccessColumnSource( "Rate13" )]
		public virtual double? Rate13 { get; set; }
		/// <summary>Gets or sets the Total13.</summary>
		[AccessColumnSource( "Total13" )]
		public virtual double? Total13 { get; set; }
		/// <summary>Gets or sets the Holiday13.</summary>
		[AccessColumnSource( "Holiday13" )]
		public virtual double? Holiday13 { get; set; }
		/// <summary>Gets or sets the BiKFlag13.</summary>
		[AccessColumnSource( "BiKFlag13" )]
		public virtual bool BiKFlag13 { get; set; }
		/// <summary>Gets or sets the Desc14.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc14" )]
		
		public virtual string Desc14 { get; set; }
		/// <summary>Gets or sets the Hours14.</summary>
		[AccessColumnSource( "Hours14" )]
		public virtual double? Hours14 { get; set; }
		/// <summary>Gets or sets the Rate14.</summary>
		[AccessColumnSource( "Rate14" )]
		public virtual double? Rate14 { get; set; }
		/// <summary>Gets or sets the Total14.</summary>
		[AccessColumnSource( "Total14" )]
		public virtual double? Total14 { get; set; }
		/// <summary>Gets or sets the Holiday14.</summary>
		[AccessColumnSource( "Holiday14" )]
		public virtual double? Holiday14 { get; set; }
		/// <summary>Gets or sets the BiKFlag14.</summary>
		[AccessColumnSource( "BiKFlag14" )]
		public virtual bool BiKFlag14 { get; set; }
		/// <summary>Gets or sets the Desc15.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc15" )]
		
		public virtual string Desc15 { get; set; }
		/// <summary>Gets or sets the Hours15.</summary>
		[AccessColumnSource( "Hours15" )]
		public virtual double? Hours15 { get; set; }
		/// <summary>Gets or sets the Rate15.</summary>
		[AccessColumnSource( "Rate15" )]
		public virtual double? Rate15 { get; set; }
		/// <summary>Gets or sets the Total15.</summary>
		[AccessColumnSource( "Total15" )]
		public virtual double? Total15 { get; set; }
		/// <summary>Gets or sets the Holiday15.</summary>
		[AccessColumnSource( "Holiday15" )]
		public virtual double? Holiday15 { get; set; }
		/// <summary>Gets or sets the BiKFlag15.</summary>
		[AccessColumnSource( "BiKFlag15" )]
		public virtual bool BiKFlag15 { get; set; }
		/// <summary>Gets or sets the Desc16.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc16" )]
		
		public virtual string Desc16 { get; set; }
		/// <summary>Gets or sets the Hours16.</summary>
		[AccessColumnSource( "Hours16" )]
		public virtual double? Hours16 { get; set; }
		/// <summary>Gets or sets the Rate16.</summary>
		[AccessColumnSource( "Rate16" )]
		public virtual double? Rate16 { get; set; }
		/// <summary>Gets or sets the Total16.</summary>
		[AccessColumnSource( "Total16" )]
		public virtual double? Total16 { get; set; }
		/// <summary>Gets or sets the Holiday16.</summary>
		[AccessColumnSource( "Holiday16" )]
		public virtual double? Holiday16 { get; set; }
		/// <summary>Gets or sets the BiKFlag16.</summary>
		[AccessColumnSource( "BiKFlag16" )]
		public virtual bool BiKFlag16 { get; set; }
		/// <summary>Gets or sets the Desc17.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc17" )]
		
		public virtual string Desc17 { get; set; }
		/// <summary>Gets or sets the Hours17.</summary>
		[AccessColumnSource( "Hours17" )]
		public virtual double? Hours17 { get; set; }
		/// <summary>Gets or sets the Rate17.</summary>
		[AccessColumnSource( "Rate17" )]
		public virtual double? Rate17 { get; set; }
		/// <summary>Gets or sets the Total17.</summary>
		[AccessColumnSource( "Total17" )]
		public virtual double? Total17 { get; set; }
		/// <summary>Gets or sets the Holiday17.</summary>
		[AccessColumnSource( "Holiday17" )]
		public virtual double? Holiday17 { get; set; }
		/// <summary>Gets or sets the BiKFlag17.</summary>
		[AccessColumnSource( "BiKFlag17" )]
		public virtual bool BiKFlag17 { get; set; }
		/// <summary>Gets or sets the Desc18.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc18" )]
		
		public virtual string Desc18 { get; set; }
		/// <summary>Gets or sets the Hours18.</summary>
		[AccessColumnSource( "Hours18" )]
		public virtual double? Hours18 { get; set; }
		/// <summary>Gets or sets the Rate18.</summary>
		[AccessColumnSource( "Rate18" )]
		public virtual double? Rate18 { get; set; }
		/// <summary>Gets or sets the Total18.</summary>
		[AccessColumnSource( "Total18" )]
		public virtual double? Total18 { get; set; }
		/// <summary>Gets or sets the Holiday18.</summary>
		[AccessColumnSource( "Holiday18" )]
		public virtual double? Holiday18 { get; set; }
		/// <summary>Gets or sets the BiKFlag18.</summary>
		[AccessColumnSource( "BiKFlag18" )]
		public virtual bool BiKFlag18 { get; set; }
		/// <summary>Gets or sets the Desc19.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc19" )]
		
		public virtual string Desc19 { get; set; }
		/// <summary>Gets or sets the Hours19.</summary>
		[AccessColumnSource( "Hours19" )]
		public virtual double? Hours19 { get; set; }
		/// <summary>Gets or sets the Rate19.</summary>
		[AccessColumnSource( "Rate19" )]
		public virtual double? Rate19 { get; set; }
		/// <summary>Gets or sets the Total19.</summary>
		[AccessColumnSource( "Total19" )]
		public virtual double? Total19 { get; set; }
		/// <summary>Gets or sets the Holiday19.</summary>
		[AccessColumnSource( "Holiday19" )]
		public virtual double? Holiday19 { get; set; }
		/// <summary>Gets or sets the BiKFlag19.</summary>
		[AccessColumnSource( "BiKFlag19" )]
		public virtual bool BiKFlag19 { get; set; }
		/// <summary>Gets or sets the Desc20.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc20" )]
		
		public virtual string Desc20 { get; set; }
		/// <summary>Gets or sets the Hours20.</summary>
		[AccessColumnSource( "Hours20" )]
		public virtual double? Hours20 { get; set; }
		/// <summary>Gets or sets the Rate20.</summary>
		[AccessColumnSource( "Rate20" )]
		public virtual double? Rate20 { get; set; }
		/// <summary>Gets or sets the Total20.</summary>
		[AccessColumnSource( "Total20" )]
		public virtual double? Total20 { get; set; }
		/// <summary>Gets or sets the Holiday20.</summary>
		[AccessColumnSource( "Holiday20" )]
		public virtual double? Holiday20 { get; set; }
		/// <summary>Gets or sets the BiKFlag20.</summary>
		[AccessColumnSource( "BiKFlag20" )]
		public virtual bool BiKFlag20 { get; set; }
		/// <summary>Gets or sets the Desc21.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc21" )]
		
		public virtual string Desc21 { get; set; }
		/// <summary>Gets or sets the Hours21.</summary>
		[AccessColumnSource( "Hours21" )]
		public virtual double? Hours21 { get; set; }
		/// <summary>Gets or sets the Rate21.</summary>
		[AccessColumnSource( "Rate21" )]
		public virtual double? Rate21 { get; set; }
		/// <summary>Gets or sets the Total21.</summary>
		[AccessColumnSource( "Total21" )]
		public virtual double? Total21 { get; set; }
		/// <summary>Gets or sets the Holiday21.</summary>
		[AccessColumnSource( "Holiday21" )]
		public virtual double? Holiday21 { get; set; }
		/// <summary>Gets or sets the BiKFlag21.</summary>
		[AccessColumnSource( "BiKFlag21" )]
		public virtual bool BiKFlag21 { get; set; }
		/// <summary>Gets or sets the Desc22.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc22" )]
		
		public virtual string Desc22 { get; set; }
		/// <summary>Gets or sets the Hours22.</summary>
		[AccessColumnSource( "Hours22" )]
		public virtual double? Hours22 { get; set; }
		/// <summary>Gets or sets the Rate22.</summary>
		[AccessColumnSource( "Rate22" )]
		public virtual double? Rate22 { get; set; }
		/// <summary>Gets or sets the Total22.</summary>
		[AccessColumnSource( "Total22" )]
		public virtual double? Total22 { get; set; }
		/// <summary>Gets or sets the Holiday22.</summary>
		[AccessColumnSource( "Holiday22" )]
		public virtual double? Holiday22 { get; set; }
		/// <summary>Gets or sets the BiKFlag22.</summary>
		[AccessColumnSource( "BiKFlag22" )]
		public virtual bool BiKFlag22 { get; set; }
		/// <summary>Gets or sets the Desc23.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc23" )]
		
		public virtual string Desc23 { get; set; }
		/// <summary>Gets or sets the Hours23.</summary>
		[AccessColumnSource( "Hours23" )]
		public virtual double? Hours23 { get; set; }
		/// <summary>Gets or sets the Rate23.</summary>
		[AccessColumnSource( "Rate23" )]
		public virtual double? Rate23 { get; set; }
		/// <summary>Gets or sets the Total23.</summary>
		[AccessColumnSource( "Total23" )]
		public virtual double? Total23 { get; set; }
		/// <summary>Gets or sets the Holiday23.</summary>
		[AccessColumnSource( "Holiday23" )]
		public virtual double? Holiday23 { get; set; }
		/// <summary>Gets or sets the BiKFlag23.</summary>
		[AccessColumnSource( "BiKFlag23" )]
		public virtual bool BiKFlag23 { get; set; }
		/// <summary>Gets or sets the Desc24.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc24" )]
		
		public virtual string Desc24 { get; set; }
		/// <summary>Gets or sets the Hours24.</summary>
		[AccessColumnSource( "Hours24" )]
		public virtual double? Hours24 { get; set; }
		/// <summary>Gets or sets the Rate24.</summary>
		[AccessColumnSource( "Rate24" )]
		public virtual double? Rate24 { get; set; }
		/// <summary>Gets or sets the Total24.</summary>
		[AccessColumnSource( "Total24" )]
		public virtual double? Total24 { get; set; }
		/// <summary>Gets or sets the Holiday24.</summary>
		[AccessColumnSource( "Holiday24" )]
		public virtual double? Holiday24 { get; set; }
		/// <summary>Gets or sets the BiKFlag24.</summary>
		[AccessColumnSource( "BiKFlag24" )]
		public virtual bool BiKFlag24 { get; set; }
		/// <summary>Gets or sets the Desc25.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc25" )]
		
		public virtual string Desc25 { get; set; }
		/// <summary>Gets or sets the Hours25.</summary>
		[AccessColumnSource( "Hours25" )]
		public virtual double? Hours25 { get; set; }
		/// <summary>Gets or sets the Rate25.</summary>
		[AccessColumnSource( "Rate25" )]
		public virtual double? Rate25 { get; set; }
		/// <summary>Gets or sets the Total25.</summary>
		[AccessColumnSource( "Total25" )]
		public virtual double? Total25 { get; set; }
		/// <summary>Gets or sets the Holiday25.</summary>
		[AccessColumnSource( "Holiday25" )]
		public virtual double? Holiday25 { get; set; }
		/// <summary>Gets or sets the BiKFlag25.</summary>
		[AccessColumnSource( "BiKFlag25" )]
		public virtual bool BiKFlag25 { get; set; }
		/// <summary>Gets or sets the Desc26.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc26" )]
		
		public virtual string Desc26 { get; set; }
		/// <summary>Gets or sets the Hours26.</summary>
		[AccessColumnSource( "Hours26" )]
		public virtual double? Hours26 { get; set; }
		/// <summary>Gets or sets the Rate26.</summary>
		[AccessColumnSource( "Rate26" )]
		public virtual double? Rate26 { get; set; }
		/// <summary>Gets or sets the Total26.</summary>
		[AccessColumnSource( "Total26" )]
		public virtual double? Total26 { get; set; }
		/// <summary>Gets or sets the Holiday26.</summary>
		[AccessColumnSource( "Holiday26" )]
		public virtual double? Holiday26 { get; set; }
		/// <summary>Gets or sets the BiKFlag26.</summary>
		[AccessColumnSource( "BiKFlag26" )]
		public virtual bool BiKFlag26 { get; set; }
		/// <summary>Gets or sets the Desc27.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc27" )]
		
		public virtual string Desc27 { get; set; }
		/// <summary>Gets or sets the Hours27.</summary>
		[AccessColumnSource( "Hours27" )]
		public virtual double? Hours27 { get; set; }
		/// <summary>Gets or sets the Rate27.</summary>
		[AccessColumnSource( "Rate27" )]
		public virtual double? Rate27 { get; set; }
		/// <summary>Gets or sets the Total27.</summary>
		[AccessColumnSource( "Total27" )]
		public virtual double? Total27 { get; set; }
		/// <summary>Gets or sets the Holiday27.</summary>
		[AccessColumnSource( "Holiday27" )]
		public virtual double? Holiday27 { get; set; }
		/// <summary>Gets or sets the BiKFlag27.</summary>
		[AccessColumnSource( "BiKFlag27" )]
		public virtual bool BiKFlag27 { get; set; }
		/// <summary>Gets or sets the Desc28.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc28" )]
		
		public virtual string Desc28 { get; set; }
		/// <summary>Gets or sets the Hours28.</summary>
		[AccessColumnSource( "Hours28" )]
		public virtual double? Hours28 { get; set; }
		/// <summary>Gets or sets the Rate28.</summary>
		[AccessColumnSource( "Rate28" )]
		public virtual double? Rate28 { get; set; }
		/// <summary>Gets or sets the Total28.</summary>
		[AccessColumnSource( "Total28" )]
		public virtual double? Total28 { get; set; }
		/// <summary>Gets or sets the Holiday28.</summary>
		[AccessColumnSource( "Holiday28" )]
		public virtual double? Holiday28 { get; set; }
		/// <summary>Gets or sets the BiKFlag28.</summary>
		[AccessColumnSource( "BiKFlag28" )]
		public virtual bool BiKFlag28 { get; set; }
		/// <summary>Gets or sets the Desc29.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc29" )]
		
		public virtual string Desc29 { get; set; }
		/// <summary>Gets or sets the Hours29.</summary>
		[AccessColumnSource( "Hours29" )]
		public virtual double? Hours29 { get; set; }
		/// <summary>Gets or sets the Rate29.</summary>
		[AccessColumnSource( "Rate29" )]
		public virtual double? Rate29 { get; set; }
		/// <summary>Gets or sets the Total29.</summary>
		[AccessColumnSource( "Total29" )]
		public virtual double? Total29 { get; set; }
		/// <summary>Gets or sets the Holiday29.</summary>
		[AccessColumnSource( "Holiday29" )]
		public virtual double? Holiday29 { get; set; }
		/// <summary>Gets or sets the BiKFlag29.</summary>
		[AccessColumnSource( "BiKFlag29" )]
		public virtual bool BiKFlag29 { get; set; }
		/// <summary>Gets or sets the Desc30.</summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Desc30" )]
		
		public virtual string Desc30 { get; set; }
		/// <summary>Gets or sets the Hours30.</summary>
		[AccessColumnSource( "Hours30" )]
		public virtual double? Hours30 { get; set; }
		/// <summary>Gets or sets the Rate30.</summary>
		[AccessColumnSource( "Rate30" )]
		public virtual double? Rate30 { get; set; }
		/// <summary>Gets or sets the Total30.</summary>
		[AccessColumnSource( "Total30" )]
		public virtual double? Total30 { get; set; }
		/// <summary>Gets or sets the Holiday30.</summary>
		[AccessColumnSource( "Holiday30" )]
		public virtual double? Holiday30 { get; set; }
		/// <summary>Gets or sets the BiKFlag30.</summary>
		[AccessColumnSource( "BiKFlag30" )]
		public virtual bool BiKFlag30 { get; set; }

		/// <summary>
		/// Copies every column-backed property by value; strings are immutable and the numerics are
		/// value types, so the copy shares no mutable state with the source. UID and Parent are not
		/// assigned, so the copy carries the fresh identifiers the constructor's field initialisers
		/// create.
		/// </summary>
		public virtual object Clone()
		{
			// Property initialisers run after the constructor, so the zero defaults set there are
			// overwritten with this instance's values, including nulls.
			return new ViewPayslipPaymentsEntity()
			{
			HistoryRef = HistoryRef,
			Department = Department,
			TaxCode = TaxCode,
			NumItems = NumItems,
			Desc1 = Desc1,
			Hours1 = Hours1,
			Rate1 = Rate1,
			Total1 = Total1,
			Holiday1 = Holiday1,
			BiKFlag1 = BiKFlag1,
			Desc2 = Desc2,
			Hours2 = Hours2,
			Rate2 = Rate2,
			Total2 = Total2,
			Holiday2 = Holiday2,
			BiKFlag2 = BiKFlag2,
			Desc3 = Desc3,
			Hours3 = Hours3,
			Rate3 = Rate3,
			Total3 = Total3,
			Holiday3 = Holiday3,
			BiKFlag3 = BiKFlag3,
			Desc4 = Desc4,
			Hours4 = Hours4,
			Rate4 = Rate4,
			Total4 = Total4,
			Holiday4 = Holiday4,
			BiKFlag4 = BiKFlag4,
			Desc5 = Desc5,
			Hours5 = Hours5,
			Rate5 = Rate5,
			Total5 = Total5,
			Holiday5 = Holiday5,
			BiKFlag5 = BiKFlag5,
			Desc6 = Desc6,
			Hours6 = Hours6,
			Rate6 = Rate6,
			Total6 = Total6,
			Holiday6 = Holiday6,
			BiKFlag6 = BiKFlag6,
			Desc7 = Desc7,
			Hours7 = Hours7,
			Rate7 = Rate7,
			Total7 = Total7,
			Holiday7 = Holiday7,
			BiKFlag7 = BiKFlag7,
			Desc8 = Desc8,
			Hours8 = Hours8,
			Rate8 = Rate8,
			Total8 = Total8,
			Holiday8 = Holiday8,
			BiKFlag8 = BiKFlag8,
			Desc9 = Desc9,
			Hours9 = Hours9,
			Rate9 = Rate9,
			Total9 = Total9,
			Holiday9 = Holiday9,
			BiKFlag9 = BiKFlag9,
			Desc10 = Desc10,
			Hours10 = Hours10,
			Rate10 = Rate10,
			Total10 = Total10,
			Holiday10 = Holiday10,
			BiKFlag10 = BiKFlag10,
			Desc11 = Desc11,
			Hours11 = Hours11,
			Rate11 = Rate11,
			Total11 = Total11,
			Holiday11 = Holiday11,
			BiKFlag11 = BiKFlag11,
			Desc12 = Desc12,
			Hours12 = Hours12,
			Rate12 = Rate12,
			Total12 = Total12,
			Holiday12 = Holiday12,
			BiKFlag12 = BiKFlag12,
			Desc13 = Desc13,
			Hours13 = Hours13,
			Rate13 = Rate13,
			Total13 = Total13,
			Holiday13 = Holiday13,
			BiKFlag13 = BiKFlag13,
			Desc14 = Desc14,
			Hours14 = Hours14,
			Rate14 = Rate14,
			Total14 = Total14,
			Holiday14 = Holiday14,
			BiKFlag14 = BiKFlag14,
			Desc15 = Desc15,
			Hours15 = Hours15,
			Rate15 = Rate15,
			Total15 = Total15,
			Holiday15 = Holiday15,
			BiKFlag15 = BiKFlag15,
			Desc16 = Desc16,
			Hours16 = Hours16,
			Rate16 = Rate16,
			Total16 = Total16,
			Holiday16 = Holiday16,
			BiKFlag16 = BiKFlag16,
			Desc17 = Desc17,
			Hours17 = Hours17,
			Rate17 = Rate17,
			Total17 = Total17,
			Holiday17 = Holiday17,
			BiKFlag17 = BiKFlag17,
			Desc18 = Desc18,
			Hours18 = Hours18,
			Rate18 = Rate18,
			Total18 = Total18,
			Holiday18 = Holiday18,
			BiKFlag18 = BiKFlag18,
			Desc19 = Desc19,
			Hours19 = Hours19,
			Rate19 = Rate19,
			Total19 = Total19,
			Holiday19 = Holiday19,
			BiKFlag19 = BiKFlag19,
			Desc20 = Desc20,
			Hours20 = Hours20,
			Rate20 = Rate20,
			Total20 = Total20,
			Holiday20 = Holiday20,
			BiKFlag20 = BiKFlag20,
			Desc21 = Desc21,
			Hours21 = Hours21,
			Rate21 = Rate21,
			Total21 = Total21,
			Holiday21 = Holiday21,
			BiKFlag21 = BiKFlag21,
			Desc22 = Desc22,
			Hours22 = Hours22,
			Rate22 = Rate22,
			Total22 = Total22,
			Holiday22 = Holiday22,
			BiKFlag22 = BiKFlag22,
			Desc23 = Desc23,
			Hours23 = Hours23,
			Rate23 = Rate23,
			Total23 = Total23,
			Holiday23 = Holiday23,
			BiKFlag23 = BiKFlag23,
			Desc24 = Desc24,
			Hours24 = Hours24,
			Rate24 = Rate24,
			Total24 = Total24,
			Holiday24 = Holiday24,
			BiKFlag24 = BiKFlag24,
			Desc25 = Desc25,
			Hours25 = Hours25,
			Rate25 = Rate25,
			Total25 = Total25,
			Holiday25 = Holiday25,
			BiKFlag25 = BiKFlag25,
			Desc26 = Desc26,
			Hours26 = Hours26,
			Rate26 = Rate26,
			Total26 = Total26,
			Holiday26 = Holiday26,
			BiKFlag26 = BiKFlag26,
			Desc27 = Desc27,
			Hours27 = Hours27,
			Rate27 = Rate27,
			Total27 = Total27,
			Holiday27 = Holiday27,
			BiKFlag27 = BiKFlag27,
			Desc28 = Desc28,
			Hours28 = Hours28,
			Rate28 = Rate28,
			Total28 = Total28,
			Holiday28 = Holiday28,
			BiKFlag28 = BiKFlag28,
			Desc29 = Desc29,
			Hours29 = Hours29,
			Rate29 = Rate29,
			Total29 = Total29,
			Holiday29 = Holiday29,
			BiKFlag29 = BiKFlag29,
			Desc30 = Desc30,
			Hours30 = Hours30,
			Rate30 = Rate30,
			Total30 = Total30,
			Holiday30 = Holiday30,
			BiKFlag30 = BiKFlag30,
			};
		}

		/// <summary>
		/// Mixes every column-backed property into one value; UID and Parent are not included, so
		/// two rows with identical columns hash the same whichever company or identifier they hold.
		/// </summary>
		public override int GetHashCode()
		{
			// The non-zero seed keeps an entity whose fields all hash to zero from producing zero.
			int hash = 37;
            // Each step folds the next field into the running value through the ref parameter, so
            // order matters: swapping two lines changes the result for the same data even though
            // the same fields are covered.
            Entity.Hash( ref hash, this.HistoryRef );
            Entity.Hash( ref hash, this.Department );
            Entity.Hash( ref hash, this.TaxCode );
            // NumItems is hashed before the lines so the item count is part of the value alongside
            // every slot, including slots beyond that count.
            Entity.Hash( ref hash, this.NumItems );
            // Lines are hashed slot by slot in ascending order, description first and the flag
            // last, the same order as the properties and Clone; keep that order when a field is
            // added so hashes stay comparable with stored ones.
            Entity.Hash( ref hash, this.Desc1 );
            Entity.Hash( ref hash, this.Hours1 );
            Entity.Hash( ref hash, this.Rate1 );
            Entity.Hash( ref hash, this.Total1 );
            Entity.Hash( ref hash, this.Holiday1 );
            // The benefit-in-kind flag is included, so two lines that differ only in that flag
            // give different inputs to the hash.
            Entity.Hash( ref hash, this.BiKFlag1 );
            Entity.Hash( ref hash, this.Desc2 );
            Entity.Hash( ref hash, this.Hours2 );
            Entity.Hash( ref hash, this.Rate2 );
            Entity.Hash( ref hash, this.Total2 );
            Entity.Hash( ref hash, this.Holiday2 );
            Entity.Hash( ref hash, this.BiKFlag2 );
            Entity.Hash( ref hash, this.Desc3 );
            Entity.Hash( ref hash, this.Hours3 );
            Entity.Hash( ref hash, this.Rate3 );
            Entity.Hash( ref hash, this.Total3 );
            Entity.Hash( ref hash, this.Holiday3 );
            Entity.Hash( ref hash, this.BiKFlag3 );
            Entity.Hash( ref hash, this.Desc4 );
            Entity.Hash( ref hash, this.Hours4 );
            Entity.Hash( ref hash, this.Rate4 );
            Entity.Hash( ref hash, this.Total4 );
            Entity.Hash( ref hash, this.Holiday4 );
            Entity.Hash( ref hash, this.BiKFlag4 );
            Entity.Hash( ref hash, this.Desc5 );
            Entity.Hash( ref hash, this.Hours5 );
            Entity.Hash( ref hash, this.Rate5 );
            Entity.Hash( ref hash, this.Total5 );
            Entity.Hash( ref hash, this.Holiday5 );
            Entity.Hash( ref hash, this.BiKFlag5 );
            Entity.Hash( ref hash, this.Desc6 );
            Entity.Hash( ref hash, this.Hours6 );
            Entity.Hash( ref hash, this.Rate6 );
            Entity.Hash( ref hash, this.Total6 );
            Entity.Hash( ref hash, this.Holiday6 );
            Entity.Hash( ref hash, this.BiKFlag6 );
            Entity.Hash( ref hash, this.Desc7 );
            Entity.Hash( ref hash, this.Hours7 );
            Entity.Hash( ref hash, this.Rate7 );
            Entity.Hash( ref hash, this.Total7 );
            Entity.Hash( ref hash, this.Holiday7 );
            Entity.Hash( ref hash, this.BiKFlag7 );
            Entity.Hash( ref hash, this.Desc8 );
            Entity.Hash( ref hash, this.Hours8 );
            Entity.Hash( ref hash, this.Rate8 );
            Entity.Hash( ref hash, this.Total8 );
            Entity.Hash( ref hash, this.Holiday8 );
            Entity.Hash( ref hash, this.BiKFlag8 );
            Entity.Hash( ref hash, this.Desc9 );
            Entity.Hash( ref hash, this.Hours9 );
            Entity.Hash( ref hash, this.Rate9 );
            Entity.Hash( ref hash, this.Total9 );
            Entity.Hash( ref hash, this.Holiday9 );
            Entity.Hash( ref hash, this.BiKFlag9 );
            Entity.Hash( ref hash, this.Desc10 );
            Entity.Hash( ref hash, this.Hours10 );
            Entity.Hash( ref hash, this.Rate10 );
            Entity.Hash( ref hash, this.Total10 );
            Entity.Hash( ref hash, this.Holiday10 );
            Entity.Hash( ref hash, this.BiKFlag10 );
            Entity.Hash( ref hash, this.Desc11 );
            Entity.Hash( ref hash, this.Hours11 );
            Entity.Hash( ref hash, this.Rate11 );
            Entity.Hash( ref hash, this.Total11 );
            Entity.Hash( ref hash, this.Holiday11 );
            Entity.Hash( ref hash, this.BiKFlag11 );
            Entity.Hash( ref hash, this.Desc12 );
            Entity.Hash( ref hash, this.Hours12 );
            Entity.Hash( ref hash, this.Rate12 );
            Entity.Hash( ref hash, this.Total12 );
            Entity.Hash( ref hash, this.Holiday12 );
            Entity.Hash( ref hash, this.BiKFlag12 );
            Entity.Hash( ref hash, this.Desc13 );
            Entity.Hash( ref hash, this.Hours13 );
            Entity.Hash( ref hash, this.Rate13 );
            Entity.Hash( ref hash, this.Total13 );
            Entity.Hash( ref hash, this.Holiday13 );
            Entity.Hash( ref hash, this.BiKFlag13 );
            Entity.Hash( ref hash, this.Desc14 );
            Entity.Hash( ref hash, this.Hours14 );
            Entity.Hash( ref hash, this.Rate14 );
            Entity.Hash( ref hash, this.Total14 );
            Entity.Hash( ref hash, this.Holiday14 );
            Entity.Hash( ref hash, this.BiKFlag14 );
            Entity.Hash( ref hash, this.Desc15 );
            Entity.Hash( ref hash, this.Hours15 );
            Entity.Hash( ref hash, this.Rate15 );
            Entity.Hash( ref hash, this.Total15 );
            Entity.Hash( ref hash, this.Holiday15 );
            Entity.Hash( ref hash, this.BiKFlag15 );
            Entity.Hash( ref hash, this.Desc16 );
            Entity.Hash( ref hash, this.Hours16 );
            Entity.Hash( ref hash, this.Rate16 );
            Entity.Hash( ref hash, this.Total16 );
            Entity.Hash( ref hash, this.Holiday16 );
            Entity.Hash( ref hash, this.BiKFlag16 );
            Entity.Hash( ref hash, this.Desc17 );
            Entity.Hash( ref hash, this.Hours17 );
            Entity.Hash( ref hash, this.Rate17 );
            Entity.Hash( ref hash, this.Total17 );
            Entity.Hash( ref hash, this.Holiday17 );
            Entity.Hash( ref hash, this.BiKFlag17 );
            Entity.Hash( ref hash, this.Desc18 );
            Entity.Hash( ref hash, this.Hours18 );
            Entity.Hash( ref hash, this.Rate18 );
            Entity.Hash( ref hash, this.Total18 );
            Entity.Hash( ref hash, this.Holiday18 );
            Entity.Hash( ref hash, this.BiKFlag18 );
            Entity.Hash( ref hash, this.Desc19 );
            Entity.Hash( ref hash, this.Hours19 );
            Entity.Hash( ref hash, this.Rate19 );
            Entity.Hash( ref hash, this.Total19 );
            Entity.Hash( ref hash, this.Holiday19 );
            Entity.Hash( ref hash, this.BiKFlag19 );
            Entity.Hash( ref hash, this.Desc20 );
            Entity.Hash( ref hash, this.Hours20 );
            Entity.Hash( ref hash, this.Rate20 );
            Entity.Hash( ref hash, this.Total20 );
            Entity.Hash( ref hash, this.Holiday20 );
            Entity.Hash( ref hash, this.BiKFlag20 );
            Entity.Hash( ref hash, this.Desc21 );
            Entity.Hash( ref hash, this.Hours21 );
            Entity.Hash( ref hash, this.Rate21 );
            Entity.Hash( ref hash, this.Total21 );
            Entity.Hash( ref hash, this.Holiday21 );
            Entity.Hash( ref hash, this.BiKFlag21 );
            Entity.Hash( ref hash, this.Desc22 );
            Entity.Hash( ref hash, this.Hours22 );
            Entity.Hash( ref hash, this.Rate22 );
            Entity.Hash( ref hash, this.Total22 );
            Entity.Hash( ref hash, this.Holiday22 );
            Entity.Hash( ref hash, this.BiKFlag22 );
            Entity.Hash( ref hash, this.Desc23 );
            Entity.Hash( ref hash, this.Hours23 );
            Entity.Hash( ref hash, this.Rate23 );
            Entity.Hash( ref hash, this.Total23 );
            Entity.Hash( ref hash, this.Holiday23 );
            Entity.Hash( ref hash, this.BiKFlag23 );
            Entity.Hash( ref hash, this.Desc24 );
            Entity.Hash( ref hash, this.Hours24 );
            Entity.Hash( ref hash, this.Rate24 );
            Entity.Hash( ref hash, this.Total24 );
            Entity.Hash( ref hash, this.Holiday24 );
            Entity.Hash( ref hash, this.BiKFlag24 );
            Entity.Hash( ref hash, this.Desc25 );
            Entity.Hash( ref hash, this.Hours25 );
            Entity.Hash( ref hash, this.Rate25 );
            Entity.Hash( ref hash, this.Total25 );
            Entity.Hash( ref hash, this.Holiday25 );
            Entity.Hash( ref hash, this.BiKFlag25 );
            Entity.Hash( ref hash, this.Desc26 );
            Entity.Hash( ref hash, this.Hours26 );
            Entity.Hash( ref hash, this.Rate26 );
            Entity.Hash( ref hash, this.Total26 );
            Entity.Hash( ref hash, this.Holiday26 );
            Entity.Hash( ref hash, this.BiKFlag26 );
            Entity.Hash( ref hash, this.Desc27 );
            Entity.Hash( ref hash, this.Hours27 );
            Entity.Hash( ref hash, this.Rate27 );
            Entity.Hash( ref hash, this.Total27 );
            Entity.Hash( ref hash, this.Holiday27 );
            Entity.Hash( ref hash, this.BiKFlag27 );
            Entity.Hash( ref hash, this.Desc28 );
            Entity.Hash( ref hash, this.Hours28 );
            Entity.Hash( ref hash, this.Rate28 );
            Entity.Hash( ref hash, this.Total28 );
            Entity.Hash( ref hash, this.Holiday28 );
            Entity.Hash( ref hash, this.BiKFlag28 );
            Entity.Hash( ref hash, this.Desc29 );
            Entity.Hash( ref hash, this.Hours29 );
            Entity.Hash( ref hash, this.Rate29 );
            Entity.Hash( ref hash, this.Total29 );
            Entity.Hash( ref hash, this.Holiday29 );
            Entity.Hash( ref hash, this.BiKFlag29 );
            // The final slot; a field added to the entity but not hashed here would leave two
            // entities differing only in that field with the same hash.
            Entity.Hash( ref hash, this.Desc30 );
            Entity.Hash( ref hash, this.Hours30 );
            Entity.Hash( ref hash, this.Rate30 );
            Entity.Hash( ref hash, this.Total30 );
            Entity.Hash( ref hash, this.Holiday30 );
            Entity.Hash( ref hash, this.BiKFlag30 );

			// The running value is returned as-is, with no final mixing step; any overflow during
			// the steps follows the project's arithmetic checking setting and the behaviour of
			// Entity.Hash.
			return hash;
		}
	}
}
