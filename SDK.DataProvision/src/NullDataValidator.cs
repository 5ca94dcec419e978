using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    /// <summary>
    /// Sometimes the API just doesn't have anything to validate and we need a meaningful return. Just return
    /// bespoke validation results with no errors.
    /// </summary>
    /// <typeparam name="T">The type that this object can validate</typeparam>
    public class NullDataValidator<T> : IDataValidator<T>
        where T: IFileData
    {
        /// <summary>
        /// Cleanse nothing
        /// </summary>
        /// <param name="data">The data to pretend to cleanse</param>
        public IValidationResults Cleanse(T data)
        {
            // Returns a fresh, empty result on each call, so one caller's additions never reach
            // another.
            return new ValidationResults();
        }

        /// <summary>
        /// Validate nothing
        /// </summary>
        /// <param name="data">The data to pretend to validate</param>
        public IValidationResults Validate(T data)
        {
            // Reports no errors whatever the data, including null.
            return new ValidationResults();
        }
    }
}
