/*
 * Maps one row of the view_p14 source onto nullable properties, each tied to a column by
 * AccessColumnSource, under a ViewP14Identifier key and a CompanyIdentifier parent. The
 * constructor sets every Int16 and double property to 0. Clone copies every data property into a
 * new instance, and GetHashCode feeds every data property, in declaration order, through
 * Entity.Hash into one running value. Validate reports a missing UID first and then passes on
 * whatever EntityValidator yields for this type. Clone, GetHashCode and the constructor each list
 * the properties by hand, so a new column needs a matching line in each of them for copying,
 * hashing and defaults to cover it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// C# for Domain Entity ViewP14, which represents the ViewP14 table in the database.
    /// </summary>
    [AccessTableSource("view_p14")]
    [MetadataType(typeof(ViewP14EntityMetadata))]
    public class ViewP14Entity : IDomainEntity
    {
        #region Members
        /// <summary>
        /// Created with each instance, so UID is non-null unless a caller assigns null through the
        /// UID setter. Clone does not copy it, so a clone starts with its own new identifier rather
        /// than this instance's Reference.
        /// </summary>
        private ViewP14Identifier uid = new ViewP14Identifier();
        /// <summary>
        /// Created with each instance and returned by Parent. Clone gives the copy its own new
        /// CompanyIdentifier, and GetHashCode does not read this field.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();
        #endregion members

        #region Properties
        #region Parentable

        /// <summary>
        /// Exposes the key through the general IIdentifier interface, while the backing field stays
        /// typed as ViewP14Identifier.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The cast throws InvalidCastException for any IIdentifier that is not a
            // ViewP14Identifier, so callers must pass the type named by IdentityType. Null passes
            // the cast and leaves uid null, which Validate then reports as an error.
            set { this.uid = (ViewP14Identifier)value; }
        }

        /// <summary>
        /// Returns the CompanyIdentifier created with the instance; its runtime type matches
        /// ParentIdentityType.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set { if (this.uid == null) this.uid = new ViewP14Identifier(); }
        }

        /// <summary>
        /// Always true, in line with the parent field, which is created with every instance.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }

        /// <summary>
        /// Names the only identifier type that the UID setter accepts without an
        /// InvalidCastException.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(ViewP14Identifier); }
        }

        /// <summary>
        /// Names the declared type of the parent field, CompanyIdentifier.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// An iterator, so nothing runs until the caller enumerates the result. Each enumeration
        /// repeats the UID check and calls EntityValidator again, so the results reflect property
        /// values at enumeration time, not at the time of the call.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // A null UID does not stop validation. The error is yielded, then the loop below still
            // runs, so a caller can receive this error together with any property errors.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Per-property checks go to EntityValidator for ViewP14Entity, and its results are
            // passed through unchanged. Because they follow the UID check, the UID error, when
            // present, always comes first.
            foreach (ValidationResult result in EntityValidator.Validate<ViewP14Entity>(this, validationContext))
            {
                yield return result;
            }
        }

        #endregion Parentable

        /// <summary>
        /// Each string column carries StringLength with MinimumLength 1. The string in
        /// AccessColumnSource binds the property to its column and is kept apart from the property
        /// name, so renaming a property leaves the column name unchanged.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("WorksNumber")]
        public virtual System.String WorksNumber { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("NINumber1")]
        public virtual System.String NINumber1 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("NINumber2")]
        public virtual System.String NINumber2 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("NINumber3")]
        public virtual System.String NINumber3 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("NINumber4")]
        public virtual System.String NINumber4 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("NINumber5")]
        public virtual System.String NINumber5 { get; set; }
        /// <summary>
        /// Dates are held as three separate Int16 parts, day, month and year, rather than one
        /// DateTime. The constructor sets each part to 0, so a new entity holds 0/0/0 rather than
        /// null until it is loaded.
        /// </summary>
        [AccessColumnSource("DOBDay")]
        public virtual System.Nullable<System.Int16> DOBDay { get; set; }
        [AccessColumnSource("DOBMonth")]
        public virtual System.Nullable<System.Int16> DOBMonth { get; set; }
        [AccessColumnSource("DOBYear")]
        public virtual System.Nullable<System.Int16> DOBYear { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Gender")]
        public virtual System.String Gender { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Surname")]
        public virtual System.String Surname { get; set; }
        [AccessColumnSource("StartDateDay")]
        public virtual System.Nullable<System.Int16> StartDateDay { get; set; }
        [AccessColumnSource("StartDateMonth")]
        public virtual System.Nullable<System.Int16> StartDateMonth { get; set; }
        [AccessColumnSource("StartDateYear")]
        public virtual System.Nullable<System.Int16> StartDateYear { get; set; }
        [AccessColumnSource("LeaveDateDay")]
        public virtual System.Nullable<System.Int16> LeaveDateDay { get; set; }
        [AccessColumnSource("LeaveDateMonth")]
        public virtual System.Nullable<System.Int16> LeaveDateMonth { get; set; }
        [AccessColumnSource("LeaveDateYear")]
        public virtual System.Nullable<System.Int16> LeaveDateYear { get; set; }
        /// <summary>
        /// The numbered string groups, such as NICat and SCONRef, get no constructor default and
        /// stay null on a new instance.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("NICat1")]
        public virtual System.String NICat1 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("NICat2")]
        public virtual System.String NICat2 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("NICat3")]
        public virtual System.String NICat3 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("NICat4")]
        public virtual System.String NICat4 { get; set; }
        /// <summary>
        /// Amounts are nullable doubles. The trailing digits 1 to 4 mark parallel groups, and each
        /// member is a separate property that the constructor, Clone and GetHashCode handle one by
        /// one, so adding a fifth group means adding it in all three places.
        /// </summary>
        [AccessColumnSource("EmpEarnings1")]
        public virtual System.Nullable<System.Double> EmpEarnings1 { get; set; }
        [AccessColumnSource("EmpEarnings2")]
        public virtual System.Nullable<System.Double> EmpEarnings2 { get; set; }
        [AccessColumnSource("EmpEarnings3")]
        public virtual System.Nullable<System.Double> EmpEarnings3 { get; set; }
        [AccessColumnSource("EmpEarnings4")]
        public virtual System.Nullable<System.Double> EmpEarnings4 { get; set; }
        [AccessColumnSource("TotalContrib1")]
        public virtual System.Nullable<System.Double> TotalContrib1 { get; set; }
        [AccessColumnSource("TotalContrib2")]
        public virtual System.Nullable<System.Double> TotalContrib2 { get; set; }
        [AccessColumnSource("TotalContrib3")]
        public virtual System.Nullable<System.Double> TotalContrib3 { get; set; }
        [AccessColumnSource("TotalContrib4")]
        public virtual System.Nullable<System.Double> TotalContrib4 { get; set; }
        [AccessColumnSource("EmpContrib1")]
        public virtual System.Nullable<System.Double> EmpContrib1 { get; set; }
        [AccessColumnSource("EmpContrib2")]
        public virtual System.Nullable<System.Double> EmpContrib2 { get; set; }
        [AccessColumnSource("EmpContrib3")]
        public virtual System.Nullable<System.Double> EmpContrib3 { get; set; }
        [AccessColumnSource("EmpContrib4")]
        public virtual System.Nullable<System.Double> EmpContrib4 { get; set; }
        [AccessColumnSource("EmpEarnContractOut1")]
        public virtual System.Nullable<System.Double> EmpEarnContractOut1 { get; set; }
        [AccessColumnSource("EmpEarnContractOut2")]
        public virtual System.Nullable<System.Double> EmpEarnContractOut2 { get; set; }
        [AccessColumnSource("EmpEarnContractOut3")]
        public virtual System.Nullable<System.Double> EmpEarnContractOut3 { get; set; }
        [AccessColumnSource("EmpEarnContractOut4")]
        public virtual System.Nullable<System.Double> EmpEarnContractOut4 { get; set; }
        [AccessColumnSource("EmpContribContractOut1")]
        public virtual System.Nullable<System.Double> EmpContribContractOut1 { get; set; }
        [AccessColumnSource("EmpContribContractOut2")]
        public virtual System.Nullable<System.Double> EmpContribContractOut2 { get; set; }
        [AccessColumnSource("EmpContribContractOut3")]
        public virtual System.Nullable<System.Double> EmpContribContractOut3 { get; set; }
        [AccessColumnSource("EmpContribContractOut4")]
        public virtual System.Nullable<System.Double> EmpContribContractOut4 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("SCONRef1")]
        public virtual System.String SCONRef1 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("SCONRef2")]
        public virtual System.String SCONRef2 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("SCONRef3")]
        public virtual System.String SCONRef3 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("SCONRef4")]
        public virtual System.String SCONRef4 { get; set; }
        /// <summary>
        /// TaxRefund and Week53 are stored as strings, not booleans or numbers; this class does not
        /// interpret their text.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("TaxRefund")]
        public virtual System.String TaxRefund { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Week53")]
        public virtual System.String Week53 { get; set; }
        /// <summary>
        /// YearStart is Int32, while YearEnd below is Int16. The constructor sets YearEnd to 0 but
        /// leaves YearStart null.
        /// </summary>
        [AccessColumnSource("YearStart")]
        public virtual System.Nullable<System.Int32> YearStart { get; set; }
        [AccessColumnSource("YearEnd")]
        public virtual System.Nullable<System.Int16> YearEnd { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("TaxCode")]
        public virtual System.String TaxCode { get; set; }
        /// <summary>
        /// The P45 week, month and basis fields are strings as well; nothing in this class converts
        /// or checks their contents beyond the attributes.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("P45Wk1BasisX")]
        public virtual System.String P45Wk1BasisX { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("P45LastTaxWeek")]
        public virtual System.String P45LastTaxWeek { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("P45LastTaxMonth")]
        public virtual System.String P45LastTaxMonth { get; set; }
        /// <summary>
        /// An Int32 property the constructor does not set, so it starts null while the Int16 and
        /// double properties start at 0.
        /// </summary>
        [AccessColumnSource("P45StudentLoanContinue")]
        public virtual System.Nullable<System.Int32> P45StudentLoanContinue { get; set; }
        /// <summary>
        /// LEL, UAP and UEL come as a triplet for each of the four groups. They are declared group
        /// by group, 1 before 2 and so on, and Clone and GetHashCode list them in the same order.
        /// </summary>
        [AccessColumnSource("EmpEarnsToLEL1")]
        public virtual System.Nullable<System.Double> EmpEarnsToLEL1 { get; set; }
        [AccessColumnSource("EmpEarnsToUAP1")]
        public virtual System.Nullable<System.Double> EmpEarnsToUAP1 { get; set; }
        [AccessColumnSource("EmpEarnsToUEL1")]
        public virtual System.Nullable<System.Double> EmpEarnsToUEL1 { get; set; }
        [AccessColumnSource("EmpEarnsToLEL2")]
        public virtual System.Nullable<System.Double> EmpEarnsToLEL2 { get; set; }
        [AccessColumnSource("EmpEarnsToUAP2")]
        public virtual System.Nullable<System.Double> EmpEarnsToUAP2 { get; set; }
        [AccessColumnSource("EmpEarnsToUEL2")]
        public virtual System.Nullable<System.Double> EmpEarnsToUEL2 { get; set; }
        [AccessColumnSource("EmpEarnsToLEL3")]
        public virtual System.Nullable<System.Double> EmpEarnsToLEL3 { get; set; }
        [AccessColumnSource("EmpEarnsToUAP3")]
        public virtual System.Nullable<System.Double> EmpEarnsToUAP3 { get; set; }
        [AccessColumnSource("EmpEarnsToUEL3")]
        public virtual System.Nullable<System.Double> EmpEarnsToUEL3 { get; set; }
        [AccessColumnSource("EmpEarnsToLEL4")]
        public virtual System.Nullable<System.Double> EmpEarnsToLEL4 { get; set; }
        [AccessColumnSource("EmpEarnsToUAP4")]
        public virtual System.Nullable<System.Double> EmpEarnsToUAP4 { get; set; }
        [AccessColumnSource("EmpEarnsToUEL4")]
        public virtual System.Nullable<System.Double> EmpEarnsToUEL4 { get; set; }
        /// <summary>
        /// Name parts are separate nullable strings with no default; Clone and GetHashCode treat
        /// each one on its own.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Forename1")]
        public virtual System.String Forename1 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Forename2")]
        public virtual System.String Forename2 { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Initials")]
        public virtual System.String Initials { get; set; }
        /// <summary>
        /// The TD-suffixed amounts start at 0 like the other doubles.
        /// </summary>
        [AccessColumnSource("SLRPaidTD")]
        public virtual System.Nullable<System.Double> SLRPaidTD { get; set; }
        [AccessColumnSource("PGLRPaidTD")]
        public virtual System.Nullable<System.Double> PGLRPaidTD { get; set; }
        [AccessColumnSource("SMPPaidTD")]
        public virtual System.Nullable<System.Double> SMPPaidTD { get; set; }
        [AccessColumnSource("SAPPaidTD")]
        public virtual System.Nullable<System.Double> SAPPaidTD { get; set; }
        [AccessColumnSource("SPPPaidTD")]
        public virtual System.Nullable<System.Double> SPPPaidTD { get; set; }
        [AccessColumnSource("ShPPPaidTD")]
        public virtual System.Nullable<System.Double> ShPPPaidTD { get; set; }
        /// <summary>
        /// The ET amounts form a further set per group, declared apart from the LEL/UAP/UEL
        /// triplets, and are zeroed and hashed in the same way.
        /// </summary>
        [AccessColumnSource("EmpEarnsToET1")]
        public virtual System.Nullable<System.Double> EmpEarnsToET1 { get; set; }
        [AccessColumnSource("EmpEarnsToET2")]
        public virtual System.Nullable<System.Double> EmpEarnsToET2 { get; set; }
        [AccessColumnSource("EmpEarnsToET3")]
        public virtual System.Nullable<System.Double> EmpEarnsToET3 { get; set; }
        [AccessColumnSource("EmpEarnsToET4")]
        public virtual System.Nullable<System.Double> EmpEarnsToET4 { get; set; }
        /// <summary>
        /// Same Day/Month/Year split as the other dates, also defaulted to 0 by the constructor.
        /// </summary>
        [AccessColumnSource("LeavePrevEmploymentDateDay")]
        public virtual System.Nullable<System.Int16> LeavePrevEmploymentDateDay { get; set; }
        [AccessColumnSource("LeavePrevEmploymentDateMonth")]
        public virtual System.Nullable<System.Int16> LeavePrevEmploymentDateMonth { get; set; }
        [AccessColumnSource("LeavePrevEmploymentDateYear")]
        public virtual System.Nullable<System.Int16> LeavePrevEmploymentDateYear { get; set; }
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("P45PrevEmploymentWk1BasisX")]
        public virtual System.String P45PrevEmploymentWk1BasisX { get; set; }
        /// <summary>
        /// These five doubles are single values, not grouped by number, and all start at 0.
        /// </summary>
        [AccessColumnSource("SSPPaid")]
        public virtual System.Nullable<System.Double> SSPPaid { get; set; }
        [AccessColumnSource("TaxGrossTD")]
        public virtual System.Nullable<System.Double> TaxGrossTD { get; set; }
        [AccessColumnSource("TotalTaxTD")]
        public virtual System.Nullable<System.Double> TotalTaxTD { get; set; }
        [AccessColumnSource("P45Gross")]
        public virtual System.Nullable<System.Double> P45Gross { get; set; }
        [AccessColumnSource("P45Tax")]
        public virtual System.Nullable<System.Double> P45Tax { get; set; }

        #endregion Properties

        #region Cloneable

        /// <summary>
        /// Copies each data property by assignment. Nullable numerics are copied as values; strings
        /// are shared, but strings are immutable, so neither instance can change the other's text.
        /// Identity is not copied: the new instance takes the fresh uid and parent from its field
        /// initializers, so the clone has a default Reference until a caller sets UID.
        /// </summary>
        public virtual object Clone()
        {
            // The object initializer runs after the constructor, so the zero defaults set there
            // are overwritten by the source values, including any nulls the source holds.
            return new ViewP14Entity
            {
                WorksNumber = this.WorksNumber,
                NINumber1 = this.NINumber1,
                NINumber2 = this.NINumber2,
                NINumber3 = this.NINumber3,
                NINumber4 = this.NINumber4,
                NINumber5 = this.NINumber5,
                DOBDay = this.DOBDay,
                DOBMonth = this.DOBMonth,
                DOBYear = this.DOBYear,
                Gender = this.Gender,
                Surname = this.Surname,
                StartDateDay = this.StartDateDay,
                StartDateMonth = this.StartDateMonth,
                StartDateYear = this.StartDateYear,
                LeaveDateDay = this.LeaveDateDay,
                LeaveDateMonth = this.LeaveDateMonth,
                LeaveDateYear = this.LeaveDateYear,
                NICat1 = this.NICat1,
                NICat2 = this.NICat2,
                NICat3 = this.NICat3,
                NICat4 = this.NICat4,
                EmpEarnings1 = this.EmpEarnings1,
                EmpEarnings2 = this.EmpEarnings2,
                EmpEarnings3 = this.EmpEarnings3,
                EmpEarnings4 = this.EmpEarnings4,
                TotalContrib1 = this.TotalContrib1,
                TotalContrib2 = this.TotalContrib2,
                TotalContrib3 = this.TotalContrib3,
                TotalContrib4 = this.TotalContrib4,
                EmpContrib1 = this.EmpContrib1,
                EmpContrib2 = this.EmpContrib2,
                EmpContrib3 = this.EmpContrib3,
                EmpContrib4 = this.EmpContrib4,
                EmpEarnContractOut1 = this.EmpEarnContractOut1,
                EmpEarnContractOut2 = this.EmpEarnContractOut2,
                EmpEarnContractOut3 = this.EmpEarnContractOut3,
                EmpEarnContractOut4 = this.EmpEarnContractOut4,
                EmpContribContractOut1 = this.EmpContribContractOut1,
                EmpContribContractOut2 = this.EmpContribContractOut2,
                EmpContribContractOut3 = this.EmpContribContractOut3,
                EmpContribContractOut4 = this.EmpContribContractOut4,
                SCONRef1 = this.SCONRef1,
                SCONRef2 = this.SCONRef2,
                SCONRef3 = this.SCONRef3,
                SCONRef4 = this.SCONRef4,
                TaxRefund = this.TaxRefund,
                Week53 = this.Week53,
                YearStart = this.YearStart,
                YearEnd = this.YearEnd,
                TaxCode = this.TaxCode,
                P45Wk1BasisX = this.P45Wk1BasisX,
                P45LastTaxWeek = this.P45LastTaxWeek,
                P45LastTaxMonth = this.P45LastTaxMonth,
                P45StudentLoanContinue = this.P45StudentLoanContinue,
                EmpEarnsToLEL1 = this.EmpEarnsToLEL1,
                EmpEarnsToUAP1 = this.EmpEarnsToUAP1,
                EmpEarnsToUEL1 = this.EmpEarnsToUEL1,
                EmpEarnsToLEL2 = this.EmpEarnsToLEL2,
                EmpEarnsToUAP2 = this.EmpEarnsToUAP2,
                EmpEarnsToUEL2 = this.EmpEarnsToUEL2,
                EmpEarnsToLEL3 = this.EmpEarnsToLEL3,
                EmpEarnsToUAP3 = this.EmpEarnsToUAP3,
                EmpEarnsToUEL3 = this.EmpEarnsToUEL3,
                EmpEarnsToLEL4 = this.EmpEarnsToLEL4,
                EmpEarnsToUAP4 = this.EmpEarnsToUAP4,
                EmpEarnsToUEL4 = this.EmpEarnsToUEL4,
                Forename1 = this.Forename1,
                Forename2 = this.Forename2,
                Initials = this.Initials,
                SLRPaidTD = this.SLRPaidTD,
                PGLRPaidTD = this.PGLRPaidTD,
                SMPPaidTD = this.SMPPaidTD,
                SAPPaidTD = this.SAPPaidTD,
                SPPPaidTD = this.SPPPaidTD,
                ShPPPaidTD = this.ShPPPaidTD,
                EmpEarnsToET1 = this.EmpEarnsToET1,
                EmpEarnsToET2 = this.EmpEarnsToET2,
                EmpEarnsToET3 = this.EmpEarnsToET3,
                EmpEarnsToET4 = this.EmpEarnsToET4,
                LeavePrevEmploymentDateDay = this.LeavePrevEmploymentDateDay,
                LeavePrevEmploymentDateMonth = this.LeavePrevEmploymentDateMonth,
                LeavePrevEmploymentDateYear = this.LeavePrevEmploymentDateYear,
                P45PrevEmploymentWk1BasisX = this.P45PrevEmploymentWk1BasisX,
                SSPPaid = this.SSPPaid,
                TaxGrossTD = this.TaxGrossTD,
                TotalTaxTD = this.TotalTaxTD,
                P45Gross = this.P45Gross,
                P45Tax = this.P45Tax
            };
        }

        #endregion Cloneable

        #region Equatable

        /// <summary>
        /// Combines only the data properties. UID and Parent are left out, so two entities with the
        /// same column values but different keys get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            // Seed value. Each Entity.Hash call receives hash by ref, so it can replace the
            // running value with one that includes the next property.
            int hash = 37;

            Entity.Hash(ref hash, this.WorksNumber);
            Entity.Hash(ref hash, this.NINumber1);
            Entity.Hash(ref hash, this.NINumber2);
            Entity.Hash(ref hash, this.NINumber3);
            Entity.Hash(ref hash, this.NINumber4);
            Entity.Hash(ref hash, this.NINumber5);
            Entity.Hash(ref hash, this.DOBDay);
            Entity.Hash(ref hash, this.DOBMonth);
            Entity.Hash(ref hash, this.DOBYear);
            Entity.Hash(ref hash, this.Gender);
            Entity.Hash(ref hash, this.Surname);
            Entity.Hash(ref hash, this.StartDateDay);
            Entity.Hash(ref hash, this.StartDateMonth);
            Entity.Hash(ref hash, this.StartDateYear);
            Entity.Hash(ref hash, this.LeaveDateDay);
            Entity.Hash(ref hash, this.LeaveDateMonth);
            Entity.Hash(ref hash, this.LeaveDateYear);
            Entity.Hash(ref hash, this.NICat1);
            Entity.Hash(ref hash, this.NICat2);
            Entity.Hash(ref hash, this.NICat3);
            Entity.Hash(ref hash, this.NICat4);
            Entity.Hash(ref hash, this.EmpEarnings1);
            Entity.Hash(ref hash, this.EmpEarnings2);
            Entity.Hash(ref hash, this.EmpEarnings3);
            Entity.Hash(ref hash, this.EmpEarnings4);
            Entity.Hash(ref hash, this.TotalContrib1);
            Entity.Hash(ref hash, this.TotalContrib2);
            Entity.Hash(ref hash, this.TotalContrib3);
            Entity.Hash(ref hash, this.TotalContrib4);
            Entity.Hash(ref hash, this.EmpContrib1);
            Entity.Hash(ref hash, this.EmpContrib2);
            Entity.Hash(ref hash, this.EmpContrib3);
            Entity.Hash(ref hash, this.EmpContrib4);
            Entity.Hash(ref hash, this.EmpEarnContractOut1);
            Entity.Hash(ref hash, this.EmpEarnContractOut2);
            Entity.Hash(ref hash, this.EmpEarnContractOut3);
            Entity.Hash(ref hash, this.EmpEarnContractOut4);
            Entity.Hash(ref hash, this.EmpContribContractOut1);
            Entity.Hash(ref hash, this.EmpContribContractOut2);
            Entity.Hash(ref hash, this.EmpContribContractOut3);
            Entity.Hash(ref hash, this.EmpContribContractOut4);
            Entity.Hash(ref hash, this.SCONRef1);
            Entity.Hash(ref hash, this.SCONRef2);
            Entity.Hash(ref hash, this.SCONRef3);
            Entity.Hash(ref hash, this.SCONRef4);
            Entity.Hash(ref hash, this.TaxRefund);
            Entity.Hash(ref hash, this.Week53);
            Entity.Hash(ref hash, this.YearStart);
            Entity.Hash(ref hash, this.YearEnd);
            Entity.Hash(ref hash, this.TaxCode);
            Entity.Hash(ref hash, this.P45Wk1BasisX);
            Entity.Hash(ref hash, this.P45LastTaxWeek);
            Entity.Hash(ref hash, this.P45LastTaxMonth);
            Entity.Hash(ref hash, this.P45StudentLoanContinue);
            Entity.Hash(ref hash, this.EmpEarnsToLEL1);
            Entity.Hash(ref hash, this.EmpEarnsToUAP1);
            Entity.Hash(ref hash, this.EmpEarnsToUEL1);
            Entity.Hash(ref hash, this.EmpEarnsToLEL2);
            Entity.Hash(ref hash, this.EmpEarnsToUAP2);
            Entity.Hash(ref hash, this.EmpEarnsToUEL2);
            Entity.Hash(ref hash, this.EmpEarnsToLEL3);
            Entity.Hash(ref hash, this.EmpEarnsToUAP3);
            Entity.Hash(ref hash, this.EmpEarnsToUEL3);
            Entity.Hash(ref hash, this.EmpEarnsToLEL4);
            Entity.Hash(ref hash, this.EmpEarnsToUAP4);
            Entity.Hash(ref hash, this.EmpEarnsToUEL4);
            Entity.Hash(ref hash, this.Forename1);
            Entity.Hash(ref hash, this.Forename2);
            Entity.Hash(ref hash, this.Initials);
            Entity.Hash(ref hash, this.SLRPaidTD);
            Entity.Hash(ref hash, this.PGLRPaidTD);
            Entity.Hash(ref hash, this.SMPPaidTD);
            Entity.Hash(ref hash, this.SAPPaidTD);
            Entity.Hash(ref hash, this.SPPPaidTD);
            Entity.Hash(ref hash, this.ShPPPaidTD);
            Entity.Hash(ref hash, this.EmpEarnsToET1);
            Entity.Hash(ref hash, this.EmpEarnsToET2);
            Entity.Hash(ref hash, this.EmpEarnsToET3);
            Entity.Hash(ref hash, this.EmpEarnsToET4);
            Entity.Hash(ref hash, this.LeavePrevEmploymentDateDay);
            Entity.Hash(ref hash, this.LeavePrevEmploymentDateMonth);
            Entity.Hash(ref hash, this.LeavePrevEmploymentDateYear);
            Entity.Hash(ref hash, this.P45PrevEmploymentWk1BasisX);
            Entity.Hash(ref hash, this.SSPPaid);
            Entity.Hash(ref hash, this.TaxGrossTD);
            Entity.Hash(ref hash, this.TotalTaxTD);
            Entity.Hash(ref hash, this.P45Gross);
            Entity.Hash(ref hash, this.P45Tax);

            // Values are read at call time, so changing a property after the entity is stored in a
            // hash-based collection changes this result and can leave the entity in the wrong
            // bucket.
            return hash;
        }

        #endregion Equatable

        #region Constructor

        /// <summary>
        /// Sets every Int16 and double property to 0. Strings and the two Int32 properties,
        /// YearStart and P45StudentLoanContinue, keep their default null.
        /// </summary>
        public ViewP14Entity()
        {
            // The casts turn the literal 0 into a short and then into a Nullable<Int16> holding 0,
            // so HasValue is true. A test for an unset value must therefore check for 0, not null.
            this.DOBDay = ((System.Nullable<System.Int16>)((short)(0)));
            this.DOBMonth = ((System.Nullable<System.Int16>)((short)(0)));
            this.DOBYear = ((System.Nullable<System.Int16>)((short)(0)));
            this.StartDateDay = ((System.Nullable<System.Int16>)((short)(0)));
            this.StartDateMonth = ((System.Nullable<System.Int16>)((short)(0)));
            this.StartDateYear = ((System.Nullable<System.Int16>)((short)(0)));
            this.LeaveDateDay = ((System.Nullable<System.Int16>)((short)(0)));
            this.LeaveDateMonth = ((System.Nullable<System.Int16>)((short)(0)));
            this.LeaveDateYear = ((System.Nullable<System.Int16>)((short)(0)));
            // Same pattern for doubles: each gets 0.0 with HasValue true.
            this.EmpEarnings1 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnings2 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnings3 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnings4 = ((System.Nullable<System.Double>)((double)(0)));
            this.TotalContrib1 = ((System.Nullable<System.Double>)((double)(0)));
            this.TotalContrib2 = ((System.Nullable<System.Double>)((double)(0)));
            this.TotalContrib3 = ((System.Nullable<System.Double>)((double)(0)));
            this.TotalContrib4 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpContrib1 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpContrib2 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpContrib3 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpContrib4 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnContractOut1 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnContractOut2 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnContractOut3 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnContractOut4 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpContribContractOut1 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpContribContractOut2 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpContribContractOut3 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpContribContractOut4 = ((System.Nullable<System.Double>)((double)(0)));
            // YearEnd gets a 0 default here; YearStart is not set anywhere in the constructor.
            this.YearEnd = ((System.Nullable<System.Int16>)((short)(0)));
            this.EmpEarnsToLEL1 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToUAP1 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToUEL1 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToLEL2 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToUAP2 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToUEL2 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToLEL3 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToUAP3 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToUEL3 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToLEL4 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToUAP4 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToUEL4 = ((System.Nullable<System.Double>)((double)(0)));
            this.SLRPaidTD = ((System.Nullable<System.Double>)((double)(0)));
            this.PGLRPaidTD = ((System.Nullable<System.Double>)((double)(0)));
            this.SMPPaidTD = ((System.Nullable<System.Double>)((double)(0)));
            this.SAPPaidTD = ((System.Nullable<System.Double>)((double)(0)));
            this.SPPPaidTD = ((System.Nullable<System.Double>)((double)(0)));
            this.ShPPPaidTD = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToET1 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToET2 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToET3 = ((System.Nullable<System.Double>)((double)(0)));
            this.EmpEarnsToET4 = ((System.Nullable<System.Double>)((double)(0)));
            // Previous-employment date parts get the same 0 default as the other dates.
            this.LeavePrevEmploymentDateDay = ((System.Nullable<System.Int16>)((short)(0)));
            this.LeavePrevEmploymentDateMonth = ((System.Nullable<System.Int16>)((short)(0)));
            this.LeavePrevEmploymentDateYear = ((System.Nullable<System.Int16>)((short)(0)));
            this.SSPPaid = ((System.Nullable<System.Double>)((double)(0)));
            this.TaxGrossTD = ((System.Nullable<System.Double>)((double)(0)));
            this.TotalTaxTD = ((System.Nullable<System.Double>)((double)(0)));
            this.P45Gross = ((System.Nullable<System.Double>)((double)(0)));
            this.P45Tax = ((System.Nullable<System.Double>)((double)(0)));
        }

        #endregion Constructor
    }
}
