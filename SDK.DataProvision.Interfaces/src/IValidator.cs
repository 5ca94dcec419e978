namespace SDK.DataProvision.Interfaces
{
    // This interface is common to all validator classes and is provided for the purpose of distinguishing the validation classes from any other classes that might use the IFieldValidator
    public interface IValidator
    {
        IValidationResults Results { get; set; }
        string Location { get; set; }
        void AddError(string code, string description);
    }
}
