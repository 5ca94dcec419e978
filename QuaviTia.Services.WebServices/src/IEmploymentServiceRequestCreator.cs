/*
 * Declares conversion of an Ess employment service DTO into ESSClient add-service requests.
 */
using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Services.WebServices.Helpers;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using ESSClient.Model;

namespace QuaviTia.Services.WebServices
{
    public interface IEmploymentServiceRequestCreator
    {
        /// <summary>
        /// Returns a list, so one DTO can yield several requests.
        /// </summary>
        List<AddEmploymentServiceRequest> GetCreateEmploymentsServiceRequests(EssEmploymentServiceDto services);
    }
}
