/*
 * Describes one dynamic field: its name, display flags and validation rules.
 */
using System.Collections.Generic;

namespace GARRADEX.DomainServices
{
  public class FieldMetadata
  {
    public FieldMetadata()
    {
      Validation = new List<IDynamicFieldValidation>();
    }

    public string Name { get; set; }
    public bool Mandatory
    {
      // True only when the list holds a rule whose type is exactly DynamicFieldValidationRequired;
      // a subclass of it would not count.
      get { return Validation.Exists(fv => fv.GetType() == typeof(DynamicFieldValidationRequired)); }
    }
    public bool Readonly { get; set; }
    public bool NotApplicable { get; set; }
    public List<IDynamicFieldValidation> Validation { get; set; }
  }
}
