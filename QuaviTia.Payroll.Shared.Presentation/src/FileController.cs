using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public class FileController : IFileController, IBaseController
    {
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;
        private readonly ISessionSettings _sessionSettings;

        public FileController(IUnitOfWorkProvider unitOfWorkProvider, ISessionSettings sessionSettings)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _sessionSettings = sessionSettings;
        }

        /// <inheritdoc />
        public async Task<IResult> DeleteImportCache()
        {
            // The path comes from the session settings at call time, so it follows any later
            // change to ImportCacheLocation.
            return await DeleteFileAsync(_sessionSettings.ImportCacheLocation);
        }

        /// <summary>
        /// Deletes the file found at the supplied file path
        /// </summary>
        /// <param name="pathToFile">
        /// The path to the file to be deleted
        /// </param>
        /// <returns>
        /// <see cref="Result.Succeeded"/> = <see langword="true"/> when the file has been deleted without issue,
        /// <see langword="false"/> where an exception has been recorded and the message is set to the returned <see cref="Result.Messages"/>. 
        /// </returns>
        private async Task<IResult> DeleteFileAsync(string pathToFile)
        {
            using var unitOfWork = _unitOfWorkProvider.Start();

            var request = new DeleteFileRequest
            {
                PathToFile = pathToFile
            };

            // Exceptions from the request are turned into a failed result, so callers get
            // Succeeded false instead of a thrown exception.
            try
            {
                var response = await unitOfWork.Mediator.Send(request, System.Threading.CancellationToken.None);

                var result = new Result
                {
                    Messages =  response.Messages,
                    Succeeded = response.Succeeded
                };

                return result;
            }
            catch (System.Exception e)
            {
                var errorResult = new Result
                {
                    Messages = new List<string>{ e.InnerException?.Message ?? e.Message }, 
                    Succeeded = false
                };

                return errorResult;
            }
        }
    }
}
