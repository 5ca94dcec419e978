/*
 * Carries one pending pension-scheme detail record as nine settable properties. Clone copies them
 * onto a new instance built on the same State, and GetHashCode folds them from a seed of 37 in the
 * same order, so all three lists must change together.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using Interfaces;
    
    public class ViewPendingSchemeDetailsProjection : BaseProjectedDomainEntity<ViewPendingSchemeDetailsIdentifier> 
	{
        public ViewPendingSchemeDetailsProjection(IState state) : base(state) 
		{
        }

        public override Type EntityType
        {
            get { return typeof(ViewPendingSchemeDetailsEntity); }
        }
        
        /// <summary>
        /// A member-wise copy: strings and value types mean edits to the clone do not reach the
        /// original, and only State stays in common.
        /// </summary>
        public override object Clone()
        {
            return new ViewPendingSchemeDetailsProjection(this.State)
            {
				PensionReference = PensionReference,
				EmployerPercFixFlag = EmployerPercFixFlag,
				EmployerPercFix = EmployerPercFix,
				EmployeePercFixFlag = EmployeePercFixFlag,
				EmployeePercFix = EmployeePercFix,
				UseQualifyingEarnings = UseQualifyingEarnings,
				QualifyingEarnings = QualifyingEarnings,
				Pensionable = Pensionable,
				Earnings = Earnings
			};

        }

		public override int GetHashCode()
        {
            var hash = 37;
			Hash(ref hash, PensionReference);
			Hash(ref hash, EmployerPercFixFlag);
			Hash(ref hash, EmployerPercFix);
			Hash(ref hash, EmployeePercFixFlag);
			Hash(ref hash, EmployeePercFix);
			Hash(ref hash, UseQualifyingEarnings);
			Hash(ref hash, QualifyingEarnings);
			Hash(ref hash, Pensionable);
			Hash(ref hash, Earnings);

			return hash;
        }

        /// <summary>
        /// A plain short, not nullable, so an unset reference reads as 0.
        /// </summary>
        public virtual short PensionReference
        { get;  set; }

        public virtual string EmployerPercFixFlag
        { get;  set; }

        public virtual double? EmployerPercFix
        { get;  set; }

        public virtual string EmployeePercFixFlag
        { get;  set; }

        public virtual double? EmployeePercFix
        { get;  set; }

        /// <summary>
        /// A non-nullable bool, so it defaults to false, and QualifyingEarnings below is a separate
        /// nullable value that nothing here ties to this flag.
        /// </summary>
        public virtual bool UseQualifyingEarnings
        { get;  set; }

        public virtual double? QualifyingEarnings
        { get;  set; }

        public virtual double? Pensionable
        { get;  set; }

        public virtual double? Earnings
        { get;  set; }
    }
}
