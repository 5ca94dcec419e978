/*
 * Design-time employee operations that return fixed results in DesignTimeResult wrappers instead
 * of querying data. The ad hoc search methods return new empty DTOs. The standard request list
 * holds one sample employee, and the data check finish returns one record for that employee's
 * reference. Because DesignTimeResult<T> keeps Data in a static field per T, two results of the
 * same type share their Data: the last value set is what each of them returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using GDPR.AppServices.Interfaces;
using GDPR.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace GDPR.UI.DesignTime
{
    [ExcludeFromCodeCoverage]
    public class DesignTimeEmployeeOperations : IEmployeeOperations
    {
        /// <summary>
        /// Set by StartDataCheckSearch to the identifier it hands out.
        /// </summary>
        private Guid _guid;

        /// <summary>
        /// Returns a new empty DTO whatever task is passed. The same holds for
        /// CheckAdHocRequestSearch, FinishAdHocRequestSearch and StartAdHocRequestSearch.
        /// </summary>
        public IResult<AdHocRequestTaskDTO> CancelAdHocRequestSearch(AdHocRequestTaskDTO task)
        {
            return new DesignTimeResult<AdHocRequestTaskDTO>
            {
                Data = new AdHocRequestTaskDTO()
            };
        }

        public IResult<AdHocRequestTaskDTO> CheckAdHocRequestSearch(AdHocRequestTaskDTO task)
        {
            return new DesignTimeResult<AdHocRequestTaskDTO>
            {
                Data = new AdHocRequestTaskDTO()
            };
        }

        public IResult<AdHocResponseDTO> FinishAdHocRequestSearch(AdHocRequestTaskDTO task)
        {
            return new DesignTimeResult<AdHocResponseDTO>
            {
                Data = new AdHocResponseDTO()
            };
        }

	    /// <summary>
	    /// One sample employee with Reference 1, the same reference used by the record from
	    /// FinishDataCheckSearch.
	    /// </summary>
	    public IResult<GDPREmployeeCollections> GetGDPRStandardRequestEmployees()
	    {
		    return new DesignTimeResult<GDPREmployeeCollections>
		    {
			    Data = new GDPREmployeeCollections()
			    {
				    Employees = new Collection<StandardRequestDTO>()
				    {
					    new StandardRequestDTO()
					    {
							Forenames = "test",
							Surname = "employee",
							NiNumber = "AA112233A",
							Reference = 1
					    }
				    }
			    }
		    };
	    }

	    public IResult<AdHocRequestTaskDTO> StartAdHocRequestSearch(AdHocRequestDTO request)
        {
            return new DesignTimeResult<AdHocRequestTaskDTO>
            {
                Data = new AdHocRequestTaskDTO()
            };
        }

        /// <summary>
        /// Returns an empty task DTO whatever task is passed.
        /// </summary>
        public IResult<DataCheckTaskDTO> CancelDataCheckSearch(DataCheckTaskDTO task)
        {
            return new DesignTimeResult<DataCheckTaskDTO>
            {
                Data = new DataCheckTaskDTO()
            };
        }

        public IResult<DataCheckTaskDTO> CheckDataCheckSearch(DataCheckTaskDTO task)
        {
            // Echoes the caller's task identifier and reports Running every time, so the stub
            // never signals completion. A null task throws.
            return new DesignTimeResult<DataCheckTaskDTO>
            {
                Data = new DataCheckTaskDTO()
				{
					TaskIdentifier = task.TaskIdentifier,
					State = DataCheckTaskState.Running
				}
            };
        }

        /// <summary>
        /// One record for reference 1, matching the sample employee from
        /// GetGDPRStandardRequestEmployees.
        /// </summary>
        public IResult<List<DataCheckResponseDTO>> FinishDataCheckSearch(DataCheckTaskDTO task)
        {
            return new DesignTimeResult<List<DataCheckResponseDTO>>
            {
                Data = new List<DataCheckResponseDTO>()
                {
                    new DataCheckResponseDTO()
                    {
						Details = "Employee is no longer employed",
						RecordType = "Employee Record",
						Reference = 1
                    }
                }
            };
        }

        public IResult<DataCheckTaskDTO> StartDataCheckSearch(DateTime Date)
        {
            // Stores the identifier in _guid and returns it on the task. The shared static Data of
            // DesignTimeResult<DataCheckTaskDTO> is overwritten by this call and by
            // CheckDataCheckSearch.
            _guid = new Guid();

            return new DesignTimeResult<DataCheckTaskDTO>()
            {
                Data = new DataCheckTaskDTO()
				{
					TaskIdentifier = _guid
				}
            };
        }
    }
}
