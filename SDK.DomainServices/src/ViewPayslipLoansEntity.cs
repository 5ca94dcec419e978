/*
 * Maps the loans view's columns onto properties: an item count, a history reference and ten
 * description-and-total pairs, each tied to its column by AccessColumnSource. Clone copies every
 * one of these properties into a new entity. GetHashCode folds the same properties into one hash
 * in a fixed order. Neither touches the uid or parent fields, which live in the other part of the
 * class.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Linq.Expressions;
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
  public partial class ViewPayslipLoansEntity : IDomainEntity, IBaseDomainEntity, IEntity, ICloneable
  {
    /// <summary>
    /// Nullable, so a row without a value can hold null even though the constructor starts the
    /// count at zero.
    /// </summary>
    [AccessColumnSource("NumItems")]
    public virtual short? NumItems { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("HistoryRef")]
    public virtual string HistoryRef { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Desc1")]
    public virtual string Desc1 { get; set; }
    [AccessColumnSource("Total1")]
    public virtual double? Total1 { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Desc2")]
    public virtual string Desc2 { get; set; }
    [AccessColumnSource("Total2")]
    public virtual double? Total2 { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Desc3")]
    public virtual string Desc3 { get; set; }
    [AccessColumnSource("Total3")]
    public virtual double? Total3 { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Desc4")]
    public virtual string Desc4 { get; set; }
    [AccessColumnSource("Total4")]
    public virtual double? Total4 { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Desc5")]
    public virtual string Desc5 { get; set; }
    [AccessColumnSource("Total5")]
    public virtual double? Total5 { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Desc6")]
    public virtual string Desc6 { get; set; }
    [AccessColumnSource("Total6")]
    public virtual double? Total6 { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Desc7")]
    public virtual string Desc7 { get; set; }
    [AccessColumnSource("Total7")]
    public virtual double? Total7 { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Desc8")]
    public virtual string Desc8 { get; set; }
    [AccessColumnSource("Total8")]
    public virtual double? Total8 { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Desc9")]
    public virtual string Desc9 { get; set; }
    [AccessColumnSource("Total9")]
    public virtual double? Total9 { get; set; }
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Desc10")]
    public virtual string Desc10 { get; set; }
    [AccessColumnSource("Total10")]
    public virtual double? Total10 { get; set; }
    
    /// <summary>
    /// The copy gets fresh uid and parent identifiers from its own constructor rather than this
    /// entity's.
    /// </summary>
    public virtual object Clone()
    {
      // The initializer runs after the constructor, so its zero totals are overwritten: a null
      // Total3 here gives a null Total3 in the copy, not 0.
      var clone = new ViewPayslipLoansEntity
      {
		NumItems = this.NumItems, 
		HistoryRef = this.HistoryRef, 
		Desc1 = this.Desc1, 
		Total1 = this.Total1, 
		Desc2 = this.Desc2, 
		Total2 = this.Total2, 
		Desc3 = this.Desc3, 
		Total3 = this.Total3, 
		Desc4 = this.Desc4, 
		Total4 = this.Total4, 
		Desc5 = this.Desc5, 
		Total5 = this.Total5, 
		Desc6 = this.Desc6, 
		Total6 = this.Total6, 
		Desc7 = this.Desc7, 
		Total7 = this.Total7, 
		Desc8 = this.Desc8, 
		Total8 = this.Total8, 
		Desc9 = this.Desc9, 
		Total9 = this.Total9, 
		Desc10 = this.Desc10, 
		Total10 = this.Total10, 
      };
      return clone;
    }
    /// <summary>
    /// The hash depends on property order as well as values, so reordering these calls changes
    /// every hash. It covers all mapped columns but not the identifiers.
    /// </summary>
    public override int GetHashCode()
    {
      // unchecked lets the running hash wrap on overflow instead of throwing, even in a build with
      // overflow checking on.
      unchecked
      {
        int hash = 37;
        Entity.Hash(ref hash, NumItems);
        Entity.Hash(ref hash, HistoryRef);
        Entity.Hash(ref hash, Desc1);
        Entity.Hash(ref hash, Total1);
        Entity.Hash(ref hash, Desc2);
        Entity.Hash(ref hash, Total2);
        Entity.Hash(ref hash, Desc3);
        Entity.Hash(ref hash, Total3);
        Entity.Hash(ref hash, Desc4);
        Entity.Hash(ref hash, Total4);
        Entity.Hash(ref hash, Desc5);
        Entity.Hash(ref hash, Total5);
        Entity.Hash(ref hash, Desc6);
        Entity.Hash(ref hash, Total6);
        Entity.Hash(ref hash, Desc7);
        Entity.Hash(ref hash, Total7);
        Entity.Hash(ref hash, Desc8);
        Entity.Hash(ref hash, Total8);
        Entity.Hash(ref hash, Desc9);
        Entity.Hash(ref hash, Total9);
        Entity.Hash(ref hash, Desc10);
        Entity.Hash(ref hash, Total10);
        return hash;
      }
    }
  }
}
