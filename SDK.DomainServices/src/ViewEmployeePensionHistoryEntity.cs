/*
 * Maps one row of the view_employeepensionhistory source onto an entity, with one property per
 * column bound through AccessColumnSource attributes. The entity's identity is a
 * ViewEmployeePensionHistoryIdentifier and its parent a CompanyIdentifier, both created when the
 * object is built. Validate first checks that UID is set and then passes on whatever
 * EntityValidator reports. Clone and GetHashCode both work over the same 25 column properties and
 * leave out the identity fields.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    [AccessTableSource("view_employeepensionhistory")]
    [MetadataType(typeof(ViewEmployeePensionHistoryEntityMetadata))]
    public class ViewEmployeePensionHistoryEntity : IDomainEntity
    {
        #region Domain Members Extensions

        /// <summary>
        /// Created up front so UID starts non-null; only an explicit null assignment through UID
        /// empties it.
        /// </summary>
        ViewEmployeePensionHistoryIdentifier uid = new ViewEmployeePensionHistoryIdentifier();
        CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// The setter casts to ViewEmployeePensionHistoryIdentifier, so assigning any other
        /// IIdentifier type throws InvalidCastException, while null passes the cast and clears uid.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (ViewEmployeePensionHistoryIdentifier)value; }
        }

        /// <summary>
        /// The setter discards the assigned value; its only effect is to replace a null uid with a
        /// fresh identifier, so Parent keeps returning the CompanyIdentifier created at
        /// construction.
        /// </summary>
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
                    this.uid = new ViewEmployeePensionHistoryIdentifier();
                }
            }
        }

        /// <summary>
        /// Fixed at true, matching the parent field that is always populated.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(ViewEmployeePensionHistoryIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        #endregion // Domain Members Extensions

        #region IEntity Members

        /// <summary>
        /// An iterator, so none of these checks run until the caller enumerates the result. A null
        /// UID does not stop enumeration: its error is yielded first and the EntityValidator
        /// results still follow.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }
            foreach (ValidationResult result in EntityValidator.Validate<ViewEmployeePensionHistoryEntity>(this, validationContext)) yield return result;
        }

        #endregion

        /// <summary>
        /// Sets the listed nullable amounts and Override to 0 instead of null. The four APC amounts
        /// and DeductDeferredAmounts stay null, the strings stay null, and JoinedScheme stays at
        /// default(DateTime). For example, a new instance reports EmployeeAmount 0 but
        /// EmployeeAPCAmount null.
        /// </summary>
        public ViewEmployeePensionHistoryEntity()
        {
            this.SchemeRef = 0;
            this.EmployeeReference = 0;
            this.EmployeeAmount = 0;
            this.EmployerAmount = 0;
            this.AVCAmount = 0;
            this.SalarySacrificeAmount = 0;
            this.EmployeeAmountAdvanced = 0;
            this.EmployerAmountAdvanced = 0;
            this.AVCAmountAdvanced = 0;
            this.SalarySacrificeAmountAdvanced = 0;
            this.Override = 0;
            this.EmployeeOverrideAmount = 0;
            this.EmployerOverrideAmount = 0;
            this.DeferredEmployeeAmount = 0;
            this.DeferredEmployerAmount = 0;
        }

        /// <summary>
        /// Together with OverrideDescription, one of only two properties that carry a length rule,
        /// here with a minimum of 1 character.
        /// </summary>
        [AccessColumnSource("HistoryRef")]
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        public virtual string HistoryRef { get; set; }
        /// <summary>
        /// Stored as a 16-bit short, so values outside -32768 to 32767 cannot be held.
        /// </summary>
        [AccessColumnSource("SchemeRef")]
        public virtual short SchemeRef { get; set; }
        [AccessColumnSource("EmployeeReference")]
        public virtual int EmployeeReference { get; set; }
        /// <summary>
        /// Not nullable, so an unset or defaulted row carries DateTime.MinValue rather than null.
        /// </summary>
        [AccessColumnSource("JoinedScheme")]
        public virtual DateTime JoinedScheme { get; set; }
        [AccessColumnSource("EmployeeAmount")]
        public virtual double? EmployeeAmount { get; set; }
        [AccessColumnSource("EmployerAmount")]
        public virtual double? EmployerAmount { get; set; }
        [AccessColumnSource("AVCAmount")]
        public virtual double? AVCAmount { get; set; }
        [AccessColumnSource("EmployeeAPCAmount")]
        public virtual double? EmployeeAPCAmount { get; set; }
        [AccessColumnSource("EmployerAPCAmount")]
        public virtual double? EmployerAPCAmount { get; set; }
        [AccessColumnSource("SalarySacrificeAmount")]
        public virtual double? SalarySacrificeAmount { get; set; }
        [AccessColumnSource("EmployeeAmountAdvanced")]
        public virtual double? EmployeeAmountAdvanced { get; set; }
        [AccessColumnSource("EmployerAmountAdvanced")]
        public virtual double? EmployerAmountAdvanced { get; set; }
        [AccessColumnSource("AVCAmountAdvanced")]
        public virtual double? AVCAmountAdvanced { get; set; }
        [AccessColumnSource("EmployeeAPCAmountAdvanced")]
        public virtual double? EmployeeAPCAmountAdvanced { get; set; }
        [AccessColumnSource("EmployerAPCAmountAdvanced")]
        public virtual double? EmployerAPCAmountAdvanced { get; set; }
        [AccessColumnSource("SalarySacrificeAmountAdvanced")]
        public virtual double? SalarySacrificeAmountAdvanced { get; set; }
        [AccessColumnSource("SCONRef")]
        public virtual string SCONRef { get; set; }
        [AccessColumnSource("PensionDescription")]
        public virtual string PensionDescription { get; set; }
        /// <summary>
        /// Nullable short, but the constructor gives it 0, so null appears only when it is assigned
        /// explicitly.
        /// </summary>
        [AccessColumnSource("Override")]
        public virtual short? Override { get; set; }
        [AccessColumnSource("OverrideDescription")]
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        public virtual string OverrideDescription { get; set; }
        [AccessColumnSource("EmployeeOverrideAmount")]
        public virtual double? EmployeeOverrideAmount { get; set; }
        [AccessColumnSource("EmployerOverrideAmount")]
        public virtual double? EmployerOverrideAmount { get; set; }
        /// <summary>
        /// Unlike the other numeric columns, this one is not initialised by the constructor and
        /// starts as null.
        /// </summary>
        [AccessColumnSource("DeductDeferredAmounts")]
        public virtual int? DeductDeferredAmounts { get; set; }
        [AccessColumnSource("DeferredEmployeeAmount")]
        public virtual double? DeferredEmployeeAmount { get; set; }
        [AccessColumnSource("DeferredEmployerAmount")]
        public virtual double? DeferredEmployerAmount { get; set; }

        /// <summary>
        /// The object initializer runs after the constructor, so every default is overwritten by
        /// the source's value, including nulls. The copy gets its own new uid and parent from the
        /// field initializers rather than the source's identifiers. Strings are shared references,
        /// which is harmless because strings are immutable.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewEmployeePensionHistoryEntity() {
                HistoryRef = this.HistoryRef, 
                SchemeRef = this.SchemeRef, 
                EmployeeReference = this.EmployeeReference, 
                JoinedScheme = this.JoinedScheme, 
                EmployeeAmount = this.EmployeeAmount, 
                EmployerAmount = this.EmployerAmount, 
                AVCAmount = this.AVCAmount, 
                EmployeeAPCAmount = this.EmployeeAPCAmount, 
                EmployerAPCAmount = this.EmployerAPCAmount, 
                SalarySacrificeAmount = this.SalarySacrificeAmount, 
                EmployeeAmountAdvanced = this.EmployeeAmountAdvanced, 
                EmployerAmountAdvanced = this.EmployerAmountAdvanced, 
                AVCAmountAdvanced = this.AVCAmountAdvanced, 
                EmployeeAPCAmountAdvanced = this.EmployeeAPCAmountAdvanced, 
                EmployerAPCAmountAdvanced = this.EmployerAPCAmountAdvanced, 
                SalarySacrificeAmountAdvanced = this.SalarySacrificeAmountAdvanced, 
                SCONRef = this.SCONRef, 
                PensionDescription = this.PensionDescription, 
                Override = this.Override, 
                OverrideDescription = this.OverrideDescription, 
                EmployeeOverrideAmount = this.EmployeeOverrideAmount, 
                EmployerOverrideAmount = this.EmployerOverrideAmount, 
                DeductDeferredAmounts = this.DeductDeferredAmounts, 
                DeferredEmployeeAmount = this.DeferredEmployeeAmount, 
                DeferredEmployerAmount = this.DeferredEmployerAmount
            };
        }

        /// <summary>
        /// Starts from 37 and passes the running value by ref through Entity.Hash once per column
        /// property, in declaration order. Moving a call can change the resulting number. The uid
        /// and parent fields are not included. Every property is mutable, so changing one after the
        /// instance is stored in a hash-based collection changes its hash and the instance can no
        /// longer be found there.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;
            Entity.Hash(ref hash, this.HistoryRef);
            Entity.Hash(ref hash, this.SchemeRef);
            Entity.Hash(ref hash, this.EmployeeReference);
            Entity.Hash(ref hash, this.JoinedScheme);
            Entity.Hash(ref hash, this.EmployeeAmount);
            Entity.Hash(ref hash, this.EmployerAmount);
            Entity.Hash(ref hash, this.AVCAmount);
            Entity.Hash(ref hash, this.EmployeeAPCAmount);
            Entity.Hash(ref hash, this.EmployerAPCAmount);
            Entity.Hash(ref hash, this.SalarySacrificeAmount);
            Entity.Hash(ref hash, this.EmployeeAmountAdvanced);
            Entity.Hash(ref hash, this.EmployerAmountAdvanced);
            Entity.Hash(ref hash, this.AVCAmountAdvanced);
            Entity.Hash(ref hash, this.EmployeeAPCAmountAdvanced);
            Entity.Hash(ref hash, this.EmployerAPCAmountAdvanced);
            Entity.Hash(ref hash, this.SalarySacrificeAmountAdvanced);
            Entity.Hash(ref hash, this.SCONRef);
            Entity.Hash(ref hash, this.PensionDescription);
            Entity.Hash(ref hash, this.Override);
            Entity.Hash(ref hash, this.OverrideDescription);
            Entity.Hash(ref hash, this.EmployeeOverrideAmount);
            Entity.Hash(ref hash, this.EmployerOverrideAmount);
            Entity.Hash(ref hash, this.DeductDeferredAmounts);
            Entity.Hash(ref hash, this.DeferredEmployeeAmount);
            Entity.Hash(ref hash, this.DeferredEmployerAmount);
            return hash;
        }
    }
}
