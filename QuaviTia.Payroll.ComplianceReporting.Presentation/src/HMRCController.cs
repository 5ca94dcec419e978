/*
 * Exposes HMRC mailbox operations as thin synchronous wrappers over mediator requests. Each method
 * opens a unit of work and uses AutoMapper to convert HmrcMailItemDto lists to domain HmrcMailItem
 * lists where needed. It then sends one request and blocks on the result. The handler's Succeeded
 * flag and Messages are copied into an IResult. The unit of work is disposed once the result has
 * been built.
 */
using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.ComplianceReporting.Application;

namespace QuaviTia.Payroll.ComplianceReporting.Presentation
{
    public interface IHMRCController : IBaseController
    {
        IResult<List<HmrcMailItemDto>> CheckMailBox();
        IResult<int> ApplyMailBox(List<HmrcMailItemDto> filteredMailItems);
        IResult<string> LoadMailBody(List<HmrcMailItemDto> mailList);
    }
    public class HMRCController : IHMRCController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public HMRCController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
        {
            _unitOfWorkProvider = unitOfWorkProvider;
            _mapper = mapper;
        }

        /// <summary>
        /// Sends a CheckMailboxRequest and maps the returned domain items back to DTOs for the
        /// caller.
        /// </summary>
        public IResult<List<HmrcMailItemDto>> CheckMailBox()
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var request = new CheckMailboxRequest();
                // Reading .Result blocks the calling thread until the handler finishes, and any
                // handler exception surfaces wrapped in an AggregateException.
                var response = unitOfWork.Mediator.Send(request).Result;
                var result = new Result<List<HmrcMailItemDto>>
                {
                    Data = _mapper.Map<List<HmrcMailItemDto>>(response.Data),
                    Succeeded = response.Succeeded, 
                    Messages = response.Messages
                };
                return result;
            }
        }

        /// <summary>
        /// Converts the DTO list to domain items and asks the handler to load their bodies.
        /// </summary>
        public IResult<string> LoadMailBody(List<HmrcMailItemDto> mailList)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var mailItems = _mapper.Map<List<HmrcMailItem>>(mailList);
                var request = new LoadMailbodyRequest {MailList = mailItems};
                var response = unitOfWork.Mediator.Send(request).Result;
                // Data is never assigned here, so callers get only the success flag and messages,
                // and Data keeps its default value.
                var result = new Result<string>
                {
                    Succeeded = response.Succeeded, 
                    Messages = response.Messages
                };
                return result;
            }
        }

        /// <summary>
        /// Converts the caller's filtered DTOs to domain items and applies them. Data carries the
        /// handler's AppliedMailCount, for example 3 when three items were applied.
        /// </summary>
        public IResult<int> ApplyMailBox(List<HmrcMailItemDto> filteredMailItems)
        {
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var mappedMailItems = _mapper.Map<List<HmrcMailItem>>(filteredMailItems);
                var request = new ApplyMailboxRequest { FilteredMailItems = mappedMailItems };
                var response = unitOfWork.Mediator.Send(request).Result;
                var result = new Result<int>
                {
                    Data = response.AppliedMailCount,
                    Succeeded = response.Succeeded,
                    Messages = response.Messages
                };
                return result;
            }

        }
    }
}
