/*
 * Contract used by EssEmploymentServiceOperations to expand one employment's services DTO into a
 * list of requests, each posted separately.
 */
using System.Collections.Generic;
using ESSClient.Model;
using EssEmploymentServiceDto = QuaviTia.Services.WebServices.Interfaces.Dto.EssEmploymentServiceDto;

namespace QuaviTia.Services.WebServices
{
    public interface IEmploymentServiceRequestCreator
    {
        List<AddEmploymentServiceRequest> GetCreateEmploymentsServiceRequests(EssEmploymentServiceDto services);
    }
}
