/*
 * Binds the employee view entity to its table source and metadata type and implements the domain
 * entity contract: an identifier, a company parent, identity type information and validation.
 */
namespace SDK.DomainServices
{
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    /// <summary>	
    /// class: EmployeesCore	
    /// </summary>	
    [AccessTableSource( "view_employees_core" ), MetadataType(typeof(ViewEmployeesCoreEntityMetadata) )]		
    public partial class ViewEmployeesCoreEntity : IDomainEntity
    {
    	/// <summary>
    	/// Starts as an empty identifier so UID is non-null on a new instance.
    	/// </summary>
    	private ViewEmployeesCoreIdentifier uid = new ViewEmployeesCoreIdentifier();

    	public virtual IIdentifier UID
    	{
    		get
    		{
    			return uid;
    		}
    		set
    		{
    			// The cast throws InvalidCastException for any other identifier type; a null value
    			// passes and leaves uid null.
    			uid = (ViewEmployeesCoreIdentifier)value;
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
    			if (uid == null) uid = new ViewEmployeesCoreIdentifier();
    		}
    	}

        public virtual Boolean HasParent 
        {
            get { return true; } 
        }

    	public virtual Type IdentityType
    	{
    		get
    		{
    			return typeof(ViewEmployeesCoreIdentifier);
    		}
    	}

    	public virtual Type ParentIdentityType
    	{
    		get
    		{
    			return typeof(CompanyIdentifier);
    		}
    	}


    	/// <summary>
    	/// Runs lazily as an iterator: the UID check comes first, then every result from
    	/// EntityValidator for this type.
    	/// </summary>
    	public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    	{

    			if (UID == null) yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);


    		foreach (var result in EntityValidator.Validate<ViewEmployeesCoreEntity>(this, validationContext))
    			yield return result;

    	}


    }
}
