/*
 * Records validation warnings and errors in one shared results collection and stamps each with the
 * current Location. Setting Results passes the same collection to the field validator and field
 * cleanser, so all three report to one place. Results must be set before any Add call.
 */
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
	public abstract class ProviderValidator : IValidator
	{
		public abstract string Prefix { get; } 

		#region constructor/destructor

		protected ProviderValidator() : this(new FieldValidator(), new FieldCleanser()) { }

		protected ProviderValidator(IFieldValidator fieldValidator, IFieldCleanser fieldCleanser)
		{
			Field = fieldValidator;
            FieldCleanser = fieldCleanser;
        }
        #endregion constructor/destructor

        #region IValidator
        private IValidationResults _results;
        public IValidationResults Results
		{
			get { return _results; }
			set
			{
				_results = value;
				// Field and FieldCleanser must be non-null here, or assigning Results throws.
				Field.Results = value;
                FieldCleanser.Results = value;
            }
		} 
		public string Location { get; set; }

		public void AddWarning(string code, string description)
		{
			// Location is read when the entry is added, so set it beforehand.
			Results.Add(new ValidationResultWarning(code, description, Location));
		}
		public void AddError(string code, string description)
		{
			Results.Add(new ValidationResultError(code, description, Location));
		}
		#endregion IValidator

		protected IFieldValidator Field { get; private set; }
		protected IFieldCleanser FieldCleanser { get; private set; }
		protected void AddWarning(int code, string description)
		{
			AddWarning(CodeString(code), description);
		}
		protected void AddError(int code, string description)
		{
			AddError(CodeString(code), description);
		}
		protected string CodeString(int code)
		{
			// With Prefix "PV" and code 12, this gives "PV12".
			return Prefix + code.ToString();
		}
	}
}
