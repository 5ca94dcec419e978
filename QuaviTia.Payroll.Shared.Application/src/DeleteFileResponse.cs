/*
 * Result of DeleteFileHandler, carrying only the base success flag and messages.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.Shared.Application
{
    public class DeleteFileResponse : BaseResponse
    {
    }
}
