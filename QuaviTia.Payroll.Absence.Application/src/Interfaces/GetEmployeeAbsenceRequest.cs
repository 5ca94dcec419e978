using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Absence.Domain.Model.Enums;

namespace QuaviTia.Payroll.Absence.Application.Interfaces
{
    /// <summary>
    /// Paging and filter values for fetching absences from the remote service.
    /// </summary>
    public class GetEmployeeAbsenceRequest
    {
        /// <summary>
        /// Company Id the absences will be fetched from.
        /// </summary>
        public string CompanyId { get; set; }

        /// <summary>
        /// JWT token that contains the session details
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Max results to return in Employee absences page.
        /// </summary>
        public int? MaxPageSize { get; set; } = null;

        /// <summary>
        /// Used to fetch the next page of records. This value is returned by the API when there are more records available
        /// </summary>
        public string NextToken { get; set; }

        /// <summary>
        /// Used to fetch the previous page of records. This value is returned by the API when there are more records available
        /// </summary>
        public string PreviousToken { get; set; }

        
        /// <summary>
        /// Optional bounds on creation date; null leaves that end open.
        /// </summary>
        public DateTime? CreatedStartDate { get; set; } = null;
        public DateTime? CreatedEndDate { get; set; } = null;

        /// <summary>
        /// List of enumeration of Statuses the client wants to filter the data by. 
        /// </summary>
        public IEnumerable<EmployeeAbsenceStatus> StatesToFilter { get; set; }
    }
}
