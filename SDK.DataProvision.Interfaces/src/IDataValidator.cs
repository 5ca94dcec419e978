namespace SDK.DataProvision.Interfaces
{
    /// <summary>
    /// Any data validator, whatever its file data type; a provider registers validators through
    /// this.
    /// </summary>
    public interface IDataValidator
    {
    }

    // This interface is common to all DataValidator (and DataCleanser) classes and is provided for the purpose of distinguishing the validation (and cleansing) classes from any other classes that might use the IFieldValidator
    public interface IDataValidator<in T> : IDataValidator where T: IFileData
    {
        /// <summary>
        /// Both methods return a collection that has only the findings of that call.
        /// </summary>
        IValidationResults Cleanse(T data);
        IValidationResults Validate(T data);
    }
}
