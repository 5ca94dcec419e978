/*
 * Pairs a validation collection with data, taken either from an IResult<T> or given separately;
 * Succeeded is read from the validation collection.
 */
using SDK.API.Interfaces;

namespace Common.UI.Helpers
{
   public class DataServiceResult<T>
    {
       public DataServiceResult(IResult<T> result)
            : this(((IResult) result).Validation, result.Data)
        {
        }

       public DataServiceResult(IValidationCollection validationInfo, T data)
        {
            Validation = validationInfo;
            Data = data;
        }

        public IValidationCollection Validation { get; private set; }

        public T Data { get; private set; }

        /// <summary>
        /// Validation is read on every call, so a null validation collection makes this throw
        /// NullReferenceException.
        /// </summary>
        public bool Succeeded { get { return Validation.Succeeded; } } 
    }
}
