/*
 * Declares the employee operations: one call that fetches standard request employees, and two
 * search workflows that each have start, check, cancel and finish calls. A start call returns a
 * task DTO whose Guid and state act as the handle that the later calls take back. Every call wraps
 * its payload in IResult.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using GDPR.AppServices.Interfaces.DTOs;

namespace GDPR.AppServices.Interfaces
{
    public interface IEmployeeOperations
    {
        IResult<GDPREmployeeCollections> GetGDPRStandardRequestEmployees();
        IResult<AdHocRequestTaskDTO> StartAdHocRequestSearch(AdHocRequestDTO request);
        IResult<AdHocRequestTaskDTO> CheckAdHocRequestSearch(AdHocRequestTaskDTO task);
        IResult<AdHocRequestTaskDTO> CancelAdHocRequestSearch(AdHocRequestTaskDTO task);
        IResult<AdHocResponseDTO> FinishAdHocRequestSearch(AdHocRequestTaskDTO task);
        /// <summary>
        /// A data check starts from a date alone, with no request DTO.
        /// </summary>
        IResult<DataCheckTaskDTO> StartDataCheckSearch(DateTime date);
        IResult<DataCheckTaskDTO> CheckDataCheckSearch(DataCheckTaskDTO task);
        IResult<DataCheckTaskDTO> CancelDataCheckSearch(DataCheckTaskDTO task);
        /// <summary>
        /// Data check results come back as a flat list instead of a keyed dictionary.
        /// </summary>
        IResult<List<DataCheckResponseDTO>> FinishDataCheckSearch(DataCheckTaskDTO task);
    }
}
