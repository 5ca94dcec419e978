/*
 * Maps one row of the sgtbl_P60Data Access table to P60DataEntity, whose properties each bind to a
 * column through AccessColumnSource, and keys that row with P60DataIdentifier, which carries the
 * integer Reference column. The entity keeps its identifier in a private field exposed by UID and
 * reports CompanyIdentifier as its parent type, so it behaves as a child record. Validate first
 * checks that an identifier is present and then streams the results of the shared EntityValidator.
 * Clone and GetHashCode cover the data columns only, while the identifier's Clone, Equals and
 * GetHashCode look at Reference alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
  /// <summary>
  /// This is an auto-generated entity that represents the P60 Data entity. 
  /// </summary>
  [MetadataType(typeof(P60DataEntityMetadata))]
  [AccessTableSource("sgtbl_P60Data")]
  public class P60DataEntity : IDomainEntity
  {
    #region IEntity Members

    /// <summary>
    /// Starts as a new identifier, so UID is non-null on a freshly built entity; afterwards it
    /// holds whatever UID was last set to, including null.
    /// </summary>
    private P60DataIdentifier uid = new P60DataIdentifier();

    /// <summary>
    /// Defines the property that contains a simple, or complex, identifier to access
    /// an instance of the this entity.</summary>
    /// <value>
    /// <para>
    /// Entities that support a simple identifier are derived from BaseDomainEntity&lt;IValueIdentifier&gt;.
    /// </para>
    /// <para>
    /// Entities that support a complex (Value Identifier, Value Identifier = Primary / Foreign Key) identifier are
    /// derived from BaseDomainEntity&lt;IParentIdentifier&gt;.
    /// </para>
    /// </value>
    public virtual IIdentifier UID
    {
      get { return uid; }
      // The explicit cast throws InvalidCastException for any IIdentifier that is not a
      // P60DataIdentifier, while null passes the cast and is stored, which later makes Validate
      // report a missing UID.
      set { uid = (P60DataIdentifier) value; }
    }

    /// <summary>
    /// Created with default values when the entity is built; the Parent getter returns this same
    /// instance, and ParentIdentityType names its type.
    /// </summary>
    private CompanyIdentifier parent = new CompanyIdentifier();

    /// <summary>
    /// Defines the property that contains the parent object which this object is a child of.
    /// </summary>
    /// <value>
    /// Only implemented, and can only be accessed, when a complex identifier has been defined.
    /// </value>
    public virtual IParentIdentifier Parent
    {
      get { return parent; }
      set
      {
        // Replaces a null uid with a fresh default identifier whose Reference is 0, so assigning
        // Parent after UID was set to null leaves UID non-null again.
        if (uid == null)
          uid = new P60DataIdentifier();

      }
    }

    /// <summary>
    /// Defines the property that indicates whether this object has a parent object.
    /// </summary>
    public virtual bool HasParent
    {
      // Constant true, in step with the CompanyIdentifier parent field, so callers always treat
      // this entity as a child.
      get { return true; }
    }

    /// <summary>
    /// Defines the property that contains the type of the identifier.
    /// </summary>
    public virtual Type IdentityType
    {
      // Lets generic code create or check identifiers by type without an instance; it must name
      // the same type that the UID setter casts to.
      get { return typeof(P60DataIdentifier); }
    }

    /// <summary>
    /// Defines the property that contains the type of the parent identifier.
    /// </summary>
    public virtual Type ParentIdentityType
    {
      // Must name the same type as the parent field returned by Parent.
      get { return typeof(CompanyIdentifier); }
    }

    /// <summary>
    /// Validates this instance of the entity.
    /// </summary>
    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      // This method is an iterator, so no check runs until the caller enumerates the result, and
      // each new enumeration runs every check again.
      if (UID == null)
      {
        // The result carries the member name UID, the null value and the current parent so callers
        // can point at the failing field; execution continues afterwards, so the validator results
        // below are still produced.
        yield return new ValidationResult(
           "This entity must have a UID."
          , "UID"
          , UID
          , Parent
        );

      }

      // The remaining checks come from the shared validator typed to this entity, and each of its
      // results is passed on unchanged after the UID result, if there was one.
      foreach (var result in EntityValidator.Validate<P60DataEntity>(this, validationContext))
      {
        yield return result;
      }
    }

    public P60DataEntity()
    {
      // SPBPPaidTD is the only property given a starting value; every other column property starts
      // null until it is set or loaded.
      SPBPPaidTD = 0d;
    }

    /// <summary>
    /// Each property binds through AccessColumnSource to the column named in the attribute, which
    /// here always equals the property name; all are virtual, so subclasses may override them.
    /// </summary>
    [AccessColumnSource("WorksNumber")]
    public virtual string WorksNumber { get; set; }

    [AccessColumnSource("Surname")]
    public virtual string Surname { get; set; }

    [AccessColumnSource("Forename1")]
    public virtual string Forename1 { get; set; }

    [AccessColumnSource("Forename2")]
    public virtual string Forename2 { get; set; }

    [AccessColumnSource("Initials")]
    public virtual string Initials { get; set; }

    /// <summary>
    /// The DOB value is held as three separate nullable shorts; no check in this class ties them
    /// together, so a missing part or an impossible day is kept as given.
    /// </summary>
    [AccessColumnSource("DOBDay")]
    public virtual short? DOBDay { get; set; }

    [AccessColumnSource("DOBMonth")]
    public virtual short? DOBMonth { get; set; }

    [AccessColumnSource("DOBYear")]
    public virtual short? DOBYear { get; set; }

    [AccessColumnSource("Gender")]
    public virtual string Gender { get; set; }

    /// <summary>
    /// NINumber1 to NINumber5 are five independent string columns; this class neither joins nor
    /// checks them.
    /// </summary>
    [AccessColumnSource("NINumber1")]
    public virtual string NINumber1 { get; set; }

    [AccessColumnSource("NINumber2")]
    public virtual string NINumber2 { get; set; }

    [AccessColumnSource("NINumber3")]
    public virtual string NINumber3 { get; set; }

    [AccessColumnSource("NINumber4")]
    public virtual string NINumber4 { get; set; }

    [AccessColumnSource("NINumber5")]
    public virtual string NINumber5 { get; set; }

    /// <summary>
    /// Same three-part pattern as the DOB columns: each part is nullable and stored without any
    /// cross-check.
    /// </summary>
    [AccessColumnSource("StartDateDay")]
    public virtual short? StartDateDay { get; set; }

    [AccessColumnSource("StartDateMonth")]
    public virtual short? StartDateMonth { get; set; }

    [AccessColumnSource("StartDateYear")]
    public virtual short? StartDateYear { get; set; }

    /// <summary>
    /// A leave date may be wholly null, partly set or fully set; the entity keeps whichever parts
    /// were supplied.
    /// </summary>
    [AccessColumnSource("LeaveDateDay")]
    public virtual short? LeaveDateDay { get; set; }

    [AccessColumnSource("LeaveDateMonth")]
    public virtual short? LeaveDateMonth { get; set; }

    [AccessColumnSource("LeaveDateYear")]
    public virtual short? LeaveDateYear { get; set; }

    /// <summary>
    /// NICat1 to NICat4 open a run of groups numbered 1 to 4; Clone and GetHashCode name every
    /// member explicitly, so adding a fifth slot to any group means editing both methods.
    /// </summary>
    [AccessColumnSource("NICat1")]
    public virtual string NICat1 { get; set; }

    [AccessColumnSource("NICat2")]
    public virtual string NICat2 { get; set; }

    [AccessColumnSource("NICat3")]
    public virtual string NICat3 { get; set; }

    [AccessColumnSource("NICat4")]
    public virtual string NICat4 { get; set; }

    /// <summary>
    /// These columns are nullable doubles, so a null column stays distinct from 0 and is copied and
    /// hashed as null.
    /// </summary>
    [AccessColumnSource("EmpEarnings1")]
    public virtual double? EmpEarnings1 { get; set; }

    [AccessColumnSource("EmpEarnings2")]
    public virtual double? EmpEarnings2 { get; set; }

    [AccessColumnSource("EmpEarnings3")]
    public virtual double? EmpEarnings3 { get; set; }

    [AccessColumnSource("EmpEarnings4")]
    public virtual double? EmpEarnings4 { get; set; }

    [AccessColumnSource("TotalContrib1")]
    public virtual double? TotalContrib1 { get; set; }

    [AccessColumnSource("TotalContrib2")]
    public virtual double? TotalContrib2 { get; set; }

    [AccessColumnSource("TotalContrib3")]
    public virtual double? TotalContrib3 { get; set; }

    [AccessColumnSource("TotalContrib4")]
    public virtual double? TotalContrib4 { get; set; }

    [AccessColumnSource("EmpContrib1")]
    public virtual double? EmpContrib1 { get; set; }

    [AccessColumnSource("EmpContrib2")]
    public virtual double? EmpContrib2 { get; set; }

    [AccessColumnSource("EmpContrib3")]
    public virtual double? EmpContrib3 { get; set; }

    [AccessColumnSource("EmpContrib4")]
    public virtual double? EmpContrib4 { get; set; }

    [AccessColumnSource("EmpEarnContractOut1")]
    public virtual double? EmpEarnContractOut1 { get; set; }

    [AccessColumnSource("EmpEarnContractOut2")]
    public virtual double? EmpEarnContractOut2 { get; set; }

    [AccessColumnSource("EmpEarnContractOut3")]
    public virtual double? EmpEarnContractOut3 { get; set; }

    [AccessColumnSource("EmpEarnContractOut4")]
    public virtual double? EmpEarnContractOut4 { get; set; }

    [AccessColumnSource("EmpContribContractOut1")]
    public virtual double? EmpContribContractOut1 { get; set; }

    [AccessColumnSource("EmpContribContractOut2")]
    public virtual double? EmpContribContractOut2 { get; set; }

    [AccessColumnSource("EmpContribContractOut3")]
    public virtual double? EmpContribContractOut3 { get; set; }

    [AccessColumnSource("EmpContribContractOut4")]
    public virtual double? EmpContribContractOut4 { get; set; }

    /// <summary>
    /// SCONRef1 to SCONRef4 follow the same four-slot numbering as the value groups above but hold
    /// strings.
    /// </summary>
    [AccessColumnSource("SCONRef1")]
    public virtual string SCONRef1 { get; set; }

    [AccessColumnSource("SCONRef2")]
    public virtual string SCONRef2 { get; set; }

    [AccessColumnSource("SCONRef3")]
    public virtual string SCONRef3 { get; set; }

    [AccessColumnSource("SCONRef4")]
    public virtual string SCONRef4 { get; set; }

    /// <summary>
    /// TaxRefund and Week53 are strings rather than booleans; their allowed values are not checked
    /// here.
    /// </summary>
    [AccessColumnSource("TaxRefund")]
    public virtual string TaxRefund { get; set; }

    [AccessColumnSource("Week53")]
    public virtual string Week53 { get; set; }

    /// <summary>
    /// YearStart and YearEnd are separate nullable shorts; nothing here requires YearStart to come
    /// before YearEnd.
    /// </summary>
    [AccessColumnSource("YearStart")]
    public virtual short? YearStart { get; set; }

    [AccessColumnSource("YearEnd")]
    public virtual short? YearEnd { get; set; }

    [AccessColumnSource("TaxCode")]
    public virtual string TaxCode { get; set; }

    /// <summary>
    /// The EmpEarnsTo groups each hold four nullable doubles, numbered like the other groups;
    /// nothing here relates one group's values to another's.
    /// </summary>
    [AccessColumnSource("EmpEarnsToLEL1")]
    public virtual double? EmpEarnsToLEL1 { get; set; }

    [AccessColumnSource("EmpEarnsToLEL2")]
    public virtual double? EmpEarnsToLEL2 { get; set; }

    [AccessColumnSource("EmpEarnsToLEL3")]
    public virtual double? EmpEarnsToLEL3 { get; set; }

    [AccessColumnSource("EmpEarnsToLEL4")]
    public virtual double? EmpEarnsToLEL4 { get; set; }

    [AccessColumnSource("EmpEarnsToET1")]
    public virtual double? EmpEarnsToET1 { get; set; }

    [AccessColumnSource("EmpEarnsToET2")]
    public virtual double? EmpEarnsToET2 { get; set; }

    [AccessColumnSource("EmpEarnsToET3")]
    public virtual double? EmpEarnsToET3 { get; set; }

    [AccessColumnSource("EmpEarnsToET4")]
    public virtual double? EmpEarnsToET4 { get; set; }

    [AccessColumnSource("EmpEarnsToUAP1")]
    public virtual double? EmpEarnsToUAP1 { get; set; }

    [AccessColumnSource("EmpEarnsToUAP2")]
    public virtual double? EmpEarnsToUAP2 { get; set; }

    [AccessColumnSource("EmpEarnsToUAP3")]
    public virtual double? EmpEarnsToUAP3 { get; set; }

    [AccessColumnSource("EmpEarnsToUAP4")]
    public virtual double? EmpEarnsToUAP4 { get; set; }

    [AccessColumnSource("EmpEarnsToUEL1")]
    public virtual double? EmpEarnsToUEL1 { get; set; }

    [AccessColumnSource("EmpEarnsToUEL2")]
    public virtual double? EmpEarnsToUEL2 { get; set; }

    [AccessColumnSource("EmpEarnsToUEL3")]
    public virtual double? EmpEarnsToUEL3 { get; set; }

    [AccessColumnSource("EmpEarnsToUEL4")]
    public virtual double? EmpEarnsToUEL4 { get; set; }

    /// <summary>
    /// The PaidTD columns are independent nullable doubles; only SPBPPaidTD, further down, gets a
    /// starting value.
    /// </summary>
    [AccessColumnSource("SLRPaidTD")]
    public virtual double? SLRPaidTD { get; set; }

    [AccessColumnSource("PGLRPaidTD")]
    public virtual double? PGLRPaidTD { get; set; }

    [AccessColumnSource("SMPPaidTD")]
    public virtual double? SMPPaidTD { get; set; }

    [AccessColumnSource("SAPPaidTD")]
    public virtual double? SAPPaidTD { get; set; }

    [AccessColumnSource("SPPPaidTD")]
    public virtual double? SPPPaidTD { get; set; }

    [AccessColumnSource("ShPPPaidTD")]
    public virtual double? ShPPPaidTD { get; set; }

    /// <summary>
    /// Another three-part date held as nullable shorts, with no check that the parts form a real
    /// date.
    /// </summary>
    [AccessColumnSource("LeavePrevEmploymentDateDay")]
    public virtual short? LeavePrevEmploymentDateDay { get; set; }

    [AccessColumnSource("LeavePrevEmploymentDateMonth")]
    public virtual short? LeavePrevEmploymentDateMonth { get; set; }

    [AccessColumnSource("LeavePrevEmploymentDateYear")]
    public virtual short? LeavePrevEmploymentDateYear { get; set; }

    /// <summary>
    /// The P45 week and month columns are strings, so any text the table holds is accepted as is.
    /// </summary>
    [AccessColumnSource("P45Wk1BasisX")]
    public virtual string P45Wk1BasisX { get; set; }

    [AccessColumnSource("P45LastTaxWeek")]
    public virtual string P45LastTaxWeek { get; set; }

    [AccessColumnSource("P45LastTaxMonth")]
    public virtual string P45LastTaxMonth { get; set; }

    /// <summary>
    /// The only nullable bool in the entity, so it can be true, false or unknown.
    /// </summary>
    [AccessColumnSource("P45StudentLoanContinue")]
    public virtual bool? P45StudentLoanContinue { get; set; }

    [AccessColumnSource("P45PrevEmploymentWk1BasisX")]
    public virtual string P45PrevEmploymentWk1BasisX { get; set; }

    [AccessColumnSource("SSPPaid")]
    public virtual double? SSPPaid { get; set; }

    [AccessColumnSource("TaxGrossTD")]
    public virtual double? TaxGrossTD { get; set; }

    [AccessColumnSource("TotalTaxTD")]
    public virtual double? TotalTaxTD { get; set; }

    [AccessColumnSource("P45Gross")]
    public virtual double? P45Gross { get; set; }

    [AccessColumnSource("P45Tax")]
    public virtual double? P45Tax { get; set; }

    [AccessColumnSource("Amount")]
    public virtual double? Amount { get; set; }

    /// <summary>
    /// Mapped like the other columns, but the constructor starts it at 0 instead of null.
    /// </summary>
    [AccessColumnSource("SPBPPaidTD")]
    public virtual double? SPBPPaidTD { get; set; }

    [AccessColumnSource("SNCPPaidTD")]
    public virtual double? SNCPPaidTD { get; set; }

    /// <summary>
    /// Defines the method that clones this instance of the entity.
    /// </summary>
    /// <returns></returns>
    public virtual object Clone()
    {

      // The object initializer runs the constructor first, so SPBPPaidTD is set to 0 and then
      // overwritten by this value, and a null here stays null in the copy. Strings are immutable
      // and the other values are value types, so the copy shares no mutable data. UID and the
      // parent are not copied: the new entity gets fresh identifiers from its field initializers,
      // so a clone has Reference 0 until a UID is assigned.
      return new P60DataEntity()
      {
        WorksNumber = this.WorksNumber,
        Surname = this.Surname,
        Forename1 = this.Forename1,
        Forename2 = this.Forename2,
        Initials = this.Initials,
        DOBDay = this.DOBDay,
        DOBMonth = this.DOBMonth,
        DOBYear = this.DOBYear,
        Gender = this.Gender,
        NINumber1 = this.NINumber1,
        NINumber2 = this.NINumber2,
        NINumber3 = this.NINumber3,
        NINumber4 = this.NINumber4,
        NINumber5 = this.NINumber5,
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
        EmpEarnsToLEL1 = this.EmpEarnsToLEL1,
        EmpEarnsToLEL2 = this.EmpEarnsToLEL2,
        EmpEarnsToLEL3 = this.EmpEarnsToLEL3,
        EmpEarnsToLEL4 = this.EmpEarnsToLEL4,
        EmpEarnsToET1 = this.EmpEarnsToET1,
        EmpEarnsToET2 = this.EmpEarnsToET2,
        EmpEarnsToET3 = this.EmpEarnsToET3,
        EmpEarnsToET4 = this.EmpEarnsToET4,
        EmpEarnsToUAP1 = this.EmpEarnsToUAP1,
        EmpEarnsToUAP2 = this.EmpEarnsToUAP2,
        EmpEarnsToUAP3 = this.EmpEarnsToUAP3,
        EmpEarnsToUAP4 = this.EmpEarnsToUAP4,
        EmpEarnsToUEL1 = this.EmpEarnsToUEL1,
        EmpEarnsToUEL2 = this.EmpEarnsToUEL2,
        EmpEarnsToUEL3 = this.EmpEarnsToUEL3,
        EmpEarnsToUEL4 = this.EmpEarnsToUEL4,
        SLRPaidTD = this.SLRPaidTD,
        PGLRPaidTD = this.PGLRPaidTD,
        SMPPaidTD = this.SMPPaidTD,
        SAPPaidTD = this.SAPPaidTD,
        SPPPaidTD = this.SPPPaidTD,
        ShPPPaidTD = this.ShPPPaidTD,
        LeavePrevEmploymentDateDay = this.LeavePrevEmploymentDateDay,
        LeavePrevEmploymentDateMonth = this.LeavePrevEmploymentDateMonth,
        LeavePrevEmploymentDateYear = this.LeavePrevEmploymentDateYear,
        P45Wk1BasisX = this.P45Wk1BasisX,
        P45LastTaxWeek = this.P45LastTaxWeek,
        P45LastTaxMonth = this.P45LastTaxMonth,
        P45StudentLoanContinue = this.P45StudentLoanContinue,
        P45PrevEmploymentWk1BasisX = this.P45PrevEmploymentWk1BasisX,
        SSPPaid = this.SSPPaid,
        TaxGrossTD = this.TaxGrossTD,
        TotalTaxTD = this.TotalTaxTD,
        P45Gross = this.P45Gross,
        P45Tax = this.P45Tax,
        Amount = this.Amount,
        SPBPPaidTD = this.SPBPPaidTD,
        SNCPPaidTD = this.SNCPPaidTD,
      };
    }

    /// <summary>
    /// Defines the method that calculates the hashcode of this instance.
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // The running value starts at 37 and Entity.Hash updates it once per data property; UID and
      // Parent are not included, so two entities with equal data but different Reference values
      // get the same hash.
      int hash = 37;
      Entity.Hash(ref hash, WorksNumber);
      Entity.Hash(ref hash, Surname);
      Entity.Hash(ref hash, Forename1);
      Entity.Hash(ref hash, Forename2);
      Entity.Hash(ref hash, Initials);
      // Nullable values are passed as they are, so how a null column affects the hash is decided
      // inside Entity.Hash.
      Entity.Hash(ref hash, DOBDay);
      Entity.Hash(ref hash, DOBMonth);
      Entity.Hash(ref hash, DOBYear);
      Entity.Hash(ref hash, Gender);
      Entity.Hash(ref hash, NINumber1);
      Entity.Hash(ref hash, NINumber2);
      Entity.Hash(ref hash, NINumber3);
      Entity.Hash(ref hash, NINumber4);
      Entity.Hash(ref hash, NINumber5);
      Entity.Hash(ref hash, StartDateDay);
      Entity.Hash(ref hash, StartDateMonth);
      Entity.Hash(ref hash, StartDateYear);
      Entity.Hash(ref hash, LeaveDateDay);
      Entity.Hash(ref hash, LeaveDateMonth);
      Entity.Hash(ref hash, LeaveDateYear);
      Entity.Hash(ref hash, NICat1);
      Entity.Hash(ref hash, NICat2);
      Entity.Hash(ref hash, NICat3);
      Entity.Hash(ref hash, NICat4);
      Entity.Hash(ref hash, EmpEarnings1);
      Entity.Hash(ref hash, EmpEarnings2);
      Entity.Hash(ref hash, EmpEarnings3);
      Entity.Hash(ref hash, EmpEarnings4);
      Entity.Hash(ref hash, TotalContrib1);
      Entity.Hash(ref hash, TotalContrib2);
      Entity.Hash(ref hash, TotalContrib3);
      Entity.Hash(ref hash, TotalContrib4);
      Entity.Hash(ref hash, EmpContrib1);
      Entity.Hash(ref hash, EmpContrib2);
      Entity.Hash(ref hash, EmpContrib3);
      Entity.Hash(ref hash, EmpContrib4);
      Entity.Hash(ref hash, EmpEarnContractOut1);
      Entity.Hash(ref hash, EmpEarnContractOut2);
      Entity.Hash(ref hash, EmpEarnContractOut3);
      Entity.Hash(ref hash, EmpEarnContractOut4);
      Entity.Hash(ref hash, EmpContribContractOut1);
      Entity.Hash(ref hash, EmpContribContractOut2);
      Entity.Hash(ref hash, EmpContribContractOut3);
      Entity.Hash(ref hash, EmpContribContractOut4);
      Entity.Hash(ref hash, SCONRef1);
      Entity.Hash(ref hash, SCONRef2);
      Entity.Hash(ref hash, SCONRef3);
      Entity.Hash(ref hash, SCONRef4);
      Entity.Hash(ref hash, TaxRefund);
      Entity.Hash(ref hash, Week53);
      Entity.Hash(ref hash, YearStart);
      Entity.Hash(ref hash, YearEnd);
      Entity.Hash(ref hash, TaxCode);
      Entity.Hash(ref hash, EmpEarnsToLEL1);
      Entity.Hash(ref hash, EmpEarnsToLEL2);
      Entity.Hash(ref hash, EmpEarnsToLEL3);
      Entity.Hash(ref hash, EmpEarnsToLEL4);
      Entity.Hash(ref hash, EmpEarnsToET1);
      Entity.Hash(ref hash, EmpEarnsToET2);
      Entity.Hash(ref hash, EmpEarnsToET3);
      Entity.Hash(ref hash, EmpEarnsToET4);
      Entity.Hash(ref hash, EmpEarnsToUAP1);
      Entity.Hash(ref hash, EmpEarnsToUAP2);
      Entity.Hash(ref hash, EmpEarnsToUAP3);
      Entity.Hash(ref hash, EmpEarnsToUAP4);
      Entity.Hash(ref hash, EmpEarnsToUEL1);
      Entity.Hash(ref hash, EmpEarnsToUEL2);
      Entity.Hash(ref hash, EmpEarnsToUEL3);
      Entity.Hash(ref hash, EmpEarnsToUEL4);
      // Every property here is settable, so changing one after the entity is placed in a
      // hash-based collection leaves it filed under its old hash.
      Entity.Hash(ref hash, SLRPaidTD);
      Entity.Hash(ref hash, PGLRPaidTD);
      Entity.Hash(ref hash, SMPPaidTD);
      Entity.Hash(ref hash, SAPPaidTD);
      Entity.Hash(ref hash, SPPPaidTD);
      Entity.Hash(ref hash, ShPPPaidTD);
      Entity.Hash(ref hash, LeavePrevEmploymentDateDay);
      Entity.Hash(ref hash, LeavePrevEmploymentDateMonth);
      Entity.Hash(ref hash, LeavePrevEmploymentDateYear);
      Entity.Hash(ref hash, P45Wk1BasisX);
      Entity.Hash(ref hash, P45LastTaxWeek);
      Entity.Hash(ref hash, P45LastTaxMonth);
      Entity.Hash(ref hash, P45StudentLoanContinue);
      Entity.Hash(ref hash, P45PrevEmploymentWk1BasisX);
      Entity.Hash(ref hash, SSPPaid);
      Entity.Hash(ref hash, TaxGrossTD);
      Entity.Hash(ref hash, TotalTaxTD);
      Entity.Hash(ref hash, P45Gross);
      Entity.Hash(ref hash, P45Tax);
      Entity.Hash(ref hash, Amount);
      Entity.Hash(ref hash, SPBPPaidTD);
      Entity.Hash(ref hash, SNCPPaidTD);

      // Returned as it stands, with no further mixing after the last property.
      return hash;
    }
    #endregion
  }

  /// <summary>
  /// This is an auto-generated entity identifier class that represents the identity of the P60 Data entity.
  /// </summary>
  public class P60DataIdentifier : IParentIdentifier
  {
    #region IEntity Members

    /// <summary>
    /// Defines the property that contains the type of this object. It allows polymorphism to be used
    /// when serializing and deserilaising the object.
    /// </summary>
    /// <value>
    /// The full name of the entity type.
    /// </value>
    public string ProjectionType
    {
      // Not set by Clone and not read by Equals or GetHashCode, so two identifiers that differ
      // only in ProjectionType still compare equal.
      get;
      set;
    }

    /// <summary>
    /// Defines the property that contains the concurrency token to assist with concurrency control
    /// when storing objects in a database.
    /// </summary>
    public int ConcurrencyToken
    {
      // Ignored by Equals and GetHashCode and reset to 0 by Clone, so a change in the token never
      // changes an identifier's identity.
      get;
      set;
    }
    #endregion

    /// <summary>
    /// Defines the property that contains a Reference used to identify a single instance of P60 Data in Access.
    /// </summary>
    [AccessColumnSource("Reference")]
    public Int32 Reference { get; set; }

    /// <summary>
    /// Defines the property that represents the auto number in an Access database - always return -1.
    /// </summary>
    public int AutoNumber { get { return -1; } set { return; } }

    /// <summary>
    /// Produces an identifier with the same Reference while ProjectionType and ConcurrencyToken
    /// fall back to null and 0; the copy still equals the source under Equals.
    /// </summary>
    public virtual object Clone()
    {

      return new P60DataIdentifier()
      {
        Reference = this.Reference
      };
    }

    /// <summary>
    /// Defines the method that calculates the hashcode of this instance.
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      int hash = 37;
      Entity.Hash(ref hash, this.Reference);

      return hash;

    }
    /// <summary>
    /// Returns 0 for null and otherwise the object's own GetHashCode.
    /// </summary>
    private int Hash(object obj)
    {
      if (obj == null) return 0;
      return obj.GetHashCode();
    }

    /// <summary>
    /// Equality rests on Reference alone: two identifiers with Reference 12 are equal even if their
    /// ConcurrencyToken values are 1 and 2.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      // The as cast yields null for any other type, so comparing with a different type returns
      // false instead of throwing, while an instance of a subclass still passes.
      P60DataIdentifier actual = obj as P60DataIdentifier;
      if (actual == null)
        return false;

      // Both sides are plain Int32 values, so this is a direct numeric comparison with no null
      // case to handle.
      if (this.Reference != actual.Reference) return false;

      return true;
    }
  }

  /// <summary>
  /// Declares only an empty constructor and no other members.
  /// </summary>
  public class PaymentHistoryEntityMetadata
  {
    public PaymentHistoryEntityMetadata()
    {
    }
  }
}
