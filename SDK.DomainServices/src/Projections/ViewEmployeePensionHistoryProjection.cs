/*
 * Carries one pension history row as a set of amounts, scheme and employee references and
 * descriptions. It is tied to ViewEmployeePensionHistoryEntity through EntityType and typed by
 * ViewEmployeePensionHistoryIdentifier through the generic base. Clone copies and GetHashCode
 * hashes the same property list, so any property added later has to go into both. Each instance is
 * built from an IState that the base receives and Clone forwards.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using LinqSpecs;
    using Interfaces;
	
	public class ViewEmployeePensionHistoryProjection : BaseProjectedDomainEntity<ViewEmployeePensionHistoryIdentifier>
	{
	    public ViewEmployeePensionHistoryProjection(IState state) : base(state)
	    {
	    }

        public override System.Type EntityType
        {
            get { return typeof(ViewEmployeePensionHistoryEntity); }
        }

        /// <summary>
        /// Creates a new projection on the current State and assigns each declared property. Every
        /// property is a value type, a nullable value type or a string, so changing the copy's
        /// properties afterwards leaves the original untouched.
        /// </summary>
        public override Object Clone()
        {
		    return new ViewEmployeePensionHistoryProjection(State)
            {
                HistoryRef = HistoryRef,
                SchemeRef = SchemeRef,
                EmployeeReference = EmployeeReference,
                JoinedScheme = JoinedScheme,
                EmployeeAmount = EmployeeAmount,
                EmployerAmount = EmployerAmount,
                AVCAmount = AVCAmount,
                EmployeeAPCAmount = EmployeeAPCAmount,
                EmployerAPCAmount = EmployerAPCAmount,
                SalarySacrificeAmount = SalarySacrificeAmount,
                EmployeeAmountAdvanced = EmployeeAmountAdvanced,
                EmployerAmountAdvanced = EmployerAmountAdvanced,
                AVCAmountAdvanced = AVCAmountAdvanced,
                EmployeeAPCAmountAdvanced = EmployeeAPCAmountAdvanced,
                EmployerAPCAmountAdvanced = EmployerAPCAmountAdvanced,
                SalarySacrificeAmountAdvanced = SalarySacrificeAmountAdvanced,
                SCONRef = SCONRef,
                PensionDescription = PensionDescription,
                Override = Override,
                OverrideDescription = OverrideDescription,
                EmployeeOverrideAmount = EmployeeOverrideAmount,
                EmployerOverrideAmount = EmployerOverrideAmount,
                DeductDeferredAmounts = DeductDeferredAmounts,
                DeferredEmployeeAmount = DeferredEmployeeAmount,
                DeferredEmployerAmount = DeferredEmployerAmount

		    };
        }

        /// <summary>
        /// Starts at 37 and folds all properties, in declaration order, through the inherited Hash
        /// helper via its ref argument. The result follows every property value, so an instance
        /// must not be changed while it serves as a key in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            Hash(ref hash, this.HistoryRef);
            Hash(ref hash, this.SchemeRef);
            Hash(ref hash, this.EmployeeReference);
            Hash(ref hash, this.JoinedScheme);
            Hash(ref hash, this.EmployeeAmount);
            Hash(ref hash, this.EmployerAmount);
            Hash(ref hash, this.AVCAmount);
            Hash(ref hash, this.EmployeeAPCAmount);
            Hash(ref hash, this.EmployerAPCAmount);
            Hash(ref hash, this.SalarySacrificeAmount);
            Hash(ref hash, this.EmployeeAmountAdvanced);
            Hash(ref hash, this.EmployerAmountAdvanced);
            Hash(ref hash, this.AVCAmountAdvanced);
            Hash(ref hash, this.EmployeeAPCAmountAdvanced);
            Hash(ref hash, this.EmployerAPCAmountAdvanced);
            Hash(ref hash, this.SalarySacrificeAmountAdvanced);
            Hash(ref hash, this.SCONRef);
            Hash(ref hash, this.PensionDescription);
            Hash(ref hash, this.Override);
            Hash(ref hash, this.OverrideDescription);
            Hash(ref hash, this.EmployeeOverrideAmount);
            Hash(ref hash, this.EmployerOverrideAmount);
            Hash(ref hash, this.DeductDeferredAmounts);
            Hash(ref hash, this.DeferredEmployeeAmount);
            Hash(ref hash, this.DeferredEmployerAmount);

            return hash;
        }

		/// <summary>
		/// HistoryRef is a string and stays null until it is set; Clone and GetHashCode pass it on
		/// as it is.
		/// </summary>
		public virtual string HistoryRef { get; set; } 

		/// <summary>
		/// SchemeRef, EmployeeReference and JoinedScheme are the only non-nullable value types
		/// here. A fresh instance therefore holds 0, 0 and DateTime.MinValue for them, and those
		/// defaults are hashed and copied like real values.
		/// </summary>
		public virtual short SchemeRef { get; set; } 

		public virtual int EmployeeReference { get; set; } 

		/// <summary>
		/// JoinedScheme is a non-nullable DateTime, so there is no null to mark it as unset; an
		/// unset value reads as DateTime.MinValue.
		/// </summary>
		public virtual DateTime JoinedScheme { get; set; } 

		public virtual double? EmployeeAmount { get; set; } 

		public virtual double? EmployerAmount { get; set; } 

		public virtual double? AVCAmount { get; set; } 

		public virtual double? EmployeeAPCAmount { get; set; } 

		public virtual double? EmployerAPCAmount { get; set; } 

		public virtual double? SalarySacrificeAmount { get; set; } 

		public virtual double? EmployeeAmountAdvanced { get; set; } 

		public virtual double? EmployerAmountAdvanced { get; set; } 

		public virtual double? AVCAmountAdvanced { get; set; } 

		public virtual double? EmployeeAPCAmountAdvanced { get; set; } 

		public virtual double? EmployerAPCAmountAdvanced { get; set; } 

		public virtual double? SalarySacrificeAmountAdvanced { get; set; } 

		public virtual string SCONRef { get; set; } 

		public virtual string PensionDescription { get; set; } 

		/// <summary>
		/// Override is short?, unlike the int? DeductDeferredAmounts, so it cannot hold values
		/// outside the 16-bit range.
		/// </summary>
		public virtual short? Override { get; set; } 

		public virtual string OverrideDescription { get; set; } 

		public virtual double? EmployeeOverrideAmount { get; set; } 

		public virtual double? EmployerOverrideAmount { get; set; } 

		public virtual int? DeductDeferredAmounts { get; set; } 

		public virtual double? DeferredEmployeeAmount { get; set; } 

		public virtual double? DeferredEmployerAmount { get; set; }
	}
}
