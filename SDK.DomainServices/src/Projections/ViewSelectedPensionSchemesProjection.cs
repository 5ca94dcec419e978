/*
 * Holds one record of pension scheme settings as a projection bound to an IState. Each column is
 * an auto-property: employer and employee contribution flags and amounts, earnings limits, band
 * options, provider and administrator details, and scheme references. The constructor hands the
 * state to the base class, and EntityType ties the projection to ViewSelectedPensionSchemesEntity.
 * Clone and GetHashCode go through the same properties in the same order, so a clone feeds the
 * same values into the hash as its source. A property added to the class has to be added to both
 * methods, or copies and hash codes will leave it out.
 */
using System;

using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Every property is virtual, so a subclass may override accessors, but Clone below always
    /// builds this exact class and never the runtime subtype.
    /// </summary>
    public class ViewSelectedPensionSchemesProjection : BaseProjectedDomainEntity<ViewSelectedPensionSchemesIdentifier>
    {
        #region Constructors

        /// <summary>
        /// Does no work of its own beyond passing the state to the base constructor. Every property
        /// starts at its default: strings and nullable columns are null, PensionReference is 0, and
        /// the three Boolean columns (EmployerRebateFlag, QualifyingScheme, UseQualifyingEarnings)
        /// are false until assigned.
        /// </summary>
        public ViewSelectedPensionSchemesProjection(IState state) : base(state) { }

        #endregion
    
        /// <summary>
        /// Returns the same Type object for every instance, whatever the state or property values,
        /// so it describes the class and not the data in one row.
        /// </summary>
        public override Type EntityType { get { return typeof(ViewSelectedPensionSchemesEntity);}}

        /// <summary>
        /// The return type is object, so callers must cast the result back to
        /// ViewSelectedPensionSchemesProjection before reading its properties.
        /// </summary>
        public override object Clone()
        {
            // The copy is constructed with this instance's State and then filled by the object
            // initializer. Numeric, Boolean and nullable values are copied, so setting the clone's
            // EmployerPercFix from 2.5 to 3.0 leaves the source at 2.5. Strings are shared
            // references, but they are immutable, so reassigning a string on either object never
            // changes the other.
            return new ViewSelectedPensionSchemesProjection(State) 
            { 
                PensionReference = PensionReference,
                PensionDescription = PensionDescription,
                EmployerPercFixFlag = EmployerPercFixFlag,
                EmployerPercFix = EmployerPercFix,
                EmployerRebateFlag = EmployerRebateFlag,
                EmployerLimitFlag = EmployerLimitFlag,
                EmployerTotalFlag = EmployerTotalFlag,
                EmployerSSPFlag = EmployerSSPFlag,
                EmployerSMPFlag = EmployerSMPFlag,
                EmployerSAPFlag = EmployerSAPFlag,
                EmployerSPPFlag = EmployerSPPFlag,
                EmployerReliefFlag = EmployerReliefFlag,
                EmployeePercFixFlag = EmployeePercFixFlag,
                EmployeePercFix = EmployeePercFix,
                EmployeeRebateFlag = EmployeeRebateFlag,
                EmployeeLimitFlag = EmployeeLimitFlag,
                EmployeeTotalFlag = EmployeeTotalFlag,
                EmployeeSSPFlag = EmployeeSSPFlag,
                EmployeeSMPFlag = EmployeeSMPFlag,
                EmployeeSAPFlag = EmployeeSAPFlag,
                EmployeeSPPFlag = EmployeeSPPFlag,
                EmployeeReliefFlag = EmployeeReliefFlag,
                SCONRef = SCONRef,
                EmployerLowerEarnings = EmployerLowerEarnings,
                EmployerUpperEarnings = EmployerUpperEarnings,
                EmployeeLowerEarnings = EmployeeLowerEarnings,
                EmployeeUpperEarnings = EmployeeUpperEarnings,
                EmployerBandOption = EmployerBandOption,
                EmployeeBandOption = EmployeeBandOption,
                ProviderName = ProviderName,
                ProviderAddress1 = ProviderAddress1,
                ProviderAddress2 = ProviderAddress2,
                ProviderAddress3 = ProviderAddress3,
                ProviderAddress4 = ProviderAddress4,
                ProviderAddress5 = ProviderAddress5,
                ProviderPostcode = ProviderPostcode,
                ProviderTelephone = ProviderTelephone,
                ProviderFax = ProviderFax,
                ProviderEmail = ProviderEmail,
                ProviderContact = ProviderContact,
                ProviderSortCode = ProviderSortCode,
                ProviderAccNumber = ProviderAccNumber,
                ProviderRollNumber = ProviderRollNumber,
                ProviderAccType = ProviderAccType,
                EmployeeMinimum = EmployeeMinimum,
                EmployeeMaximum = EmployeeMaximum,
                EmployerMinimum = EmployerMinimum,
                EmployerMaximum = EmployerMaximum,
                PaymentMethod = PaymentMethod,
                ProvidersRef = ProvidersRef,
                SchemeRef = SchemeRef,
                MinEmploymentPeriod = MinEmploymentPeriod,
                AdministratorName = AdministratorName,
                AdministratorEMail = AdministratorEMail,
                AdministratorTelephone = AdministratorTelephone,
                PensionType = PensionType,
                IsSalarySacrifice = IsSalarySacrifice,
                QualifyingScheme = QualifyingScheme,
                UseQualifyingEarnings = UseQualifyingEarnings,
                AEProvider = AEProvider,
                EmployerShPPFlag = EmployerShPPFlag,
                EmployeeShPPFlag = EmployeeShPPFlag 
            };
        }

        /// <summary>
        /// Seeds a running value and lets Entity.Hash fold in each property in turn. Because
        /// hashCode is passed by ref, every call starts from the result of the previous one. The
        /// members hashed here are exactly the ones Clone copies, so a clone passes identical
        /// values through the identical sequence of calls.
        /// </summary>
        public override int GetHashCode()
        {
            // 37 is the value the first Entity.Hash call receives before any property has been
            // folded in.
            int hashCode = 37;
            // PensionReference is a non-nullable Int16, so it always contributes a number, 0 on a
            // new instance.
            Entity.Hash(ref hashCode, PensionReference);
            // PensionDescription and the other String columns may be null, so Entity.Hash can
            // receive null at any of these calls.
            Entity.Hash(ref hashCode, PensionDescription);
            // The employer percentage pair: a String flag followed by the Double? amount on the
            // next line.
            Entity.Hash(ref hashCode, EmployerPercFixFlag);
            Entity.Hash(ref hashCode, EmployerPercFix);
            // EmployerRebateFlag is a non-nullable Boolean, while the employee rebate flag hashed
            // later is Int32?, so the two are passed to Entity.Hash as different types.
            Entity.Hash(ref hashCode, EmployerRebateFlag);
            // The employer flags from here through EmployerReliefFlag are all Int32?, and each may
            // be null.
            Entity.Hash(ref hashCode, EmployerLimitFlag);
            Entity.Hash(ref hashCode, EmployerTotalFlag);
            Entity.Hash(ref hashCode, EmployerSSPFlag);
            Entity.Hash(ref hashCode, EmployerSMPFlag);
            Entity.Hash(ref hashCode, EmployerSAPFlag);
            Entity.Hash(ref hashCode, EmployerSPPFlag);
            Entity.Hash(ref hashCode, EmployerReliefFlag);
            // The employee block keeps the same order as the employer block, from the percentage
            // pair through EmployeeReliefFlag.
            Entity.Hash(ref hashCode, EmployeePercFixFlag);
            Entity.Hash(ref hashCode, EmployeePercFix);
            Entity.Hash(ref hashCode, EmployeeRebateFlag);
            Entity.Hash(ref hashCode, EmployeeLimitFlag);
            Entity.Hash(ref hashCode, EmployeeTotalFlag);
            Entity.Hash(ref hashCode, EmployeeSSPFlag);
            Entity.Hash(ref hashCode, EmployeeSMPFlag);
            Entity.Hash(ref hashCode, EmployeeSAPFlag);
            Entity.Hash(ref hashCode, EmployeeSPPFlag);
            Entity.Hash(ref hashCode, EmployeeReliefFlag);
            // SCONRef is a single String placed between the flag blocks and the earnings limits,
            // in the same position as in Clone.
            Entity.Hash(ref hashCode, SCONRef);
            // Earnings limits are Double?, with the employer lower and upper pair first, then the
            // employee pair.
            Entity.Hash(ref hashCode, EmployerLowerEarnings);
            Entity.Hash(ref hashCode, EmployerUpperEarnings);
            Entity.Hash(ref hashCode, EmployeeLowerEarnings);
            Entity.Hash(ref hashCode, EmployeeUpperEarnings);
            // Band options are Int16?, a narrower type than the Int32? flags above.
            Entity.Hash(ref hashCode, EmployerBandOption);
            Entity.Hash(ref hashCode, EmployeeBandOption);
            // Provider name, address lines, postcode and contact and bank details are all strings,
            // hashed in declaration order.
            Entity.Hash(ref hashCode, ProviderName);
            Entity.Hash(ref hashCode, ProviderAddress1);
            Entity.Hash(ref hashCode, ProviderAddress2);
            Entity.Hash(ref hashCode, ProviderAddress3);
            Entity.Hash(ref hashCode, ProviderAddress4);
            Entity.Hash(ref hashCode, ProviderAddress5);
            Entity.Hash(ref hashCode, ProviderPostcode);
            Entity.Hash(ref hashCode, ProviderTelephone);
            Entity.Hash(ref hashCode, ProviderFax);
            Entity.Hash(ref hashCode, ProviderEmail);
            Entity.Hash(ref hashCode, ProviderContact);
            Entity.Hash(ref hashCode, ProviderSortCode);
            Entity.Hash(ref hashCode, ProviderAccNumber);
            Entity.Hash(ref hashCode, ProviderRollNumber);
            Entity.Hash(ref hashCode, ProviderAccType);
            // The minimum and maximum amounts put the employee pair before the employer pair, the
            // reverse of the earnings-limit order above; Clone uses the same order.
            Entity.Hash(ref hashCode, EmployeeMinimum);
            Entity.Hash(ref hashCode, EmployeeMaximum);
            Entity.Hash(ref hashCode, EmployerMinimum);
            Entity.Hash(ref hashCode, EmployerMaximum);
            // PaymentMethod, ProvidersRef and SchemeRef are strings and may be null.
            Entity.Hash(ref hashCode, PaymentMethod);
            Entity.Hash(ref hashCode, ProvidersRef);
            Entity.Hash(ref hashCode, SchemeRef);
            // MinEmploymentPeriod is Int16? and is null on a new instance.
            Entity.Hash(ref hashCode, MinEmploymentPeriod);
            // The administrator name, e-mail and telephone are strings.
            Entity.Hash(ref hashCode, AdministratorName);
            Entity.Hash(ref hashCode, AdministratorEMail);
            Entity.Hash(ref hashCode, AdministratorTelephone);
            Entity.Hash(ref hashCode, PensionType);
            // IsSalarySacrifice is Int32? rather than Boolean, so it can hold null or any integer,
            // and that raw value is what gets hashed.
            Entity.Hash(ref hashCode, IsSalarySacrifice);
            // QualifyingScheme and UseQualifyingEarnings are non-nullable Booleans and always
            // contribute true or false.
            Entity.Hash(ref hashCode, QualifyingScheme);
            Entity.Hash(ref hashCode, UseQualifyingEarnings);
            // AEProvider is Int32? and may be null.
            Entity.Hash(ref hashCode, AEProvider);
            // The two ShPP flags come last here and in Clone, so new properties should be appended
            // in the same place in both methods.
            Entity.Hash(ref hashCode, EmployerShPPFlag);
            Entity.Hash(ref hashCode, EmployeeShPPFlag);
            // The value is worked out again on every call from the current property values;
            // nothing is cached between calls.
            return hashCode;
        }
        
        #region Fields

        /// <summary> ViewSelectedPensionSchemes.PensionReference </summary>
        public virtual Int16 PensionReference { get; set; }

        /// <summary> ViewSelectedPensionSchemes.PensionDescription </summary>
        public virtual String PensionDescription { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerPercFixFlag </summary>
        public virtual String EmployerPercFixFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerPercFix </summary>
        public virtual Double? EmployerPercFix { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerRebateFlag </summary>
        public virtual Boolean EmployerRebateFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerLimitFlag </summary>
        public virtual Int32? EmployerLimitFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerTotalFlag </summary>
        public virtual Int32? EmployerTotalFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerSSPFlag </summary>
        public virtual Int32? EmployerSSPFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerSMPFlag </summary>
        public virtual Int32? EmployerSMPFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerSAPFlag </summary>
        public virtual Int32? EmployerSAPFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerSPPFlag </summary>
        public virtual Int32? EmployerSPPFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerReliefFlag </summary>
        public virtual Int32? EmployerReliefFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeePercFixFlag </summary>
        public virtual String EmployeePercFixFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeePercFix </summary>
        public virtual Double? EmployeePercFix { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeRebateFlag </summary>
        public virtual Int32? EmployeeRebateFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeLimitFlag </summary>
        public virtual Int32? EmployeeLimitFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeTotalFlag </summary>
        public virtual Int32? EmployeeTotalFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeSSPFlag </summary>
        public virtual Int32? EmployeeSSPFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeSMPFlag </summary>
        public virtual Int32? EmployeeSMPFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeSAPFlag </summary>
        public virtual Int32? EmployeeSAPFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeSPPFlag </summary>
        public virtual Int32? EmployeeSPPFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeReliefFlag </summary>
        public virtual Int32? EmployeeReliefFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.SCONRef </summary>
        public virtual String SCONRef { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerLowerEarnings </summary>
        public virtual Double? EmployerLowerEarnings { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerUpperEarnings </summary>
        public virtual Double? EmployerUpperEarnings { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeLowerEarnings </summary>
        public virtual Double? EmployeeLowerEarnings { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeUpperEarnings </summary>
        public virtual Double? EmployeeUpperEarnings { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerBandOption </summary>
        public virtual Int16? EmployerBandOption { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeBandOption </summary>
        public virtual Int16? EmployeeBandOption { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderName </summary>
        public virtual String ProviderName { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderAddress1 </summary>
        public virtual String ProviderAddress1 { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderAddress2 </summary>
        public virtual String ProviderAddress2 { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderAddress3 </summary>
        public virtual String ProviderAddress3 { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderAddress4 </summary>
        public virtual String ProviderAddress4 { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderAddress5 </summary>
        public virtual String ProviderAddress5 { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderPostcode </summary>
        public virtual String ProviderPostcode { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderTelephone </summary>
        public virtual String ProviderTelephone { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderFax </summary>
        public virtual String ProviderFax { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderEmail </summary>
        public virtual String ProviderEmail { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderContact </summary>
        public virtual String ProviderContact { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderSortCode </summary>
        public virtual String ProviderSortCode { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderAccNumber </summary>
        public virtual String ProviderAccNumber { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderRollNumber </summary>
        public virtual String ProviderRollNumber { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProviderAccType </summary>
        public virtual String ProviderAccType { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeMinimum </summary>
        public virtual Double? EmployeeMinimum { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeMaximum </summary>
        public virtual Double? EmployeeMaximum { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerMinimum </summary>
        public virtual Double? EmployerMinimum { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerMaximum </summary>
        public virtual Double? EmployerMaximum { get; set; }

        /// <summary> ViewSelectedPensionSchemes.PaymentMethod </summary>
        public virtual String PaymentMethod { get; set; }

        /// <summary> ViewSelectedPensionSchemes.ProvidersRef </summary>
        public virtual String ProvidersRef { get; set; }

        /// <summary> ViewSelectedPensionSchemes.SchemeRef </summary>
        public virtual String SchemeRef { get; set; }

        /// <summary> ViewSelectedPensionSchemes.MinEmploymentPeriod </summary>
        public virtual Int16? MinEmploymentPeriod { get; set; }

        /// <summary> ViewSelectedPensionSchemes.AdministratorName </summary>
        public virtual String AdministratorName { get; set; }

        /// <summary> ViewSelectedPensionSchemes.AdministratorEMail </summary>
        public virtual String AdministratorEMail { get; set; }

        /// <summary> ViewSelectedPensionSchemes.AdministratorTelephone </summary>
        public virtual String AdministratorTelephone { get; set; }

        /// <summary> ViewSelectedPensionSchemes.PensionType </summary>
        public virtual String PensionType { get; set; }

        /// <summary> ViewSelectedPensionSchemes.IsSalarySacrifice </summary>
        public virtual Int32? IsSalarySacrifice { get; set; }

        /// <summary> ViewSelectedPensionSchemes.QualifyingScheme </summary>
        public virtual Boolean QualifyingScheme { get; set; }

        /// <summary> ViewSelectedPensionSchemes.UseQualifyingEarnings </summary>
        public virtual Boolean UseQualifyingEarnings { get; set; }

        /// <summary> ViewSelectedPensionSchemes.AEProvider </summary>
        public virtual Int32? AEProvider { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployerShPPFlag </summary>
        public virtual Int32? EmployerShPPFlag { get; set; }

        /// <summary> ViewSelectedPensionSchemes.EmployeeShPPFlag </summary>
        public virtual Int32? EmployeeShPPFlag { get; set; }
        #endregion
    }
}
