/*
 * Defines the row shape for the view_onlinepayslips_historicalpensiondata source, keyed by
 * Reference and ProcessDate, with eight nullable pension amounts. The entity follows the same
 * pattern as the historical payslip entity: a key object in UID, a CompanyIdentifier as Parent,
 * and a Validate that checks the UID before passing through EntityValidator results. Its Clone and
 * GetHashCode work over the column values only. The identifier bases Equals, GetHashCode and Clone
 * on its two key columns.
 */
namespace SDK.DomainServices
{ 
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;
    using LinqSpecs;

    /// <summary>
    /// Has no members, so through the MetadataType link it adds no attributes to the entity's
    /// properties.
    /// </summary>
    public class ViewOnlinepayslipsHistoricalPensionDataEntityMetadata
    {
        public ViewOnlinepayslipsHistoricalPensionDataEntityMetadata()
        {
        }
    }
    
    /// <summary>
    /// Ties the entity to the source name "view_onlinepayslips_historicalpensiondata" and to the
    /// empty metadata class above.
    /// </summary>
    [AccessTableSource("view_onlinepayslips_historicalpensiondata")]
    [MetadataType(typeof(ViewOnlinepayslipsHistoricalPensionDataEntityMetadata))]
    public class ViewOnlinepayslipsHistoricalPensionDataEntity : IDomainEntity, IBaseDomainEntity, IEntity, ICloneable
	{
        private ViewOnlinepayslipsHistoricalPensionDataIdentifier uid = new ViewOnlinepayslipsHistoricalPensionDataIdentifier();
        
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Only the four to-date totals start at zero. The four per-period amounts start as null,
        /// so a new entity reports EmployerPensionTD as 0 but PensionIncPerPeriod as null.
        /// </summary>
        public ViewOnlinepayslipsHistoricalPensionDataEntity()
        {
            this.EmployerPensionTD = 0d;
            this.EmployeePensionTD = 0d;
            this.EmployerAPCTD = 0d;
            this.EmployeeAPCTD = 0d;
        }
        
        [AccessColumnSource("pensionIncPerPeriod")]
        public virtual Double?     PensionIncPerPeriod { get; set; } 

        [AccessColumnSource("employerPensionPerPeriod")]
        public virtual Double?     EmployerPensionPerPeriod { get; set; } 

        [AccessColumnSource("employeePensionAPCPerPeriod")]
        public virtual Double?     EmployeePensionAPCPerPeriod { get; set; } 

        [AccessColumnSource("employerPensionAPCPerPeriod")]
        public virtual Double?     EmployerPensionAPCPerPeriod { get; set; } 

        /// <summary>
        /// From here on, the property names differ from their column strings: EmployerPensionTD is
        /// tied to "PensnEmployerTD", and EmployerAPCTD and EmployeeAPCTD to "PensAPCEmployerTD"
        /// and "PensAPCEmployeeTD".
        /// </summary>
        [AccessColumnSource("PensnEmployerTD")]
        public virtual Double?     EmployerPensionTD { get; set; } 

        [AccessColumnSource("PensnEmployeeTD")]
        public virtual Double?     EmployeePensionTD { get; set; } 

        [AccessColumnSource("PensAPCEmployerTD")]
        public virtual Double?     EmployerAPCTD { get; set; } 

        [AccessColumnSource("PensAPCEmployeeTD")]
        public virtual Double?     EmployeeAPCTD { get; set; } 

        
        /// <summary>
        /// The setter casts, so any other IIdentifier type throws InvalidCastException, and null is
        /// stored as given.
        /// </summary>
        public virtual IIdentifier UID
        {
            get				
			{
				return this.uid;
			}
			set
			{
				this.uid = (ViewOnlinepayslipsHistoricalPensionDataIdentifier)value;
			}
        }

        public virtual IParentIdentifier Parent
        {
            get
            {
				return this.parent;
			}
			set
			{
                if (this.uid == null)
                {
					this.uid = new ViewOnlinepayslipsHistoricalPensionDataIdentifier();
				}
			}
        }
        
        /// <summary>
        /// Always true, since parent is assigned once and never cleared.
        /// </summary>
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
				return typeof(ViewOnlinepayslipsHistoricalPensionDataIdentifier);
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
		/// Runs lazily as an iterator. A null UID yields one "UID" result before the
		/// EntityValidator results, which are passed through in order.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            foreach (var item in EntityValidator.Validate(this, validationContext))
            {
                yield return item;
            }
		}


		/// <summary>
		/// Copies the eight amounts into an entity built by the parameterless constructor. The uid
		/// and parent fields come from the new object's initializers, not from this one.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewOnlinepayslipsHistoricalPensionDataEntity 
			{
			PensionIncPerPeriod = this.PensionIncPerPeriod,
			EmployerPensionPerPeriod = this.EmployerPensionPerPeriod,
			EmployeePensionAPCPerPeriod = this.EmployeePensionAPCPerPeriod,
			EmployerPensionAPCPerPeriod = this.EmployerPensionAPCPerPeriod,
			EmployerPensionTD = this.EmployerPensionTD,
			EmployeePensionTD = this.EmployeePensionTD,
			EmployerAPCTD = this.EmployerAPCTD,
			EmployeeAPCTD = this.EmployeeAPCTD,
			};
		}

		/// <summary>
		/// Folds the eight amounts into result in declaration order, starting from 37. The key is
		/// not among the inputs.
		/// </summary>
		public override int GetHashCode()
		{
		    unchecked
		    {
    		    var result = 37;

				Entity.Hash(ref result, this.PensionIncPerPeriod);
				Entity.Hash(ref result, this.EmployerPensionPerPeriod);
				Entity.Hash(ref result, this.EmployeePensionAPCPerPeriod);
				Entity.Hash(ref result, this.EmployerPensionAPCPerPeriod);
				Entity.Hash(ref result, this.EmployerPensionTD);
				Entity.Hash(ref result, this.EmployeePensionTD);
				Entity.Hash(ref result, this.EmployerAPCTD);
				Entity.Hash(ref result, this.EmployeeAPCTD);

                return result;
            }
        }
    }

    
    
    /// <summary>
    /// Two-column key. Its column string "Reference" is capitalised, unlike "reference" in the
    /// payslip identifier. ProjectionType and ConcurrencyToken are left out of Clone, GetHashCode
    /// and Equals.
    /// </summary>
    public class ViewOnlinepayslipsHistoricalPensionDataIdentifier : IParentIdentifier, IIdentifier, ICloneable
	{
		public string ProjectionType { get; set; }

		public int ConcurrencyToken { get; set; }

        [AccessColumnSource("Reference")]
        public int Reference { get; set; } 
        
        [AccessColumnSource("processDate")]
        public DateTime ProcessDate { get; set; } 

        /// <summary>
        /// Always reads -1, and assignments are discarded.
        /// </summary>
        public int AutoNumber 
        {
			get
			{
				return -1;
			}
			set
			{ 
			}
        }

        public virtual object Clone()
		{
			return new ViewOnlinepayslipsHistoricalPensionDataIdentifier 
			{
			Reference = this.Reference,
			ProcessDate = this.ProcessDate,
			};
		}

        /// <summary>
        /// Uses the same two fields that Equals compares, so two equal identifiers feed Entity.Hash
        /// identical inputs.
        /// </summary>
        public override int GetHashCode()
        {
		    unchecked
		    {
			    var result = 37;

				Entity.Hash(ref result, this.Reference);
				Entity.Hash(ref result, this.ProcessDate);

                return result;
			}
		}
		
        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            
            return obj.GetHashCode();
        }

        /// <summary>
        /// Returns false for null or another type. Otherwise Reference is compared first and then
        /// ProcessDate by ticks, ignoring DateTimeKind.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ViewOnlinepayslipsHistoricalPensionDataIdentifier other = obj as ViewOnlinepayslipsHistoricalPensionDataIdentifier;

            if ((object)other == null)
            {
                return false;
            }
            
            if (this.Reference != other.Reference)
			{
				return false;
			}

			if (this.ProcessDate != other.ProcessDate)
			{
				return false;
			}
			
            return true;
        }

    }
}
