/*
 * Minimal IResult whose Validation starts as an empty StubValidationCollection, so it reports
 * success until something is added. The static constructor builds one shared Instance.
 */
using System.Diagnostics.CodeAnalysis;
using SDK.API.Interfaces;

namespace GDPR.UI.DesignTime
{
    /// <summary>
    /// Design Time implementation of the IResult interface
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DesignTimeResult : IResult
    {
        public static readonly DesignTimeResult Instance;
        public IValidationCollection _validation = new StubValidationCollection();

        static DesignTimeResult()
        {
          Instance = new DesignTimeResult();
        }

        public IValidationCollection Validation { get { return _validation; } set { _validation = value; }}
    }
}
