/*
 * Specialises AsyncProperty for data service calls that return DataServiceResult, in a no-argument
 * form and a TA-argument form, each passing its operation and optional callback straight to the
 * base constructor.
 */
using Common.UI.Helpers;
using Common.Services;
using System;

namespace Common.UI.Helpers
{
    /// <summary>
    /// Uses object as the argument type, so only the no-argument Start is meaningful.
    /// </summary>
    public class DataServiceAsyncProperty<TR> : AsyncProperty<object, DataServiceResult<TR>>
    {
        /// <summary>
        /// Uses the protected no-argument base constructor, so DoOperation calls the operation
        /// directly and ignores any argument.
        /// </summary>
        public DataServiceAsyncProperty(Func<DataServiceResult<TR>> operation,
            Action<CallbackArgs<DataServiceResult<TR>>> callback = null)
            : base(operation, callback)
        {
        }
    }

    public class DataServiceAsyncProperty<TA, TR> : AsyncProperty<TA, DataServiceResult<TR>>
    {
        /// <summary>
        /// Start calls must use TA as their generic argument, since calls with any other type are
        /// dropped.
        /// </summary>
        public DataServiceAsyncProperty(Func<TA, DataServiceResult<TR>> operation,
            Action<CallbackArgs<DataServiceResult<TR>>> callback = null)
            : base(operation, callback)
        {
        }
    }
}
