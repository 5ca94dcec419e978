/*
 * Submits a Full Payment Submission for a given process date through the mediator. It turns the
 * handler's response into an IResult wrapping an HmrcRtiResultDto. The unit of work is opened for
 * the duration of the send and disposed once the result has been built.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.ComplianceReporting.Application;
using System;

namespace QuaviTia.Payroll.ComplianceReporting.Presentation
{
    public interface IHmrcRtiController : IBaseController
    {
        IResult<HmrcRtiResultDto> SubmitFps(DateTime processDate);
    }

    public class HmrcRtiController : IHmrcRtiController
    {
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public HmrcRtiController(IUnitOfWorkProvider unitOfWorkProvider)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
        }

        public IResult<HmrcRtiResultDto> SubmitFps(DateTime processDate)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var result = new Result<HmrcRtiResultDto>();
                var request = new SubmitFpsRequest {ProcessDate = processDate};
                // Blocks synchronously on the mediator send, and any handler exception arrives
                // wrapped in an AggregateException.
                var response = unitOfWork.Mediator.Send(request).Result;

                // Both branches build the same HmrcRtiResultDto, so Data is always populated and
                // Data.Success mirrors response.Succeeded. The branches differ only in the
                // Succeeded value and in whether Messages is copied.
                if (response.Succeeded)
                {
                    result.Data = new HmrcRtiResultDto
                    {
                        Success = response.Succeeded,
                        ResultText = response.ResultText,
                        Disconnected = response.Disconnected
                    };
                    result.Succeeded = true;
                }
                else
                {
                    result.Data = new HmrcRtiResultDto
                    {
                        Success = response.Succeeded,
                        ResultText = response.ResultText,
                        Disconnected = response.Disconnected
                    };
                    result.Succeeded = false;
                    // Messages are copied only on failure, so a successful submission returns
                    // Messages at its default value even if the handler produced some.
                    result.Messages = response.Messages;
                }

                return result;
            }
        }
    }
}
