/*
 * Holds the identity side of the loans view entity mapped to view_paysliploans: a loans identifier
 * as its UID and a company identifier as its parent, both created along with the entity. The
 * constructor sets the count and all ten totals to zero before calling the Construct hook.
 * Validate reports a missing UID, then passes on whatever the shared entity validator yields.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using System;

namespace SDK.DomainServices
{
  [AccessTableSource("view_paysliploans")] 
  [MetadataType(typeof(ViewPayslipLoansEntityMetadata))]
  public partial class ViewPayslipLoansEntity
  {
    private ViewPayslipLoansIdentifier uid = new ViewPayslipLoansIdentifier();
    private CompanyIdentifier parent = new CompanyIdentifier();
    public virtual IIdentifier UID
    {
      get
      {
        return this.uid;
      }
      set
      {
        // The cast lets null through but throws InvalidCastException for any other IIdentifier
        // type.
        this.uid = (ViewPayslipLoansIdentifier)value;
      }
    }
    public virtual SDK.CrossCutting.IParentIdentifier Parent
    {
      get
      {
        return this.parent;
      }
      set
      {
        if (this.uid == null)
        {
          this.uid = new ViewPayslipLoansIdentifier();
        }
      }
    }
    public virtual bool HasParent { get { return true; } }

    public virtual Type IdentityType { get { return typeof(ViewPayslipLoansIdentifier); } }

    public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
    
    /// <summary>
    /// As an iterator, nothing here runs until the result is enumerated.
    /// </summary>
    public virtual System.Collections.Generic.IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      if(this.UID == null) { yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent); }

      foreach (var result in EntityValidator.Validate<ViewPayslipLoansEntity>(this, validationContext))
      {
        yield return result;
      }
    }

    /// <summary>
    /// Numeric columns start at zero rather than null, while HistoryRef and the Desc strings stay
    /// null.
    /// </summary>
    public ViewPayslipLoansEntity()
    {
      this.NumItems = ((short)(0));
      this.Total1 = ((double)(0));
      this.Total2 = ((double)(0));
      this.Total3 = ((double)(0));
      this.Total4 = ((double)(0));
      this.Total5 = ((double)(0));
      this.Total6 = ((double)(0));
      this.Total7 = ((double)(0));
      this.Total8 = ((double)(0));
      this.Total9 = ((double)(0));
      this.Total10 = ((double)(0));
      this.Construct();
    }
    /// <summary>
    /// When no other part of the class implements Construct, the call in the constructor does
    /// nothing.
    /// </summary>
    partial void Construct();
  }

  public class ViewPayslipLoansEntityMetadata
  {
  }
}
