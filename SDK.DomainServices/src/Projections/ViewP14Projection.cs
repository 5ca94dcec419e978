/*
 * Holds one flat record of nullable text, date-part and amount values, with a way to copy it and a
 * hash built from its contents. Callers set the properties directly. Clone builds a new instance
 * from the same State and copies every property across in one object initializer. GetHashCode
 * starts at 37 and passes each property, in declaration order, to the inherited Hash helper
 * through a ref variable. Clone and GetHashCode name the same properties in the same order, so a
 * property added to the class must be added to both lists.
 */
namespace SDK.DomainServices.Projections
{
    using SDK.DomainServices.Interfaces;
    using System;
    
    /// <summary>
    /// The base class is closed over ViewP14Identifier. Every data property is virtual and
    /// nullable, either a reference type or Nullable of a value type, so an unset field reads as
    /// null rather than as zero.
    /// </summary>
    public class ViewP14Projection : BaseProjectedDomainEntity<ViewP14Identifier>
    {
        /// <summary>
        /// The State is handed straight to the base constructor. This constructor sets none of the
        /// properties itself, so a fresh instance reads null everywhere until the caller or Clone's
        /// initializer assigns values.
        /// </summary>
        public ViewP14Projection(IState state) : base(state)
        {
        }
        
        /// <summary>
        /// Reports ViewP14Entity, not this projection class, as the entity type, so code that reads
        /// EntityType sees the entity type rather than the projection.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(ViewP14Entity); }
        }

        /// <summary>
        /// The result is typed Object, so callers must cast it back to ViewP14Projection. The
        /// constructor runs first and the initializer assignments follow. Strings are immutable and
        /// Nullable values are copied by value, so no property of the copy can be changed through
        /// the original. Clone always constructs ViewP14Projection, so calling it on a derived type
        /// yields a plain ViewP14Projection, and the getters it reads go through any overrides.
        /// </summary>
        public override Object Clone()
        {
            // The copy gets this.State through the constructor. Any property left out of this
            // initializer stays null on the copy, so the list must stay in step with the property
            // declarations below.
            return new ViewP14Projection(this.State)
            {
                    WorksNumber =  this.WorksNumber
                    , NINumber1 =  this.NINumber1
                    , NINumber2 =  this.NINumber2
                    , NINumber3 =  this.NINumber3
                    , NINumber4 =  this.NINumber4
                    , NINumber5 =  this.NINumber5
                    , DOBDay =  this.DOBDay
                    , DOBMonth =  this.DOBMonth
                    , DOBYear =  this.DOBYear
                    , Gender =  this.Gender
                    , Surname =  this.Surname
                    , StartDateDay =  this.StartDateDay
                    , StartDateMonth =  this.StartDateMonth
                    , StartDateYear =  this.StartDateYear
                    , LeaveDateDay =  this.LeaveDateDay
                    , LeaveDateMonth =  this.LeaveDateMonth
                    , LeaveDateYear =  this.LeaveDateYear
                    , NICat1 =  this.NICat1
                    , NICat2 =  this.NICat2
                    , NICat3 =  this.NICat3
                    , NICat4 =  this.NICat4
                    , EmpEarnings1 =  this.EmpEarnings1
                    , EmpEarnings2 =  this.EmpEarnings2
                    , EmpEarnings3 =  this.EmpEarnings3
                    , EmpEarnings4 =  this.EmpEarnings4
                    , TotalContrib1 =  this.TotalContrib1
                    , TotalContrib2 =  this.TotalContrib2
                    , TotalContrib3 =  this.TotalContrib3
                    , TotalContrib4 =  this.TotalContrib4
                    , EmpContrib1 =  this.EmpContrib1
                    , EmpContrib2 =  this.EmpContrib2
                    , EmpContrib3 =  this.EmpContrib3
                    , EmpContrib4 =  this.EmpContrib4
                    , EmpEarnContractOut1 =  this.EmpEarnContractOut1
                    , EmpEarnContractOut2 =  this.EmpEarnContractOut2
                    , EmpEarnContractOut3 =  this.EmpEarnContractOut3
                    , EmpEarnContractOut4 =  this.EmpEarnContractOut4
                    , EmpContribContractOut1 =  this.EmpContribContractOut1
                    , EmpContribContractOut2 =  this.EmpContribContractOut2
                    , EmpContribContractOut3 =  this.EmpContribContractOut3
                    , EmpContribContractOut4 =  this.EmpContribContractOut4
                    , SCONRef1 =  this.SCONRef1
                    , SCONRef2 =  this.SCONRef2
                    , SCONRef3 =  this.SCONRef3
                    , SCONRef4 =  this.SCONRef4
                    , TaxRefund =  this.TaxRefund
                    , Week53 =  this.Week53
                    , YearStart =  this.YearStart
                    , YearEnd =  this.YearEnd
                    , TaxCode =  this.TaxCode
                    , P45Wk1BasisX =  this.P45Wk1BasisX
                    , P45LastTaxWeek =  this.P45LastTaxWeek
                    , P45LastTaxMonth =  this.P45LastTaxMonth
                    , P45StudentLoanContinue =  this.P45StudentLoanContinue
                    , EmpEarnsToLEL1 =  this.EmpEarnsToLEL1
                    , EmpEarnsToUAP1 =  this.EmpEarnsToUAP1
                    , EmpEarnsToUEL1 =  this.EmpEarnsToUEL1
                    , EmpEarnsToLEL2 =  this.EmpEarnsToLEL2
                    , EmpEarnsToUAP2 =  this.EmpEarnsToUAP2
                    , EmpEarnsToUEL2 =  this.EmpEarnsToUEL2
                    , EmpEarnsToLEL3 =  this.EmpEarnsToLEL3
                    , EmpEarnsToUAP3 =  this.EmpEarnsToUAP3
                    , EmpEarnsToUEL3 =  this.EmpEarnsToUEL3
                    , EmpEarnsToLEL4 =  this.EmpEarnsToLEL4
                    , EmpEarnsToUAP4 =  this.EmpEarnsToUAP4
                    , EmpEarnsToUEL4 =  this.EmpEarnsToUEL4
                    , Forename1 =  this.Forename1
                    , Forename2 =  this.Forename2
                    , Initials =  this.Initials
                    , SLRPaidTD =  this.SLRPaidTD
                    , PGLRPaidTD =  this.PGLRPaidTD
                    , SMPPaidTD =  this.SMPPaidTD
                    , SAPPaidTD =  this.SAPPaidTD
                    , SPPPaidTD =  this.SPPPaidTD
                    , ShPPPaidTD =  this.ShPPPaidTD
                    , EmpEarnsToET1 =  this.EmpEarnsToET1
                    , EmpEarnsToET2 =  this.EmpEarnsToET2
                    , EmpEarnsToET3 =  this.EmpEarnsToET3
                    , EmpEarnsToET4 =  this.EmpEarnsToET4
                    , LeavePrevEmploymentDateDay =  this.LeavePrevEmploymentDateDay
                    , LeavePrevEmploymentDateMonth =  this.LeavePrevEmploymentDateMonth
                    , LeavePrevEmploymentDateYear =  this.LeavePrevEmploymentDateYear
                    , P45PrevEmploymentWk1BasisX =  this.P45PrevEmploymentWk1BasisX
                    , SSPPaid =  this.SSPPaid
                    , TaxGrossTD =  this.TaxGrossTD
                    , TotalTaxTD =  this.TotalTaxTD
                    , P45Gross =  this.P45Gross
                    , P45Tax =  this.P45Tax
            };
        }

        /// <summary>
        /// Only the properties listed here feed the result. base.GetHashCode is never called, so
        /// State and the identifier type contribute nothing to the hash.
        /// </summary>
        public override Int32 GetHashCode()
        {
             // 37 is the seed. A record with nothing to hash, like ViewP32From2017Projection,
             // returns exactly this value.
             Int32 hash = 37;
                                // The running value is passed by ref, so each call can fold its
                                // property into it before the next call runs. Because Clone copies
                                // every property hashed here, a clone and its source feed
                                // identical values to Hash in identical order.
                                Hash( ref hash, this.WorksNumber);
                 Hash( ref hash, this.NINumber1);
                 Hash( ref hash, this.NINumber2);
                 Hash( ref hash, this.NINumber3);
                 Hash( ref hash, this.NINumber4);
                 Hash( ref hash, this.NINumber5);
                 Hash( ref hash, this.DOBDay);
                 Hash( ref hash, this.DOBMonth);
                 Hash( ref hash, this.DOBYear);
                 Hash( ref hash, this.Gender);
                 Hash( ref hash, this.Surname);
                 Hash( ref hash, this.StartDateDay);
                 Hash( ref hash, this.StartDateMonth);
                 Hash( ref hash, this.StartDateYear);
                 Hash( ref hash, this.LeaveDateDay);
                 Hash( ref hash, this.LeaveDateMonth);
                 Hash( ref hash, this.LeaveDateYear);
                 Hash( ref hash, this.NICat1);
                 Hash( ref hash, this.NICat2);
                 Hash( ref hash, this.NICat3);
                 Hash( ref hash, this.NICat4);
                 Hash( ref hash, this.EmpEarnings1);
                 Hash( ref hash, this.EmpEarnings2);
                 Hash( ref hash, this.EmpEarnings3);
                 Hash( ref hash, this.EmpEarnings4);
                 Hash( ref hash, this.TotalContrib1);
                 Hash( ref hash, this.TotalContrib2);
                 Hash( ref hash, this.TotalContrib3);
                 Hash( ref hash, this.TotalContrib4);
                 Hash( ref hash, this.EmpContrib1);
                 Hash( ref hash, this.EmpContrib2);
                 Hash( ref hash, this.EmpContrib3);
                 Hash( ref hash, this.EmpContrib4);
                 Hash( ref hash, this.EmpEarnContractOut1);
                 Hash( ref hash, this.EmpEarnContractOut2);
                 Hash( ref hash, this.EmpEarnContractOut3);
                 Hash( ref hash, this.EmpEarnContractOut4);
                 Hash( ref hash, this.EmpContribContractOut1);
                 Hash( ref hash, this.EmpContribContractOut2);
                 Hash( ref hash, this.EmpContribContractOut3);
                 Hash( ref hash, this.EmpContribContractOut4);
                 Hash( ref hash, this.SCONRef1);
                 Hash( ref hash, this.SCONRef2);
                 Hash( ref hash, this.SCONRef3);
                 Hash( ref hash, this.SCONRef4);
                 Hash( ref hash, this.TaxRefund);
                 Hash( ref hash, this.Week53);
                 Hash( ref hash, this.YearStart);
                 Hash( ref hash, this.YearEnd);
                 Hash( ref hash, this.TaxCode);
                 Hash( ref hash, this.P45Wk1BasisX);
                 Hash( ref hash, this.P45LastTaxWeek);
                 Hash( ref hash, this.P45LastTaxMonth);
                 Hash( ref hash, this.P45StudentLoanContinue);
                 Hash( ref hash, this.EmpEarnsToLEL1);
                 Hash( ref hash, this.EmpEarnsToUAP1);
                 Hash( ref hash, this.EmpEarnsToUEL1);
                 Hash( ref hash, this.EmpEarnsToLEL2);
                 Hash( ref hash, this.EmpEarnsToUAP2);
                 Hash( ref hash, this.EmpEarnsToUEL2);
                 Hash( ref hash, this.EmpEarnsToLEL3);
                 Hash( ref hash, this.EmpEarnsToUAP3);
                 Hash( ref hash, this.EmpEarnsToUEL3);
                 Hash( ref hash, this.EmpEarnsToLEL4);
                 Hash( ref hash, this.EmpEarnsToUAP4);
                 Hash( ref hash, this.EmpEarnsToUEL4);
                 Hash( ref hash, this.Forename1);
                 Hash( ref hash, this.Forename2);
                 Hash( ref hash, this.Initials);
                 Hash( ref hash, this.SLRPaidTD);
                 Hash( ref hash, this.PGLRPaidTD);
                 Hash( ref hash, this.SMPPaidTD);
                 Hash( ref hash, this.SAPPaidTD);
                 Hash( ref hash, this.SPPPaidTD);
                 Hash( ref hash, this.ShPPPaidTD);
                 Hash( ref hash, this.EmpEarnsToET1);
                 Hash( ref hash, this.EmpEarnsToET2);
                 Hash( ref hash, this.EmpEarnsToET3);
                 Hash( ref hash, this.EmpEarnsToET4);
                 Hash( ref hash, this.LeavePrevEmploymentDateDay);
                 Hash( ref hash, this.LeavePrevEmploymentDateMonth);
                 Hash( ref hash, this.LeavePrevEmploymentDateYear);
                 Hash( ref hash, this.P45PrevEmploymentWk1BasisX);
                 Hash( ref hash, this.SSPPaid);
                 Hash( ref hash, this.TaxGrossTD);
                 Hash( ref hash, this.TotalTaxTD);
                 Hash( ref hash, this.P45Gross);
                 Hash( ref hash, this.P45Tax);
            // The returned value is whatever the last Hash call, on P45Tax, left in hash.
            return hash;
        }                        public virtual System.String WorksNumber { get; set; }
        /// <summary>
        /// The national-insurance number is held as five separate strings. Each one is cloned and
        /// hashed on its own, and nothing here joins or checks them.
        /// </summary>
        public virtual System.String NINumber1 { get; set; }
        public virtual System.String NINumber2 { get; set; }
        public virtual System.String NINumber3 { get; set; }
        public virtual System.String NINumber4 { get; set; }
        public virtual System.String NINumber5 { get; set; }
        /// <summary>
        /// Dates are split into Int16? day, month and year parts with no validation. For example,
        /// DOBDay 31 with DOBMonth 2 is accepted as-is, and any part can be null while the others
        /// are set.
        /// </summary>
        public virtual System.Int16? DOBDay { get; set; }
        public virtual System.Int16? DOBMonth { get; set; }
        public virtual System.Int16? DOBYear { get; set; }
        public virtual System.String Gender { get; set; }
        public virtual System.String Surname { get; set; }
        /// <summary>
        /// The start date uses the same split day/month/year form as the birth date and is equally
        /// unchecked.
        /// </summary>
        public virtual System.Int16? StartDateDay { get; set; }
        public virtual System.Int16? StartDateMonth { get; set; }
        public virtual System.Int16? StartDateYear { get; set; }
        /// <summary>
        /// The leave date is also split and unchecked. No rule here orders it against the start
        /// date.
        /// </summary>
        public virtual System.Int16? LeaveDateDay { get; set; }
        public virtual System.Int16? LeaveDateMonth { get; set; }
        public virtual System.Int16? LeaveDateYear { get; set; }
        /// <summary>
        /// The numbered 1 to 4 families are separate properties rather than a collection. A fifth
        /// slot therefore means new properties here plus new lines in Clone and GetHashCode.
        /// </summary>
        public virtual System.String NICat1 { get; set; }
        public virtual System.String NICat2 { get; set; }
        public virtual System.String NICat3 { get; set; }
        public virtual System.String NICat4 { get; set; }
        /// <summary>
        /// Amounts are Double?, so null (never set) is distinct from 0.0. Nothing here derives one
        /// amount from another.
        /// </summary>
        public virtual System.Double? EmpEarnings1 { get; set; }
        public virtual System.Double? EmpEarnings2 { get; set; }
        public virtual System.Double? EmpEarnings3 { get; set; }
        public virtual System.Double? EmpEarnings4 { get; set; }
        public virtual System.Double? TotalContrib1 { get; set; }
        public virtual System.Double? TotalContrib2 { get; set; }
        public virtual System.Double? TotalContrib3 { get; set; }
        public virtual System.Double? TotalContrib4 { get; set; }
        public virtual System.Double? EmpContrib1 { get; set; }
        public virtual System.Double? EmpContrib2 { get; set; }
        public virtual System.Double? EmpContrib3 { get; set; }
        public virtual System.Double? EmpContrib4 { get; set; }
        public virtual System.Double? EmpEarnContractOut1 { get; set; }
        public virtual System.Double? EmpEarnContractOut2 { get; set; }
        public virtual System.Double? EmpEarnContractOut3 { get; set; }
        public virtual System.Double? EmpEarnContractOut4 { get; set; }
        public virtual System.Double? EmpContribContractOut1 { get; set; }
        public virtual System.Double? EmpContribContractOut2 { get; set; }
        public virtual System.Double? EmpContribContractOut3 { get; set; }
        public virtual System.Double? EmpContribContractOut4 { get; set; }
        public virtual System.String SCONRef1 { get; set; }
        public virtual System.String SCONRef2 { get; set; }
        public virtual System.String SCONRef3 { get; set; }
        public virtual System.String SCONRef4 { get; set; }
        /// <summary>
        /// TaxRefund and Week53 are free strings rather than booleans, so any text, including
        /// empty, is stored unchanged.
        /// </summary>
        public virtual System.String TaxRefund { get; set; }
        public virtual System.String Week53 { get; set; }
        /// <summary>
        /// YearStart is Int32? while YearEnd and the date-part years are Int16?, so moving a value
        /// from YearStart into those fields needs an explicit cast.
        /// </summary>
        public virtual System.Int32? YearStart { get; set; }
        public virtual System.Int16? YearEnd { get; set; }
        public virtual System.String TaxCode { get; set; }
        /// <summary>
        /// These P45 values are strings, but P45StudentLoanContinue below is Int32?, so
        /// similar-looking flags differ in type.
        /// </summary>
        public virtual System.String P45Wk1BasisX { get; set; }
        public virtual System.String P45LastTaxWeek { get; set; }
        public virtual System.String P45LastTaxMonth { get; set; }
        public virtual System.Int32? P45StudentLoanContinue { get; set; }
        /// <summary>
        /// Three thresholds for each of slots 1 to 4, declared slot by slot. That is the same order
        /// Clone and GetHashCode use.
        /// </summary>
        public virtual System.Double? EmpEarnsToLEL1 { get; set; }
        public virtual System.Double? EmpEarnsToUAP1 { get; set; }
        public virtual System.Double? EmpEarnsToUEL1 { get; set; }
        public virtual System.Double? EmpEarnsToLEL2 { get; set; }
        public virtual System.Double? EmpEarnsToUAP2 { get; set; }
        public virtual System.Double? EmpEarnsToUEL2 { get; set; }
        public virtual System.Double? EmpEarnsToLEL3 { get; set; }
        public virtual System.Double? EmpEarnsToUAP3 { get; set; }
        public virtual System.Double? EmpEarnsToUEL3 { get; set; }
        public virtual System.Double? EmpEarnsToLEL4 { get; set; }
        public virtual System.Double? EmpEarnsToUAP4 { get; set; }
        public virtual System.Double? EmpEarnsToUEL4 { get; set; }
        /// <summary>
        /// Name parts are independent strings. Initials is not derived from Forename1 or Forename2.
        /// </summary>
        public virtual System.String Forename1 { get; set; }
        public virtual System.String Forename2 { get; set; }
        public virtual System.String Initials { get; set; }
        /// <summary>
        /// The to-date amounts are plain stored values. No total here is computed from them.
        /// </summary>
        public virtual System.Double? SLRPaidTD { get; set; }
        public virtual System.Double? PGLRPaidTD { get; set; }
        public virtual System.Double? SMPPaidTD { get; set; }
        public virtual System.Double? SAPPaidTD { get; set; }
        public virtual System.Double? SPPPaidTD { get; set; }
        public virtual System.Double? ShPPPaidTD { get; set; }
        public virtual System.Double? EmpEarnsToET1 { get; set; }
        public virtual System.Double? EmpEarnsToET2 { get; set; }
        public virtual System.Double? EmpEarnsToET3 { get; set; }
        public virtual System.Double? EmpEarnsToET4 { get; set; }
        /// <summary>
        /// A third split date follows the same unchecked Int16? day/month/year pattern.
        /// </summary>
        public virtual System.Int16? LeavePrevEmploymentDateDay { get; set; }
        public virtual System.Int16? LeavePrevEmploymentDateMonth { get; set; }
        public virtual System.Int16? LeavePrevEmploymentDateYear { get; set; }
        public virtual System.String P45PrevEmploymentWk1BasisX { get; set; }
        /// <summary>
        /// These five amounts come last in both Clone and GetHashCode, so P45Tax is the final input
        /// to the hash.
        /// </summary>
        public virtual System.Double? SSPPaid { get; set; }
        public virtual System.Double? TaxGrossTD { get; set; }
        public virtual System.Double? TotalTaxTD { get; set; }
        public virtual System.Double? P45Gross { get; set; }
        public virtual System.Double? P45Tax { get; set; }
    }
}
