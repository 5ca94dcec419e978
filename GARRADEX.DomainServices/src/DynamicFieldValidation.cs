/*
 * Holds validation rules for a dynamic field. Each rule records whether it is met and an error
 * text, and the subclasses add a required marker, a value range or a length range.
 */
namespace GARRADEX.DomainServices
{
  public interface IDynamicFieldValidation
  {
    bool IsSatisfied { get; set; }
    string Error { get; set; }
  }

  public abstract class DynamicFieldValidation : IDynamicFieldValidation
  {
    protected DynamicFieldValidation()
    {
      // A new rule counts as met until some code sets IsSatisfied to false.
      IsSatisfied = true;
    }

    public bool IsSatisfied { get; set; }
    public string Error { get; set; }
  }

  public class DynamicFieldValidationRequired : DynamicFieldValidation
  {

  }

  public class DynamicFieldValidationRange : DynamicFieldValidation
  {
    public object MinValue { get; set; }
    public object MaxValue { get; set; }
  }

  public class DynamicFieldValidationLength : DynamicFieldValidation
  {
    public int? MinLength { get; set; }
    public int? MaxLength { get; set; }
  }
}
