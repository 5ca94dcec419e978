/*
 * Serves submission settings to the presentation layer by sending mediator requests inside a unit
 * of work and blocking on the result. Get maps the domain SubmissionSettings to
 * SubmissionSettingsDto through AutoMapper. AreSubmissionsSettingsValid passes the handler's
 * validity flag straight through. Both methods copy the handler's Succeeded flag and Messages
 * unchanged.
 */
using AutoMapper;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.ComplianceReporting.Application;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.ComplianceReporting.Presentation
{
    public interface ISubmissionSettingsController : IBaseController
    {
        IResult<SubmissionSettingsDto> Get();
        IResult<bool> AreSubmissionsSettingsValid();
    }

    public class SubmissionSettingsController : ISubmissionSettingsController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public SubmissionSettingsController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }

        public IResult<SubmissionSettingsDto> Get()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new GetSubmissionSettingsRequest();
                // .Result waits synchronously, so any handler exception is raised here wrapped in
                // an AggregateException.
                var response = unitOfWork.Mediator.Send(request).Result;
                var result = new Result<SubmissionSettingsDto>
                {
                    Succeeded = response.Succeeded, 
                    Messages = response.Messages
                };

                // Mapping runs only when the handler succeeded and returned settings. A failure,
                // or a success with null Settings, leaves Data null while Succeeded still reflects
                // the response.
                if (response.Succeeded && response.Settings != null)
                {
                    result.Data = _mapper.Map<SubmissionSettingsDto>(response.Settings);
                }

                return result;
            }
        }

        public IResult<bool> AreSubmissionsSettingsValid()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new AreSubmissionsSettingsValidRequest();
                var response = unitOfWork.Mediator.Send(request).Result;
                var result = new Result<bool>
                {
                    Succeeded = response.Succeeded, 
                    Messages = response.Messages,
                    Data = response.AreValid
                };
                return result;
            }
        }
    }
}
