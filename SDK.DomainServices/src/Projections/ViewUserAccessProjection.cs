/*
 * Holds one row of the user access view as a projected entity with nine settable properties: a
 * short UserID, two strings and six nullable ints. Clone and GetHashCode each walk the same nine
 * properties in declaration order, and EntityType reports ViewUserAccessEntity rather than this
 * class.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
  public class ViewUserAccessProjection : BaseProjectedDomainEntity<ViewUserAccessIdentifier>
  {
    public ViewUserAccessProjection(IState state) : base(state) { }

    public override System.Type EntityType { get { return typeof(ViewUserAccessEntity); } }

    /// <summary>
    /// Builds a new projection on this one's State and copies all nine properties. Strings are
    /// shared by reference and nullable ints are copied by value, so a property added to the class
    /// must be added here too.
    /// </summary>
    public override object Clone()
    {
        return new ViewUserAccessProjection(State)
        {
            UserID = UserID,
    
            UserName = UserName, 
            
            Password = Password, 
            
            SecurityClearance = SecurityClearance, 
            
            AccessLower = AccessLower, 
            
            AccessWeekly = AccessWeekly, 
            
            AccessFort = AccessFort, 
            
            AccessFour = AccessFour, 
            
            AccessMonthly = AccessMonthly
        };
    }

    /// <summary>
    /// Every property is settable and feeds this value, so leave a projection unchanged while it is
    /// a key in a dictionary or a member of a hash set.
    /// </summary>
    public override int GetHashCode()
    {
        // GetType() could be folded in here but it would prevent recreating the same hash for a different datatype as is 
        // necessary for the equation operator overload
    
        int hash = 37;
    
        Hash(ref hash, UserID);
    
        Hash(ref hash, UserName);
    
        Hash(ref hash, Password);
    
        Hash(ref hash, SecurityClearance);
    
        Hash(ref hash, AccessLower);
    
        Hash(ref hash, AccessWeekly);
    
        Hash(ref hash, AccessFort);
    
        Hash(ref hash, AccessFour);
    
        Hash(ref hash, AccessMonthly);
    
                
        return hash;
    }
    
    public virtual short UserID { get; set; }

    public virtual string UserName { get; set; }

    public virtual string Password { get; set; }

    public virtual System.Nullable<int> SecurityClearance { get; set; }

    public virtual System.Nullable<int> AccessLower { get; set; }

    public virtual System.Nullable<int> AccessWeekly { get; set; }

    public virtual System.Nullable<int> AccessFort { get; set; }

    public virtual System.Nullable<int> AccessFour { get; set; }

    public virtual System.Nullable<int> AccessMonthly { get; set; }

  }
}
