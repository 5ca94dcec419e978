/*
 * Bridges the data consent DTO to application requests. Each call starts a unit of work, sends a
 * request through its mediator and maps the result with AutoMapper. The unit of work is disposed
 * when the method returns.
 */
#region

using System.Threading.Tasks;
using AutoMapper;
using QuaviTia.Payroll.Application.DataConsent;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.DataConsent;
using QuaviTia.Payroll.Management.API.Dto;
using QuaviTia.Payroll.Management.API.Interfaces.Controllers;

#endregion

namespace QuaviTia.Payroll.Management.API.Controllers;

public class DataConsentController : IDataConsentController
{
    private readonly IMapper _mapper;
    private readonly IUnitOfWorkProvider _unitOfWorkProvider;

    public DataConsentController(IUnitOfWorkProvider unitOfWorkProvider, IMapper mapper)
    {
        _unitOfWorkProvider = unitOfWorkProvider;
        _mapper = mapper;
    }

    public async Task<IResult<DataConsentDto>> GetConsentAsync()
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        var request = new GetConsentRequest();
        var response = await unitOfWork.Mediator.Send(request);
        // Only the DataConsent part of the response is mapped, using the two consent maps
        // registered in PayrollManagementApi.CreateMapper.
        return _mapper.Map<DataConsentDto>(response.DataConsent).ToResult();
    }

    public async Task<IResult> AmendConsentAsync(DataConsentDto dataConsentDto)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        var request = new AmendConsentRequest(_mapper.Map<DataConsentSettings>(dataConsentDto));
        var response = await unitOfWork.Mediator.Send(request);

        // No consent data comes back here, only the success flag and messages of the amend
        // response.
        return new Result
        {
            Succeeded = response.Succeeded,
            Messages = response.Messages
        };
    }
}
