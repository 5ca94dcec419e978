/*
 * Request carrying the path of the file that DeleteFileHandler deletes.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class DeleteFileRequest : IRequest<DeleteFileResponse>
    {
        public string PathToFile { get; set; }
    }
}
