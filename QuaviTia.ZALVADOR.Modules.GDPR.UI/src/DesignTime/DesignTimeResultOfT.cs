/*
 * Generic design-time IResult with an empty validation collection. Its Data is held in a static
 * field, so it is shared by every DesignTimeResult<T> of the same T.
 */
using System.Diagnostics.CodeAnalysis;
using SDK.API.Interfaces;

namespace GDPR.UI.DesignTime
{
    /// <summary>
    /// Design Time implementation of the IResult interface
    /// </summary>
    /// <typeparam name="T">operation result type</typeparam>
    [ExcludeFromCodeCoverage]
    public class DesignTimeResult<T> : IResult<T>
    {
        public static readonly DesignTimeResult Instance;
        public static T DataInstance;
        public IValidationCollection _validation = new StubValidationCollection();

        /// <summary>
        /// Instance is a non-generic DesignTimeResult, and DataInstance starts at default(T).
        /// </summary>
        static DesignTimeResult()
        {
          Instance = new DesignTimeResult();
          DataInstance = default(T);
        }

        public IValidationCollection Validation { get { return _validation; } set { _validation = value; } }
        /// <summary>
        /// Setting Data on any instance changes what all instances of the same T return.
        /// </summary>
        public T Data { get { return DataInstance; } set { DataInstance = value; } }
    }
}
