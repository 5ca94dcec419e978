/*
 * Describes a car record from the view_personalcars source, keyed by the pair of integers Instance
 * and Reference. The identifier compares and hashes both key fields, so two keys match only when
 * both agree. The entity pairs that key with a CompanyIdentifier parent and holds registration,
 * make, model and colour as strings. Its first part supplies IDomainEntity identity and
 * validation, the second the column-tagged properties with Clone and hashing, and the last the
 * table name and an empty metadata class.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class ViewPersonalCarsIdentifier: IParentIdentifier
    {
        public string ProjectionType
        {
            get;
            set;
        }
        
        public Int32 ConcurrencyToken
        {
            get;
            set;
        }
        
        [AccessColumnSourceAttribute("Instance")]
        public Int32 Instance { get; set; }
        
        [AccessColumnSourceAttribute("Reference")]
        public Int32 Reference { get; set; }
        
        public Int32 AutoNumber { get { return -1; } set {} }
        
        /// <summary>
        /// Copies both key fields but not ProjectionType or ConcurrencyToken, which Equals and
        /// GetHashCode also ignore.
        /// </summary>
        public virtual Object Clone()
        {
            return new ViewPersonalCarsIdentifier
            {
                Instance = this.Instance, 
                Reference = this.Reference
            };
        }
        
        /// <summary>
        /// Mixes Instance and then Reference into a seed of 37, the same two fields Equals checks,
        /// so equal keys give equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.Instance);
            Entity.Hash(ref hash, this.Reference);
            return hash;
        }
        
        private int Hash(object obj)
        {
            if (obj == null)
                return 0;
        
            return obj.GetHashCode();
        }
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
        
            ViewPersonalCarsIdentifier instance = obj as ViewPersonalCarsIdentifier;
        
            if (instance == null)
                return false;
        
            // Both fields must agree: Instance 2 with Reference 10 does not equal Instance 3 with
            // Reference 10.
            if (Instance != instance.Instance)
                return false;
            
            if (Reference != instance.Reference)
                return false;
            
            return true;
        }
    }
    
    public partial class ViewPersonalCarsEntity: IDomainEntity
    {
        private ViewPersonalCarsIdentifier uid = new ViewPersonalCarsIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();
        
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                this.uid = (ViewPersonalCarsIdentifier)value;
            }
        }
    
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            // The value passed in is not stored; the setter only recreates uid when it is null,
            // and parent stays the instance created with the entity.
            set
            {
                if (this.uid == null)
                    this.uid = new ViewPersonalCarsIdentifier();
            }
        }
    
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }
    
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewPersonalCarsIdentifier);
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
        /// Evaluated lazily; a null UID adds one result before the EntityValidator results, which
        /// still follow.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            
            foreach (var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }
    }
    
    public partial class ViewPersonalCarsEntity
    {
        /// <summary>
        /// Sets nothing, so all four string properties start null.
        /// </summary>
        public ViewPersonalCarsEntity()
        {
        }
        
        [AccessColumnSourceAttribute("Registration")]
        public virtual string Registration { get; set; }
        
        [AccessColumnSourceAttribute("Make")]
        public virtual string Make { get; set; }
        
        [AccessColumnSourceAttribute("Model")]
        public virtual string Model { get; set; }
        
        [AccessColumnSourceAttribute("Colour")]
        public virtual string Colour { get; set; }
        
        /// <summary>
        /// Copies the four strings only; the clone's uid and parent come from its own field
        /// initializers.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewPersonalCarsEntity
            {
                Registration = this.Registration, 
                Make = this.Make, 
                Model = this.Model, 
                Colour = this.Colour
            };
        }
        
        /// <summary>
        /// Folds Registration, Make, Model and Colour into a seed of 37 in that order; the key is
        /// left out.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.Registration);
            Entity.Hash(ref hash, this.Make);
            Entity.Hash(ref hash, this.Model);
            Entity.Hash(ref hash, this.Colour);
            return hash;
        }
    }
    
    /// <summary>
    /// No members, so MetadataTypeAttribute adds nothing to the entity's properties.
    /// </summary>
    public class ViewPersonalCarsEntityMetadata
    {
        public ViewPersonalCarsEntityMetadata()
        {
        }
    }
    
    [MetadataTypeAttribute(typeof(ViewPersonalCarsEntityMetadata))]
    [AccessTableSourceAttribute("view_personalcars")]
    public partial class ViewPersonalCarsEntity
    {
    }
}
