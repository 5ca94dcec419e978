/*
 * Serves as the key of a progress record, in which three DateTime values, each tied to a column
 * through its attribute, decide identity. Equals and GetHashCode both use exactly those three
 * dates, so equal identifiers hash alike. Clone copies only the dates, leaving ProjectionType and
 * ConcurrencyToken at their defaults.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices {
  public class TYEProgressIdentifier: IParentIdentifier{

    public string ProjectionType {
      get;
      set;
    }

    public int ConcurrencyToken {
      get;
      set;
    }
    [AccessColumnSource("PreviousTaxYearRun")]
    public DateTime PreviousTaxYearRun { get; set; }
    [AccessColumnSource("CurrentTaxYearRun")]
    public DateTime CurrentTaxYearRun { get; set; }
    [AccessColumnSource("CurrentReportingDate")]
    public DateTime CurrentReportingDate { get; set; }
    /// <summary>
    /// Always reads -1 and ignores any value assigned.
    /// </summary>
    public int AutoNumber {
      get { return -1; }
      set {
      }
    }

    public virtual object Clone() {
      return new TYEProgressIdentifier() {
        PreviousTaxYearRun = PreviousTaxYearRun,
        CurrentTaxYearRun = CurrentTaxYearRun,
        CurrentReportingDate = CurrentReportingDate
      };
    }

    public override int GetHashCode() {
      int hash = 37;
      Entity.Hash(ref hash, PreviousTaxYearRun);
      Entity.Hash(ref hash, CurrentTaxYearRun);
      Entity.Hash(ref hash, CurrentReportingDate);
      return hash;
    }

    private int Hash(Object obj) {
      if (obj == null) {
        return 0;
      }

      return obj.GetHashCode();
    }

    /// <summary>
    /// Compares the three dates in turn and returns false at the first mismatch; null or an object
    /// that is not a TYEProgressIdentifier gives false, and ProjectionType and ConcurrencyToken
    /// play no part.
    /// </summary>
    public override bool Equals(object obj) {
      if (obj == null)
        return false;

      TYEProgressIdentifier identifier = obj as TYEProgressIdentifier;
      if (identifier == null) {
        return false;
      }

      if (this.PreviousTaxYearRun != identifier.PreviousTaxYearRun) {
        return false;
      }

      if (this.CurrentTaxYearRun != identifier.CurrentTaxYearRun) {
        return false;
      }

      if (this.CurrentReportingDate != identifier.CurrentReportingDate) {
        return false;
      }

      return true;
    }
  }
}
