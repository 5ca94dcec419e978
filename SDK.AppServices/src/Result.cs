using System.Collections.Generic;
using System.Collections.ObjectModel;
using SDK.API.Interfaces;

namespace SDK.AppServices
{
    /// <summary>
    /// What an app service operation returns: its validation messages, so callers check
    /// Validation rather than catching exceptions.
    /// </summary>
    public class Result : IResult
    {
        public IValidationCollection Validation { get; set; }

        public Result()
        {
            // Starts with an empty validation collection, so Add can be called at once.
            Validation = new CommandResults();
        }
    }

    /// <summary>
    /// A result that also carries the operation's data.
    /// </summary>
    public class Result<T> : Result, IResult<T>
    {
        public T Data { get; set; }
    }

    /// <summary>
    /// A result whose data is a collection, which starts empty so that items can be added to it.
    /// </summary>
    public class CollectionResult<T> : Result<ICollection<T>>
    {
        public CollectionResult()
        {
            Data = new Collection<T>();
        }
    }
}
