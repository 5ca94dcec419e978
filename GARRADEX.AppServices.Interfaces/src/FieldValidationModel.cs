/*
 * Defines validation rule objects that carry an outcome, as IsSatisfied and Error, plus rule
 * parameters. The classes hold no checking logic, so the outcome is whatever a caller sets.
 */
namespace GARRADEX.AppServices.Interfaces
{
    public interface IFieldValidation
    {
        bool IsSatisfied { get; set; }
        string Error { get; set; }
    }

    public abstract class FieldValidation : IFieldValidation
    {
        /// <summary>
        /// A new rule reads as satisfied with a null Error until a caller sets IsSatisfied to
        /// false.
        /// </summary>
        protected FieldValidation()
        {
            this.IsSatisfied = true;
        }

        public bool IsSatisfied { get; set; }

        public string Error { get; set; }
    }

    public class FieldValidationRequired : FieldValidation
    {
        public FieldValidationRequired ()
        {
        }
    }

    public class FieldValidationRange : FieldValidation
    {
        /// <summary>
        /// Object-typed bounds can hold any value type, and nothing here compares them or checks
        /// that MinValue is below MaxValue.
        /// </summary>
        public object MinValue { get; set; }
        public object MaxValue { get; set; }

        public FieldValidationRange ()
        {

        }
    }

    public class FieldValidationLength : FieldValidation
    {
        public int? MinLength { get; set; }
        public int? MaxLength { get; set; }

        public FieldValidationLength()
        {

        }
    }

}
