/*
 * Settable implementation of IUploadResult, pairing an uploaded employee with its IResult<bool>
 * outcome.
 */
using QuaviTia.Payroll.Common;


namespace QuaviTia.Payroll.Shared.Presentation
{
    public class UploadResultDto : IUploadResult
    {
        public IUploadEmployee Employee { get; set; }

        public IResult<bool> Result { get; set; }
    }
}
