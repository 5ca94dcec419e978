/*
 * Holds one row of the variance view as a projected entity: an employee reference, a description,
 * previous and current values with their variance as an amount and as a percentage, followed by
 * the employee's personal, address, contact, employment and analysis fields. Clone and GetHashCode
 * each walk all 66 properties in the order they are declared, so the three lists line up one to
 * one. EntityType reports ViewVarianceEntity rather than the projection's own type.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
  /// <summary>
  /// Closes the base class over ViewVarianceIdentifier; the class itself adds only data, copying
  /// and hashing, with no key logic of its own.
  /// </summary>
  public class ViewVarianceProjection : BaseProjectedDomainEntity<ViewVarianceIdentifier>
  {
    /// <summary>
    /// The state is passed straight to the base constructor and nothing else is set, so every
    /// property starts at its default: null for strings and nullables, false for
    /// ContactPermissionConfirmed.
    /// </summary>
    public ViewVarianceProjection(IState state) : base(state) { }

    /// <summary>
    /// Code asking this projection for its type through EntityType gets ViewVarianceEntity, not
    /// ViewVarianceProjection.
    /// </summary>
    public override System.Type EntityType { get { return typeof(ViewVarianceEntity); } }

    /// <summary>
    /// Produces a shallow, field-by-field copy on this projection's State: value-type and nullable
    /// members are copied, and strings are shared, so because .NET strings are immutable a later
    /// change on one object does not reach the other. Any property added to the class has to be
    /// added to this initializer as well, otherwise the clone keeps that property's default.
    /// </summary>
    public override object Clone()
    {
        return new ViewVarianceProjection(State)
        {
        
            EmployeeReference = EmployeeReference, 
            
            Description = Description, 
            
            PreviousValue = PreviousValue, 
            
            CurrentValue = CurrentValue, 
            
            VarAsAmt = VarAsAmt, 
            
            VarAsPct = VarAsPct, 
            
            Surname = Surname, 
            
            Forename = Forename, 
            
            Title = Title, 
            
            Initials = Initials, 
            
            Address1 = Address1, 
            
            Address2 = Address2, 
            
            Address3 = Address3, 
            
            Address4 = Address4, 
            
            Address5 = Address5, 
            
            Postcode = Postcode, 
            
            CountryCode = CountryCode, 
            
            EmailAddress = EmailAddress, 
            
            Telephone = Telephone, 
            
            Gender = Gender, 
            
            MaritalStatus = MaritalStatus, 
            
            DateOfBirth = DateOfBirth, 
            
            NINumber = NINumber, 
            
            OnHoldFlag = OnHoldFlag, 
            
            WorksNumber = WorksNumber, 
            
            Contact = Contact, 
            
            Relationship = Relationship, 
            
            ContactTel = ContactTel, 
            
            DepartmentReference = DepartmentReference, 
            
            CostCentreReference = CostCentreReference, 
            
            CCReference = CCReference, 
            
            WorkStartDate = WorkStartDate, 
            
            WorkEndDate = WorkEndDate, 
            
            WorkReturnedDate = WorkReturnedDate, 
            
            DirectorFlag = DirectorFlag, 
            
            QDPatternStartDate = QDPatternStartDate, 
            
            DaysHolAccruedToDate = DaysHolAccruedToDate, 
            
            NoOfDaysHolAccrued = NoOfDaysHolAccrued, 
            
            DirectorStatus = DirectorStatus, 
            
            Sensitivity = Sensitivity, 
            
            Analysis1 = Analysis1, 
            
            Analysis2 = Analysis2, 
            
            Analysis3 = Analysis3, 
            
            Analysis4 = Analysis4, 
            
            Analysis5 = Analysis5, 
            
            DateDirshipBegan = DateDirshipBegan, 
            
            PayStatus = PayStatus, 
            
            UseAttachTables = UseAttachTables, 
            
            BriefNotes = BriefNotes, 
            
            PatternStartDate = PatternStartDate, 
            
            Deceased = Deceased, 
            
            Country = Country, 
            
            MobileTelephone = MobileTelephone, 
            
            Disabled = Disabled, 
            
            Nationality = Nationality, 
            
            EthnicOrigin = EthnicOrigin, 
            
            ContactAddress1 = ContactAddress1, 
            
            ContactAddress2 = ContactAddress2, 
            
            ContactAddress3 = ContactAddress3, 
            
            ContactAddress4 = ContactAddress4, 
            
            ContactAddress5 = ContactAddress5, 
            
            ContactPostcode = ContactPostcode, 
            
            ContactMobile = ContactMobile, 
            
            ContactEmail = ContactEmail, 
            
            ContactPermissionConfirmed = ContactPermissionConfirmed, 
            
            PreviousSurname = PreviousSurname
        };
    }

    /// <summary>
    /// Combines all 66 properties into one int, starting from 37 and passing the running value by
    /// reference to the base Hash helper for each property. Because every property is settable, a
    /// projection whose fields change after it is placed in a hash set or used as a dictionary key
    /// would sit under its old hash, so keep it unchanged while it is stored there.
    /// </summary>
    public override int GetHashCode()
    {
        // GetType() could be folded in here but it would prevent recreating the same hash for a different datatype as is 
        // necessary for the equation operator overload
    
        int hash = 37;
    
        // EmployeeReference comes first and PreviousSurname last, matching the property order
        // below; put new properties in the same position here, in Clone and in the declarations so
        // the three stay easy to compare.
        Hash(ref hash, EmployeeReference);
    
        Hash(ref hash, Description);
    
        Hash(ref hash, PreviousValue);
    
        Hash(ref hash, CurrentValue);
    
        Hash(ref hash, VarAsAmt);
    
        Hash(ref hash, VarAsPct);
    
        Hash(ref hash, Surname);
    
        Hash(ref hash, Forename);
    
        Hash(ref hash, Title);
    
        Hash(ref hash, Initials);
    
        Hash(ref hash, Address1);
    
        Hash(ref hash, Address2);
    
        Hash(ref hash, Address3);
    
        Hash(ref hash, Address4);
    
        Hash(ref hash, Address5);
    
        Hash(ref hash, Postcode);
    
        Hash(ref hash, CountryCode);
    
        Hash(ref hash, EmailAddress);
    
        Hash(ref hash, Telephone);
    
        Hash(ref hash, Gender);
    
        Hash(ref hash, MaritalStatus);
    
        Hash(ref hash, DateOfBirth);
    
        Hash(ref hash, NINumber);
    
        Hash(ref hash, OnHoldFlag);
    
        Hash(ref hash, WorksNumber);
    
        Hash(ref hash, Contact);
    
        Hash(ref hash, Relationship);
    
        Hash(ref hash, ContactTel);
    
        Hash(ref hash, DepartmentReference);
    
        Hash(ref hash, CostCentreReference);
    
        Hash(ref hash, CCReference);
    
        Hash(ref hash, WorkStartDate);
    
        Hash(ref hash, WorkEndDate);
    
        Hash(ref hash, WorkReturnedDate);
    
        Hash(ref hash, DirectorFlag);
    
        Hash(ref hash, QDPatternStartDate);
    
        Hash(ref hash, DaysHolAccruedToDate);
    
        Hash(ref hash, NoOfDaysHolAccrued);
    
        Hash(ref hash, DirectorStatus);
    
        Hash(ref hash, Sensitivity);
    
        Hash(ref hash, Analysis1);
    
        Hash(ref hash, Analysis2);
    
        Hash(ref hash, Analysis3);
    
        Hash(ref hash, Analysis4);
    
        Hash(ref hash, Analysis5);
    
        Hash(ref hash, DateDirshipBegan);
    
        Hash(ref hash, PayStatus);
    
        Hash(ref hash, UseAttachTables);
    
        Hash(ref hash, BriefNotes);
    
        Hash(ref hash, PatternStartDate);
    
        Hash(ref hash, Deceased);
    
        Hash(ref hash, Country);
    
        Hash(ref hash, MobileTelephone);
    
        Hash(ref hash, Disabled);
    
        Hash(ref hash, Nationality);
    
        Hash(ref hash, EthnicOrigin);
    
        Hash(ref hash, ContactAddress1);
    
        Hash(ref hash, ContactAddress2);
    
        Hash(ref hash, ContactAddress3);
    
        Hash(ref hash, ContactAddress4);
    
        Hash(ref hash, ContactAddress5);
    
        Hash(ref hash, ContactPostcode);
    
        Hash(ref hash, ContactMobile);
    
        Hash(ref hash, ContactEmail);
    
        Hash(ref hash, ContactPermissionConfirmed);
    
        Hash(ref hash, PreviousSurname);
    
                
        return hash;
    }
    

    /// <summary>
    /// This is a nullable int, so a row can come without an employee reference, and code reading it
    /// has to handle null.
    /// </summary>
    public virtual System.Nullable<int> EmployeeReference { get; set; }

    public virtual string Description { get; set; }

    /// <summary>
    /// PreviousValue and CurrentValue are nullable doubles, so either side of the comparison may be
    /// missing.
    /// </summary>
    public virtual System.Nullable<double> PreviousValue { get; set; }

    public virtual System.Nullable<double> CurrentValue { get; set; }

    /// <summary>
    /// VarAsAmt and VarAsPct are stored as read; nothing in this class computes them from
    /// PreviousValue and CurrentValue, so setting one of those does not update the variance
    /// figures.
    /// </summary>
    public virtual System.Nullable<double> VarAsAmt { get; set; }

    public virtual System.Nullable<double> VarAsPct { get; set; }

    public virtual string Surname { get; set; }

    public virtual string Forename { get; set; }

    public virtual string Title { get; set; }

    public virtual string Initials { get; set; }

    public virtual string Address1 { get; set; }

    public virtual string Address2 { get; set; }

    public virtual string Address3 { get; set; }

    public virtual string Address4 { get; set; }

    public virtual string Address5 { get; set; }

    public virtual string Postcode { get; set; }

    public virtual string CountryCode { get; set; }

    public virtual string EmailAddress { get; set; }

    public virtual string Telephone { get; set; }

    public virtual string Gender { get; set; }

    public virtual string MaritalStatus { get; set; }

    /// <summary>
    /// This is nullable, so a row without a recorded date of birth keeps null rather than
    /// DateTime.MinValue.
    /// </summary>
    public virtual System.Nullable<System.DateTime> DateOfBirth { get; set; }

    public virtual string NINumber { get; set; }

    /// <summary>
    /// OnHoldFlag is a nullable int rather than a bool, so any integer value passes through
    /// unchanged; the class does not restrict it to 0 or 1.
    /// </summary>
    public virtual System.Nullable<int> OnHoldFlag { get; set; }

    public virtual string WorksNumber { get; set; }

    public virtual string Contact { get; set; }

    public virtual string Relationship { get; set; }

    public virtual string ContactTel { get; set; }

    /// <summary>
    /// DepartmentReference and CostCentreReference are nullable ints, while CCReference below is a
    /// string; these are separate members and nothing here keeps them in step.
    /// </summary>
    public virtual System.Nullable<int> DepartmentReference { get; set; }

    public virtual System.Nullable<int> CostCentreReference { get; set; }

    public virtual string CCReference { get; set; }

    public virtual System.Nullable<System.DateTime> WorkStartDate { get; set; }

    public virtual System.Nullable<System.DateTime> WorkEndDate { get; set; }

    public virtual System.Nullable<System.DateTime> WorkReturnedDate { get; set; }

    /// <summary>
    /// DirectorFlag is an int and DirectorStatus further down is a short; both are set
    /// independently of DateDirshipBegan.
    /// </summary>
    public virtual System.Nullable<int> DirectorFlag { get; set; }

    public virtual System.Nullable<System.DateTime> QDPatternStartDate { get; set; }

    /// <summary>
    /// Despite its name, DaysHolAccruedToDate holds a nullable DateTime. The count is kept in
    /// NoOfDaysHolAccrued as a nullable double, so fractional days can be represented.
    /// </summary>
    public virtual System.Nullable<System.DateTime> DaysHolAccruedToDate { get; set; }

    public virtual System.Nullable<double> NoOfDaysHolAccrued { get; set; }

    public virtual System.Nullable<short> DirectorStatus { get; set; }

    public virtual System.Nullable<short> Sensitivity { get; set; }

    public virtual string Analysis1 { get; set; }

    public virtual string Analysis2 { get; set; }

    public virtual string Analysis3 { get; set; }

    public virtual string Analysis4 { get; set; }

    public virtual string Analysis5 { get; set; }

    public virtual System.Nullable<System.DateTime> DateDirshipBegan { get; set; }

    public virtual System.Nullable<short> PayStatus { get; set; }

    public virtual System.Nullable<int> UseAttachTables { get; set; }

    public virtual string BriefNotes { get; set; }

    public virtual System.Nullable<System.DateTime> PatternStartDate { get; set; }

    /// <summary>
    /// Deceased is a string, unlike the integer Disabled field, so it carries whatever text the
    /// source row holds.
    /// </summary>
    public virtual string Deceased { get; set; }

    public virtual string Country { get; set; }

    public virtual string MobileTelephone { get; set; }

    /// <summary>
    /// Disabled is a nullable int, not a bool, so null and 0 are distinct values here.
    /// </summary>
    public virtual System.Nullable<int> Disabled { get; set; }

    public virtual string Nationality { get; set; }

    public virtual string EthnicOrigin { get; set; }

    public virtual string ContactAddress1 { get; set; }

    public virtual string ContactAddress2 { get; set; }

    public virtual string ContactAddress3 { get; set; }

    public virtual string ContactAddress4 { get; set; }

    public virtual string ContactAddress5 { get; set; }

    public virtual string ContactPostcode { get; set; }

    public virtual string ContactMobile { get; set; }

    public virtual string ContactEmail { get; set; }

    /// <summary>
    /// This is the only non-nullable value-type property: a new projection starts with false, Clone
    /// copies the value as is, and it can never be null.
    /// </summary>
    public virtual bool ContactPermissionConfirmed { get; set; }

    public virtual string PreviousSurname { get; set; }

  }
}
