/*
 * Read-only pairing of an uploaded employee with its IResult<bool> outcome.
 */
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public interface IUploadResult
    {
        IUploadEmployee Employee { get; }
        IResult<bool> Result { get; }
    }
}
